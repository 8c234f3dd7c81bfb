using Shared.Client.Hubs;
using Shared.Events.Interfaces;

namespace Backoffice.Hubs;

/// <summary>
/// Hub client used by the back-office application to talk to the API.
/// </summary>
public class ApiHubClient : BaseApiHubClient
{
    /// <summary>
    /// All hub behaviour comes from the base class; this type only gives the back-office its own
    /// type to register.
    /// </summary>
    public ApiHubClient(IEntityEventStore entityEventStore) : base(entityEventStore)
    {
    }
}
