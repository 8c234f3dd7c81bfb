/*
 * Repository contract for Country entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface ICountryRepository : IBaseEntityRepository<Country>
{
}
