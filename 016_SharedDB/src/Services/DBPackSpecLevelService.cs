/*
 * Serves pack spec levels through the base entity service, adding one query that returns the
 * levels of a single pack spec in level order.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBPackSpecLevelService : DBBaseEntityService<PackSpecLevel>, IPackSpecLevelService
{
    private readonly IPackSpecLevelRepository _packSpecLevelRepository;

    public DBPackSpecLevelService(AppDbContext dbContext, IPackSpecLevelRepository packSpecLevelRepository, IEntityEventStore entityEventStore)
        : base(dbContext, packSpecLevelRepository, entityEventStore)
    {
        _packSpecLevelRepository = packSpecLevelRepository;
    }

    /// <summary>
    /// The levels of one pack spec, lowest level number first.
    /// </summary>
    public async Task<List<PackSpecLevel>> GetByPackSpecIdAsync(Guid packSpecId, string[]? includes = null)
    {
        // The repository filters by PackSpecId with the caller's includes, and the result is
        // sorted by LevelNumber in memory; levels sharing a number keep the repository's order,
        // since OrderBy is stable.
        return (await _packSpecLevelRepository.GetByAsync(l => l.PackSpecId, packSpecId, includes))
            .OrderBy(l => l.LevelNumber)
            .ToList();
    }
}
