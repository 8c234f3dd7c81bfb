/*
 * Saves trade lots and raises a created or updated entity event depending on whether the lot had
 * an Id before saving. _saveAsync inserts or updates through the repository and opens its own
 * transaction only when the context has none running. FindByCodeAsync looks a lot up by its Code.
 */
using Shared.Abstracts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Common.Filters;
using Shared.Data.DbContexts;

namespace Shared.DB.Services;

public class DBTradeLotService :DBBaseEntityService<TradeLot>, ITradeLotService
{
    private readonly ITradeLotRepository      _tradeLotRepository;
    
    public DBTradeLotService(
        AppDbContext           dbContext,
        ITradeLotRepository     tradeLotRepository,
        IEntityEventStore      entityEventStore)
        : base(dbContext,tradeLotRepository,entityEventStore)
    {
        _tradeLotRepository     = tradeLotRepository;
    }

    public async Task<TradeLot> FindByCodeAsync(
        string    code,
        string[] includes = null)
    {
        return await _tradeLotRepository.FindByAsync(x=>x.Code, code, includes);
    }

    
    public override async Task<Guid> SaveAsync(TradeLot tradeLot)
    {
        // Captured before saving, because the entity the repository returns carries an Id
        // afterwards.
        var isNew = !tradeLot.Id.HasValue;
        var result = await _saveAsync(tradeLot);
        
        if (isNew)
            await _entityEventStore.Raise(new EntityCreatedEvent<TradeLot, Guid>(result));
        else
            await _entityEventStore.Raise(new EntityUpdatedEvent<TradeLot, Guid>(result));

        return result;
    }
    
    private async Task<Guid> _saveAsync(TradeLot tradeLot)
    {
        // When a transaction is already open, this save joins it and neither commits nor rolls
        // back; the exception is rethrown so the outer owner decides. Disposing a null transaction
        // does nothing.
        using var transaction = _dbContext.Database.CurrentTransaction!=null
            ? null
            : await _dbContext.Database.BeginTransactionAsync();
        
        try
        {
            if (!tradeLot.Id.HasValue)
            {
                tradeLot = await _tradeLotRepository.AddAsync(tradeLot);
            }
            else
            {
                tradeLot = await _tradeLotRepository.UpdateAsync(tradeLot);  
            }
            
            if (transaction != null)
                await transaction.CommitAsync();

            return tradeLot.Id!.Value;
        }
        catch
        {
            if (transaction != null)
                await transaction.RollbackAsync();
            throw;
        }
    }
}
