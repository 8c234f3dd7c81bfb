using Shared.Client.Hubs;
using Shared.Events.Interfaces;

namespace Server.Client.Hubs;

/// <summary>
/// Hub client of the scanning terminal: the hub's notices reach its pages as entity events.
/// </summary>
public class ApiHubClient : BaseApiHubClient
{
    public ApiHubClient(IEntityEventStore entityEventStore) : base(entityEventStore)
    {
    }
}
