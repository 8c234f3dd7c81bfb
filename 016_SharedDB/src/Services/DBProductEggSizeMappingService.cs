/*
 * Provides ProductEggSizeMapping operations on top of the shared base entity service and adds two
 * read queries. One query returns the mappings for a single product; the other returns a list
 * narrowed by free-text search and a typed filter. Both queries pass their arguments to the
 * mapping repository.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Common.Filters;

namespace Shared.DB.Services
{
    public class DBProductEggSizeMappingService : DBBaseEntityService<ProductEggSizeMapping>, IProductEggSizeMappingService
    {
        private IProductEggSizeMappingRepository _ProductEggSizeMappingRepository;

        public DBProductEggSizeMappingService(
            AppDbContext dbContext,
            IProductEggSizeMappingRepository ProductEggSizeMappingRepository,
            IEntityEventStore entityEventStore
        ) : base(dbContext, ProductEggSizeMappingRepository, entityEventStore)
        {
            _ProductEggSizeMappingRepository = ProductEggSizeMappingRepository;
        }

        /// <summary>
        /// Returns every mapping whose ProductId equals productId, with the requested navigation
        /// properties loaded.
        /// </summary>
        public async Task<List<ProductEggSizeMapping>> GetByProductIdAsync(Guid productId, string[]? includes = null)
        {
            return await _ProductEggSizeMappingRepository.GetByAsync(x => x.ProductId, productId, includes);
        }

        /// <summary>
        /// Passes the search text, filter, includes and includeDeleted flag to the repository
        /// unchanged; deleted rows are left out unless includeDeleted is true.
        /// </summary>
        public async Task<List<ProductEggSizeMapping>> GetAllAsync(string? search = null, ProductEggSizeMappingFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        {
            return await _ProductEggSizeMappingRepository.GetAllAsync(search, filter, includes, includeDeleted);
        }
    }
}
