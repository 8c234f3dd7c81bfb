/*
 * Repository contract for ProductHandlingUnitTypeMapping, inheriting IBaseEntityRepository
 * parameterized with ProductHandlingUnitTypeMappingFilter, adding no members.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;


namespace Shared.DB.Interfaces;


public interface IProductHandlingUnitTypeMappingRepository : IBaseEntityRepository<ProductHandlingUnitTypeMapping, ProductHandlingUnitTypeMappingFilter>
{
}
