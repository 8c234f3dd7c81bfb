/*
 * Repository contract for ProductEggSizeMapping, inheriting IBaseEntityRepository parameterized
 * with ProductEggSizeMappingFilter, adding nothing.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;


namespace Shared.DB.Interfaces;


public interface IProductEggSizeMappingRepository : IBaseEntityRepository<ProductEggSizeMapping, ProductEggSizeMappingFilter>
{
}
