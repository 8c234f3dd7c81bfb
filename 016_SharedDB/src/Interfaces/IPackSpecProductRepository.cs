/*
 * Repository contract for PackSpecProduct entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IPackSpecProductRepository : IBaseEntityRepository<PackSpecProduct>
{
}
