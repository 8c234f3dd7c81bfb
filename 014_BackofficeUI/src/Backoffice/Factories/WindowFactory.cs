/*
 * Resolves windows from the dependency injection container, so their constructor dependencies are
 * supplied for them.
 */
using System.Windows;
using Microsoft.Extensions.DependencyInjection;

namespace Backoffice.Factories;

/// <summary>
/// Resolves windows from the dependency injection container.
/// </summary>
public class WindowFactory : IWindowFactory
{
    private readonly IServiceProvider _serviceProvider;

    public WindowFactory(IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
    }

    public T CreateWindow<T>() where T : Window
    {
        // Throws if T was never registered; whether each call yields a new window depends on that
        // registration.
        return _serviceProvider.GetRequiredService<T>();
    }
}
