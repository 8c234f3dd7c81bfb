/*
 * Persists Employee entities and raises a created or updated event after each save. Both overrides
 * call _saveAsync. It replaces the User navigation with UserId, then adds or updates through the
 * repository, opening its own transaction only when the context has none. FindByCodeAsync looks
 * employees up by Code.
 */
using Microsoft.EntityFrameworkCore.Storage;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Services
{
    public class DBEmployeeService : DBBaseEntityService<Employee>, IEmployeeService
    {
        private readonly IEmployeeRepository _employeeRepository;

        public DBEmployeeService(
            Data.DbContexts.AppDbContext dbContext,
            IEmployeeRepository employeeRepository,
            IEntityEventStore entityEventStore) : base(dbContext, employeeRepository, entityEventStore)
        {
            _employeeRepository = employeeRepository;
        }

        // 🔎 Find by Employee Code
        public async Task<Employee?> FindByCodeAsync(string code, string[]? includes = null)
        {
            return await _employeeRepository.FindByAsync(e => e.Code, code, includes);
        }

        /// <summary>
        /// _saveAsync picks insert or update from Id.HasValue, so this raises a created event even
        /// if an Id was already set.
        /// </summary>
        public override async Task<Guid> AddAsync(Employee employee)
        {
            var result = await _saveAsync(employee);
            await _entityEventStore.Raise(new EntityCreatedEvent<Employee, Guid>(result));
            return result;
        }

        public override async Task<Guid> UpdateAsync(Employee employee)
        {
            var result = await _saveAsync(employee);
            await _entityEventStore.Raise(new EntityUpdatedEvent<Employee, Guid>(result));
            return result;
        }

        private async Task<Guid> _saveAsync(Employee employee)
        {
            // Nested navigations inside this root graph should be cleared to avoid accidental cascade saves.
            if (employee.User != null)
            {
                // Only the key is kept, so the linked user is not written along with the employee.
                employee.UserId = employee.User.Id;
                employee.User = null;
            }
            // When a caller already holds a transaction on this context, this stays null and the
            // outer owner decides on commit or rollback. A using declaration on a null value is
            // allowed and disposes nothing.
            using var transaction = _dbContext.Database.CurrentTransaction == null
                ? await _dbContext.Database.BeginTransactionAsync()
                : null;
            try
            {
                if (!employee.Id.HasValue)
                {
                    employee = await _employeeRepository.AddAsync(employee);
                }
                else
                {
                    employee = await _employeeRepository.UpdateAsync(employee);
                }
                if (transaction != null)
                {
                    await transaction.CommitAsync();
                }

                return employee.Id!.Value;
            }
            catch
            {
                if (transaction != null)
                {
                    await transaction.RollbackAsync();
                }
                throw;
            }
        }
    }
}
