/*
 * Exposes product handling unit type mappings through the shared entity service base and adds one
 * listing by search, filter, includes and deleted state that goes straight to the repository. The
 * same repository is given to the base constructor and kept in a typed field, so this
 * mapping-specific query can be reached.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DB.Interfaces;
using Shared.Interfaces;
using Shared.Data.DbContexts;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBProductHandlingUnitTypeMappingService : DBBaseEntityService<ProductHandlingUnitTypeMapping>, IProductHandlingUnitTypeMappingService
{
    private readonly IProductHandlingUnitTypeMappingRepository _productHandlingUnitTypeMappingRepository;

    public DBProductHandlingUnitTypeMappingService(AppDbContext dbContext, IProductHandlingUnitTypeMappingRepository repository, IEntityEventStore entityEventStore)
        : base(dbContext, repository, entityEventStore)
    {
        _productHandlingUnitTypeMappingRepository = repository;
    }

    public async Task<List<ProductHandlingUnitTypeMapping>> GetAllAsync(
        string? search = null,
        ProductHandlingUnitTypeMappingFilter? filter = null,
        string[]? includes = null,
        bool includeDeleted = false)
    {
        // Arguments are forwarded by name and unchanged, so when callers pass nothing the
        // repository receives null search, filter and includes, and includeDeleted false.
        return await _productHandlingUnitTypeMappingRepository.GetAllAsync(
            search: search,
            filter: filter,
            includes: includes,
            includeDeleted: includeDeleted);
    }
}
