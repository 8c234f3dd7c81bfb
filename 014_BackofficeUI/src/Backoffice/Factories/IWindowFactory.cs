using System.Windows;

namespace Backoffice.Factories;

/// <summary>
/// Creates application windows.
/// </summary>
public interface IWindowFactory
{
    /// <summary>
    /// The window comes from the container, so its constructor dependencies are filled in by
    /// injection.
    /// </summary>
    T CreateWindow<T>() where T : Window;
}
