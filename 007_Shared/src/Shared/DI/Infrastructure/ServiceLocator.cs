using Microsoft.Extensions.DependencyInjection;

namespace Shared.DI.Infrastructure;

/// <summary>
/// Gives code that is not built by the container (windows, dialogs, pages) access to the
/// application's services; the host sets ServiceProvider once it is built.
/// </summary>
public static class ServiceLocator
{
    public static IServiceProvider ServiceProvider { get; set; } = null!;

    public static T GetRequiredService<T>() where T : notnull => ServiceProvider.GetRequiredService<T>();
}
