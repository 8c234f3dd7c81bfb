/*
 * Repository contract for Company entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface ICompanyRepository : IBaseEntityRepository<Company>
{
}
