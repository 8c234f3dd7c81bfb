/*
 * Repository contract for Employee entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IEmployeeRepository : IBaseEntityRepository<Employee>
{
}
