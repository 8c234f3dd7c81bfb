/*
 * Allocates lot, SSCC and LPN sequence numbers by forwarding each request to the corresponding
 * SequenceCounter_ hub method and returning the number it yields. Every allocation costs one hub
 * round trip, nothing is cached on the client, and no entity events are raised.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiSequenceCounterService : ISequenceCounterService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiSequenceCounterService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<long> AllocateNextLotNumberAsync(DateTime productionDate)
    {
        return await _apiClient.Hub.SequenceCounter_AllocateNextLotNumberAsync(productionDate);
    }

    public async Task<long> AllocateNextSsccNumberAsync(string gs1Prefix, int extensionDigit)
    {
        // The GS1 prefix and extension digit are passed to the hub unchanged; the returned number
        // is not validated or reformatted here.
        return await _apiClient.Hub.SequenceCounter_GetNextSsccNumberAsync(gs1Prefix, extensionDigit);
    }

    public async Task<long> AllocateNextLpnNumberAsync(Series series, Location destinationLocation, DateTime date)
    {
        return await _apiClient.Hub.SequenceCounter_GetNextLpnNumberAsync(series, destinationLocation, date);
    }
}
