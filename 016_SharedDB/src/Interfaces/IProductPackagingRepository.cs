/*
 * Repository contract for ProductPackaging entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IProductPackagingRepository : IBaseEntityRepository<ProductPackaging>
{
}
