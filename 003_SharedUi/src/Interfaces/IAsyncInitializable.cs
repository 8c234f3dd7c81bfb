#nullable enable

using System.Threading.Tasks;

namespace Shared.Ui.Interfaces;

/// <summary>
/// Interface for types that require async initialization
/// </summary>
public interface IAsyncInitializable
{
    /// <summary>
    /// Ensures the instance is initialized. Safe to call multiple times.
    /// </summary>
    /// <returns>A task that completes when initialization is done.</returns>
    Task EnsureInitializedAsync();
}
