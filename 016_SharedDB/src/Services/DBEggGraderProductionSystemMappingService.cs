/*
 * Adds to the generic entity-service base a way to list the egg grader production system mappings
 * for one egg grader. The query runs on the mapping repository that is also handed to the base.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBEggGraderProductionSystemMappingService : DBBaseEntityService<EggGraderProductionSystemMapping>, IEggGraderProductionSystemMappingService
{
    private readonly IEggGraderProductionSystemMappingRepository _eggGraderProductionSystemMappingRepository;

    public DBEggGraderProductionSystemMappingService(AppDbContext dbContext, IEggGraderProductionSystemMappingRepository eggGraderProductionSystemMappingRepository, IEntityEventStore entityEventStore) : base(dbContext, eggGraderProductionSystemMappingRepository, entityEventStore)
    {
        _eggGraderProductionSystemMappingRepository = eggGraderProductionSystemMappingRepository;
    }

    public async Task<List<EggGraderProductionSystemMapping>> GetByEggGraderIdAsync(Guid eggGraderId, string[] includes = null)
    {
        // GetByAsync is typed with Guid?, so eggGraderId is passed as a nullable Guid that is
        // never null here. The list is returned as the repository gives it, with includes passed
        // through unchanged.
        return await (_eggGraderProductionSystemMappingRepository).GetByAsync<Guid?>(x => x.EggGraderId, eggGraderId, includes);
    }
}
