/*
 * BOM service built on the generic base entity service, which supplies storage and change events.
 * It adds one query that returns the BOMs whose ProductId equals the given product id, with any
 * includes passed through to the repository.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Data.DbContexts;
using Shared.DB;

namespace Shared.DB.Services;

public class DBBOMService : DBBaseEntityService<BOM>, IBOMService
{
    private readonly IBOMRepository _bomRepository;

    public DBBOMService(AppDbContext dbContext, IBOMRepository bomRepository, IEntityEventStore entityEventStore)
        : base(dbContext, bomRepository, entityEventStore)
    {
        _bomRepository = bomRepository;
    }

    public async Task<List<BOM>> GetByProductIdAsync(Guid productId, string[]? includes = null)
    {
        return await _bomRepository.GetByAsync(b => b.ProductId, productId, includes);
    }
}
