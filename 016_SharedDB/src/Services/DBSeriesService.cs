/*
 * Series service on DBBaseEntityService that adds a lookup of a series by its Code, using the same
 * repository the base class receives.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using System;
using System.Threading.Tasks;

namespace Shared.DB.Services;


public class DBSeriesService : DBBaseEntityService<Series>, ISeriesService
{
    private readonly ISeriesRepository _seriesRepository;

    public DBSeriesService(AppDbContext dbContext,
                                ISeriesRepository seriesRepository,
                                IEntityEventStore entityEventStore
    ) : base(dbContext, seriesRepository, entityEventStore)
    {
        _seriesRepository = seriesRepository;
    }

    

    public async Task<Series?> FindByCodeAsync(string code, string[]? includes = null)
    {
        // Code is matched as passed, with no trimming or case change here; includes is forwarded
        // to name related data to load, and the result may be null.
        return await _seriesRepository.FindByAsync(c => c.Code, code, includes);
    }

    
}
