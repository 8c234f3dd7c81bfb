namespace Shared.Client.ViewModels;

/// <summary>
/// Interface for view models that require async initialization before use.
/// Implement this interface when your view model needs to load data or perform
/// asynchronous setup before it's ready to be displayed.
/// </summary>
public interface IAsyncInitializable
{
    /// <summary>
    /// Ensures the view model is fully initialized and ready to use.
    /// Returns a Task that completes when initialization is done. When the Task
    /// completes, the view model is guaranteed to be ready for data binding and operations.
    /// This method should be idempotent and thread-safe - safe to call multiple times.
    /// </summary>
    Task EnsureInitializedAsync();
}
