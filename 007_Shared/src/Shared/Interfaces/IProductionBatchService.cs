/*
 * Declares asynchronous access to production batches: lookup by id, listing narrowed by search
 * text and a ProductionBatchFilter, and saving, which returns a Guid.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;

namespace Shared.Interfaces;

public interface IProductionBatchService
{
    Task<ProductionBatch> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<ProductionBatch>> GetAllAsync(
        string? search = null,
        ProductionBatchFilter? filter = null,
        string[]? includes = null,
        bool includeDeleted = false);
    Task<Guid> SaveAsync(ProductionBatch productionBatch);
}
