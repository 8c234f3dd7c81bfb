/*
 * Serves pack spec products through the base entity service, adding one query that finds them by
 * the product they pack.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBPackSpecProductService : DBBaseEntityService<PackSpecProduct>, IPackSpecProductService
{
    private readonly IPackSpecProductRepository _packSpecProductRepository;

    public DBPackSpecProductService(AppDbContext dbContext, IPackSpecProductRepository packSpecProductRepository, IEntityEventStore entityEventStore)
        : base(dbContext, packSpecProductRepository, entityEventStore)
    {
        _packSpecProductRepository = packSpecProductRepository;
    }

    /// <summary>
    /// The pack spec products that pack the given product.
    /// </summary>
    public async Task<List<PackSpecProduct>> GetByProductIdAsync(Guid productId, string[]? includes = null)
    {
        // The ProductId filter runs in the repository with the caller's includes, and the result
        // comes back in the repository's order.
        return await _packSpecProductRepository.GetByAsync(p => p.ProductId, productId, includes);
    }
}
