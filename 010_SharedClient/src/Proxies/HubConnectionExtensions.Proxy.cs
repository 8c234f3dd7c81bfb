// Entry points of the proxy pieces (the part the SignalR proxy generator writes beside them): ServerProxy and ClientRegistration.
using Microsoft.AspNetCore.SignalR.Client;
using Shared.Interfaces;

namespace Shared.Client.Proxies;

public static partial class HubConnectionExtensions
{
    /// <summary>
    /// Returns the typed proxy whose members invoke the hub methods of the same name on this connection.
    /// </summary>
    [HubServerProxy]
    public static T ServerProxy<T>(this HubConnection connection)
    {
        if (typeof(T) == typeof(IApiHub))
        {
            return (T)(IApiHub)new GeneratedIApiHub(connection);
        }

        throw new NotSupportedException($"No server proxy is generated for {typeof(T)}.");
    }

    /// <summary>
    /// Binds every callback of the provider to the server notices of the same name; disposing the
    /// result removes them again.
    /// </summary>
    [HubClientProxy]
    public static IDisposable ClientRegistration<T>(this HubConnection connection, T provider)
    {
        ArgumentNullException.ThrowIfNull(provider);

        if (typeof(T) == typeof(IApiHubClientAutoGen))
        {
            return new CallbackProviderRegistration(connection.RegisterSharedInterfacesIApiHubClientAutoGen((IApiHubClientAutoGen)provider));
        }

        throw new NotSupportedException($"No client registration is generated for {typeof(T)}.");
    }
}
