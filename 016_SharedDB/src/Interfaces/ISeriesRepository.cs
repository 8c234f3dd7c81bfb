/*
 * Repository contract for Series entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface ISeriesRepository : IBaseEntityRepository<Series>
{
}
