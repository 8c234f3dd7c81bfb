/*
 * Repository contract for UOMCategory entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IUOMCategoryRepository : IBaseEntityRepository<UOMCategory>
{
}
