namespace Shared.Interfaces;

/// <summary>
/// The client side of the API hub: the callbacks the server invokes on connected clients.
/// </summary>
public interface IApiHubClient : IApiHubClientAutoGen;
