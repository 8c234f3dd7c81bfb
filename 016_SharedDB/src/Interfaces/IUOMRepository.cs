/*
 * Repository contract for UOM, inheriting IBaseEntityRepository parameterized with UomFilter,
 * adding nothing.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;


namespace Shared.DB.Interfaces;


public interface IUOMRepository : IBaseEntityRepository<UOM, UomFilter>
{
}
