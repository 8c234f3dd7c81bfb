// Stand-in for CodeBeam.MudBlazor.Extensions, which no registry here serves: its components use only MudBlazor's services.
using Microsoft.Extensions.DependencyInjection;

namespace MudExtensions.Services;

public static class ServiceCollectionExtensions
{
    /// <summary>Nothing to add: the components need only what AddMudServices registers.</summary>
    public static IServiceCollection AddMudExtensions(this IServiceCollection services) => services;
}
