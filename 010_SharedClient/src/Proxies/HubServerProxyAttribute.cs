namespace Shared.Client.Proxies;

/// <summary>
/// Indicates that a method should be implemented as a call to the server.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
class HubServerProxyAttribute : Attribute;
