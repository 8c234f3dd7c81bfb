/*
 * Builds a list of egg origins from two sources. Internal producers are egg-producing locations
 * that have a producer site, and external producers are suppliers paired with each of their
 * producer sites. The filter's producer type decides which sources are queried, and both are
 * loaded through the injected location and supplier services with their sites and production
 * systems included. The merged sequence is then narrowed by the producer-code validator and the
 * optional production-system id, and sorted into a list.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.Interfaces;

namespace Shared.Services;

public class EggOriginService : IEggOriginService
{
    private readonly IEggProductionSystemService _eggProductionSystemService;
    private readonly ILocationService _locationService;
    private readonly ISupplierService _supplierService;

    public EggOriginService(
        IEggProductionSystemService eggProductionSystemService,
        ILocationService locationService,
        ISupplierService supplierService)
    {
        _eggProductionSystemService = eggProductionSystemService;
        _locationService = locationService;
        _supplierService = supplierService;
    }

    public async Task<List<EggOrigin>> GetAllAsync(
        EggOriginFilter? filter = null)
    {
        // A null filter becomes an empty one, so later reads of filter properties need no null
        // checks and both producer types are loaded.
        filter ??= new EggOriginFilter();

        var eggProductionSystems = await _eggProductionSystemService.GetAllAsync(
               includeDeleted: false);

        var internalProducers = Enumerable.Empty<EggOrigin>();
        var externalProducers = Enumerable.Empty<EggOrigin>();

        var eggProducerCodeValidator = new EggProducerCodeValidator();

        // A null type code runs both this branch and the external one, while Internal or External
        // runs only its own branch.
        if (filter.EggProducerTypeCode is null or EggProducerTypeCode.Internal)
        {
            var locations = await _locationService.GetAllAsync(
                null,
                filter: new LocationFilter()
                {
                    Ids = filter.LocationIds,
                    ProducesEggs = true,
                },
                [nameof(Location.EggProducerSite), $"{nameof(Location.EggProducerSite)}.{nameof(EggProducerSite.EggProductionSystem)}", nameof(Location.Parent)],
                includeDeleted: false
            );

            // Keeps only locations that have a producer site and a parent that is not deleted,
            // which is what lets the site be taken with the null-forgiving operator below.
            locations = [.. locations
                .Where(p => p.EggProducerSite is not null && p.Parent is not null && !p.Parent.IsDeleted)];

            internalProducers = locations.Select(p => new EggOrigin()
            {
                Supplier = null,
                Location = p,
                EggProducerSite = p.EggProducerSite!
            });
        }

        if (filter.EggProducerTypeCode is null or EggProducerTypeCode.External)
        {
            var suppliers = await _supplierService.GetAllAsync(
               null,
               null,
               [nameof(Supplier.EggProducerSites), $"{nameof(Supplier.EggProducerSites)}.{nameof(EggProducerSite.EggProductionSystem)}"],
               includeDeleted: false
            );

            // Flattens suppliers to one entry per site, so a supplier with three sites yields
            // three origins, and a null site collection counts as empty.
            var externalProducersEggSite = suppliers
                .SelectMany(s => s.EggProducerSites ?? [], static (s, lh) => new { Supplier = s, EggProducerSite = lh })
                .ToList();

            externalProducers = externalProducersEggSite
                .Select(static x => new EggOrigin()
                {
                    Supplier = x.Supplier,
                    Location = null,
                    EggProducerSite = x.EggProducerSite
                }).ToList();
        }

        var allProducers = internalProducers.Concat(externalProducers);

        // Origins whose Code fails the producer-code validator are dropped, whichever source they
        // came from.
        allProducers = allProducers
                .Where(es => eggProducerCodeValidator.Validate(es.Code));

        if (filter.EggProductionSystemId.HasValue)
        {
            // First throws when no non-deleted production system has the requested id, so an
            // unknown id fails the call instead of yielding an empty list.
            var eggProductionSystem = eggProductionSystems.First(egs => egs.Id == filter.EggProductionSystemId.Value);
            allProducers = allProducers
                .Where(es => es.EggProductionSystem.Id == filter.EggProductionSystemId);
        }

        // Sorted by producer type, then by production system name, then by supplier name.
        return allProducers
            .OrderBy(x => x.EggProducerTypeCode)
            .ThenBy(x => x.EggProductionSystem.Name)
            .ThenBy(x => x.SupplierName)
            .ToList();
    }
}
