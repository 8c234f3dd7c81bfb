/*
 * Manages units of measure and adds a shared save path to the base entity service. Add and update
 * both run _saveAsync first and then raise a created or updated event with the saved id. Before
 * saving, navigation objects are turned into foreign-key ids. The save joins any transaction
 * already open on the context and commits only one it started itself.
 */
using Microsoft.EntityFrameworkCore.Storage;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBUOMService :
    DBBaseEntityService<UOM, UomFilter>,
    IUOMService
{
    private IUOMRepository _uomRepository;
    public DBUOMService(
        AppDbContext dbContext,
        IUOMRepository uomRepository,
        IEntityEventStore entityEventStore
    ) : base(dbContext, uomRepository, entityEventStore)
    {
        _uomRepository = uomRepository;
    }

    public async Task<UOM> GetSystemBaseUnitAsync(string[]? includes = null)
    {
        // Loads every unit and picks the first flagged as system base unit, so First throws
        // InvalidOperationException if none is flagged.
        return (await GetAllAsync()).First(u => u.IsSystemBaseUnit);
    }
    public override async Task<Guid> AddAsync(UOM uom)
    {
        // The event is raised only after the save returns, so a failed save raises no event.
        var result = await _saveAsync(uom);
        await _entityEventStore.Raise(new EntityCreatedEvent<UOM, Guid>(result));
        return result;
    }
    public override async Task<Guid> UpdateAsync(UOM uom)
    {
        var result = await _saveAsync(uom);
        await _entityEventStore.Raise(new EntityUpdatedEvent<UOM, Guid>(result));
        return result;
    }
    private async Task<Guid> _saveAsync(UOM uom)
    {
        if (uom == null)
        {
            throw new ArgumentNullException(nameof(uom));
        }

        // Copies the related unit's id into BaseUomId and clears the object, so the repository
        // receives only the key.
        if (uom.BaseUom != null)
        {
            uom.BaseUomId = uom.BaseUom.Id;
            uom.BaseUom = null;
        }
        if (uom.Category != null)
        {
            uom.CategoryId = uom.Category.Id;
            uom.Category = null;
        }

        // When a caller already holds a transaction, this is null and the outer caller owns commit
        // and rollback.
        using var transaction = _dbContext.Database.CurrentTransaction == null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;

        try
        {
            // A missing Id means a new unit, and any Id present is treated as an update.
            if (!uom.Id.HasValue)
            {
                // Добавляем новый
                uom = await _uomRepository.AddAsync(uom);
            }
            else
            {
                // Обновляем
                uom = await _uomRepository.UpdateAsync(uom);
            }

            if (transaction is not null)
            {
                await transaction.CommitAsync();
            }

            // Takes the id from the entity the repository returned, which carries the key assigned
            // when a new unit is added.
            return uom.Id!.Value;
        }
        catch
        {
            // Only a transaction this method opened is rolled back, and the exception is always
            // rethrown.
            if (transaction is not null)
            {
                await transaction.RollbackAsync();
            }
            throw;
        }
    }
}
