/*
 * Stores drivers in three steps: attached Employee and Vehicle objects are replaced by their ids,
 * the row is saved inside a database transaction, and a created or updated event is raised after
 * commit. AddAsync and UpdateAsync both run through _saveAsync, which chooses insert or update by
 * whether Id is null, not by which public method was called. So the event type follows the public
 * method, while the database operation follows the Id.
 */
using System;
using System.Threading.Tasks;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBDriverService : DBBaseEntityService<Driver>, IDriverService
{
    private IDriverRepository _driverRepository;
    
    public DBDriverService(AppDbContext dbContext, IDriverRepository driverRepository, IEntityEventStore entityEventStore) : base(dbContext, driverRepository, entityEventStore)
    {
        _driverRepository = driverRepository;
    }

    public async Task<Driver> FindByCodeAsync(string code, string[] includes = null)
    {
        return await _driverRepository.FindByAsync(x => x.Code, code, includes);
    }
    
    public override async Task<Guid> AddAsync(Driver driver)
    {
        var addedDriverId = await _saveAsync(driver);

        // Runs only after _saveAsync returns, so a failed, rolled-back save throws before any
        // event is raised.
        await _entityEventStore.Raise(new EntityCreatedEvent<Driver, Guid>(addedDriverId));

        return addedDriverId;
    }

    public override async Task<Guid> UpdateAsync(Driver driver)
    {
        var updatedDriverId = await _saveAsync(driver);
        
        await _entityEventStore.Raise(new EntityUpdatedEvent<Driver, Guid>(updatedDriverId));

        return updatedDriverId;
    }

    private async Task<Guid> _saveAsync(Driver driver)
    {
        if (driver == null)
        {
            throw new ArgumentNullException(nameof(driver));
        }

        // Copies each navigation object's Id into its foreign key and then clears the object, so
        // the repository receives only keys. The caller's driver instance is changed in place.
        if (driver.Employee is not null)
        { 
            driver.EmployeeId = driver.Employee.Id;
            driver.Employee = null;
        }
        
        if (driver.Vehicle is not null)
        { 
            driver.VehicleId = driver.Vehicle.Id;
            driver.Vehicle = null;
        }
        
        using (var transaction = await _dbContext.Database.BeginTransactionAsync())
        {
            try
            {
                // A null Id means a new row. The entity returned by the repository replaces the
                // local reference, and the Id returned below is read from it.
                if (driver.Id == null)
                {
                    driver = await _driverRepository.AddAsync(driver);
                }
                else
                {
                    driver = await _driverRepository.UpdateAsync(driver);
                }

                await transaction.CommitAsync();

                return driver.Id.Value;
            }
            catch
            {
                // Any failure rolls back and rethrows the original exception unchanged.
                await transaction.RollbackAsync();

                throw;
            }
        }
    }
}
