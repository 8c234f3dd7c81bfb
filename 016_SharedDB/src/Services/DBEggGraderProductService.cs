/*
 * Manages egg grader products in two ways: it lists them for one grader, and it saves them inside
 * a transaction followed by a created or updated event. AddAsync and UpdateAsync share _saveAsync,
 * which inserts when Id is null and updates otherwise, then commits and returns the stored Id. The
 * argument goes straight into the transaction without a null check or any clearing of navigation
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBEggGraderProductService : DBBaseEntityService<EggGraderProduct>, IEggGraderProductService
{
    private readonly IEggGraderProductRepository _eggGraderProductRepository;

    public DBEggGraderProductService(AppDbContext dbContext, IEggGraderProductRepository eggGraderProductRepository, IEntityEventStore entityEventStore) : base(dbContext, eggGraderProductRepository, entityEventStore)
    {
        _eggGraderProductRepository = eggGraderProductRepository;
    }

    /// <summary>
    /// GetByAsync is typed with Guid?, so eggGraderId is passed as a nullable Guid that is never
    /// null here; includes is forwarded unchanged.
    /// </summary>
    public async Task<List<EggGraderProduct>> GetByEggGraderIdAsync(Guid eggGraderId, string[] includes = null)
    {
        return await (_eggGraderProductRepository).GetByAsync<Guid?>(x => x.EggGraderId, eggGraderId, includes);
    }

    public override async Task<Guid> AddAsync(EggGraderProduct eggGraderProduct)
    {
        var addedEggGraderProductId = await _saveAsync(eggGraderProduct);
        
        // The event carries only the Id and is raised only after the transaction has committed.
        await _entityEventStore.Raise(new EntityCreatedEvent<EggGraderProduct, Guid>(addedEggGraderProductId));

        return addedEggGraderProductId;
    }
    
    public override async Task<Guid> UpdateAsync(EggGraderProduct eggGraderProduct)
    {
        var updatedEggGraderProductId = await _saveAsync(eggGraderProduct);
        
        // This is raised even when _saveAsync inserted, because a null Id leads to an insert
        // there.
        await _entityEventStore.Raise(new EntityUpdatedEvent<EggGraderProduct, Guid>(updatedEggGraderProductId));

        return updatedEggGraderProductId;
    }
    
    private async Task<Guid> _saveAsync(EggGraderProduct eggGraderProduct)
    {
        using (var transaction = await _dbContext.Database.BeginTransactionAsync())
        {
            try
            {
                // A null Id selects insert. The entity returned by the repository replaces the
                // local reference, so its assigned Id is the one returned.
                if (eggGraderProduct.Id == null)
                {
                    eggGraderProduct = await _eggGraderProductRepository.AddAsync(eggGraderProduct);
                }
                else
                {
                    eggGraderProduct = await _eggGraderProductRepository.UpdateAsync(eggGraderProduct);
                }

                await transaction.CommitAsync();

                return eggGraderProduct.Id.Value;
            }
            catch
            {
                // Rolling back before rethrowing undoes this transaction's writes, and the
                // exception also stops the caller before it raises its event.
                await transaction.RollbackAsync();

                throw;
            }
        }
    }
}
