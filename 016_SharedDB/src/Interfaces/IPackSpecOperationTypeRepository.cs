/*
 * Repository contract for PackSpecOperationType entities, adding no members to
 * IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IPackSpecOperationTypeRepository : IBaseEntityRepository<PackSpecOperationType>
{
}
