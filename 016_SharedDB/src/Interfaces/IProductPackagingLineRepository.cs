/*
 * Repository contract for ProductPackagingLine entities, adding no members to
 * IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IProductPackagingLineRepository : IBaseEntityRepository<ProductPackagingLine>
{
}
