/*
 * Repository for Location entities that sets Name as the only search field and ascending Name as
 * the default order, and narrows a query by LocationFilter in ApplyFilters. Each filter property
 * that is set adds one Where clause, so set criteria combine with AND, and unset ones leave the
 * query unchanged.
 */
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;

namespace Shared.DB.Repositories;

public class DBLocationRepository : DBBaseEntityRepository<Location, LocationFilter>, ILocationRepository
{
    public DBLocationRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            l => l.Name
        ];

        DefaultOrder = [
            new(l => l.Name, SortDirection.Asc)
        ];
    }

    protected override IQueryable<Location> ApplyFilters(IQueryable<Location> query, LocationFilter filter)
    {
        // A null filter becomes an empty one, so every check below is skipped and the query comes
        // back unchanged.
        filter ??= new LocationFilter();
        
        // A null or empty Ids list adds no restriction, because null > 0 is false; rows with a
        // null Id are dropped once the list has entries.
        if (filter.Ids?.Count > 0)
            query = query.Where(p => p.Id != null && filter.Ids.Contains(p.Id.Value));

        if (filter.ParentId != null)
            query = query.Where(p => p.ParentId == filter.ParentId);

        if (filter.TypeId != null)
            query = query.Where(p => p.TypeId == filter.TypeId);

        // These two checks compare through the related Type rather than a column on the location
        // itself.
        if (filter.ProducesEggs != null)
            query = query.Where(p => p.Type.ProducesEggs == filter.ProducesEggs);

        if(filter.HasStock != null)
            query = query.Where(p => p.Type.HasStock == filter.HasStock);

        if(filter.CanReceiveEggs != null)
            query = query.Where(p => p.CanReceiveEggs == filter.CanReceiveEggs);
        
        if(filter.CanStoreFinishedProducts != null)
            query = query.Where(p => p.CanStoreFinishedProducts == filter.CanStoreFinishedProducts);
        

        if(filter.CanSupplyProductionComponents != null)
            query = query.Where(p => p.CanSupplyProductionComponents == filter.CanSupplyProductionComponents);

        // True keeps root locations with no parent, and false keeps only child locations.
        if (filter.IsRoot != null)
        {
            if(filter.IsRoot.Value)
                query = query.Where(p => p.ParentId == null);
            else
                query = query.Where(p => p.ParentId != null);
        }


        if (filter.IsActive != null)
            query = query.Where(p => p.IsActive == filter.IsActive);

        if (filter.IsVirtual != null)
            query = query.Where(p => p.IsVirtual == filter.IsVirtual);

        if (filter.ExcludedIds?.Count > 0)
            query = query.Where(p => p.Id != null && !filter.ExcludedIds.Contains(p.Id.Value));
        
        // True keeps child locations whose parent has any child of the egg production site type,
        // which can be the location itself. For example, if parent 5 has children A of that type
        // and B of another type, both A and B match. False keeps root locations and children of
        // parents that have no such child.
        if (filter.InEggHouse != null)
        {
            if(filter.InEggHouse == true)
                query = query.Where(p => p.ParentId != null 
                                         && _dbSet.Any(x => x.ParentId == p.ParentId
                                                            && x.TypeId == LocationType.EggProductionSiteId)
                );
            else
                query = query.Where(p => p.ParentId == null
                                         || !_dbSet.Any(x => x.ParentId == p.ParentId
                                                             && x.TypeId == LocationType.EggProductionSiteId)
                );
        }

        // Once the list has entries, locations with a null TypeId are also removed.
        if (filter.ExcludedTypeIds?.Count > 0)
            query = query.Where(p => p.TypeId != null && !filter.ExcludedTypeIds.Contains(p.TypeId.Value));
        
        return query;
        
    }
}
