/*
 * Persists Lot entities through a single SaveAsync override, checks each lot with LotValidator
 * before writing, and forwards last-change and changed-since queries to the lot repository.
 * SaveAsync records whether the lot is new, calls _saveAsync and raises a created or updated event
 * to match. _saveAsync copies seven navigations into their foreign keys, validates the lot, clears
 * the navigations and then adds or updates inside the current transaction or a new one.
 */
using Microsoft.EntityFrameworkCore.Storage;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Validators;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services
{
    public class DBLotService : DBBaseEntityService<Lot, LotFilter>, ILotService
    {
        private readonly ILotRepository _lotRepository;
        /// <summary>
        /// One validator instance per service, created with it and used only from _saveAsync.
        /// </summary>
        private readonly LotValidator _lotValidator = new LotValidator();

        public DBLotService(
            Data.DbContexts.AppDbContext dbContext,
            ILotRepository lotRepository,
            IEntityEventStore entityEventStore) : base(dbContext, lotRepository, entityEventStore)
        {
            _lotRepository = lotRepository;
        }
        
        public async Task<DateTime?> GetLastUpdatedAtAsync(LotFilter? filter = null, bool includeDeleted = false)
        {
            return await _lotRepository.GetLastUpdatedAtAsync(filter, includeDeleted);
        }
        
        public async Task<List<Lot>> GetUpdatedSinceAsync(DateTime dateTime, LotFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        {
            return await _lotRepository.GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);
        }
        
        public override async Task<Guid> SaveAsync(Lot lot)
        {
            // Decided before the save, since the save can give the lot an Id.
            var isNew = !lot.Id.HasValue;
            var result = await _saveAsync(lot);
            if (isNew)
            {
                await _entityEventStore.Raise(new EntityCreatedEvent<Lot, Guid>(result));
            }
            else
            {
                await _entityEventStore.Raise(new EntityUpdatedEvent<Lot, Guid>(result));
            }

            return result;
        }

        // 💾 Save
        private async Task<Guid> _saveAsync(Lot lot)
        {
            // Nested navigations inside this root graph should be cleared to avoid accidental cascade saves.
            if (lot.EggProductionSystem != null)
            {
                // Keys are copied only from navigations that are set. A null navigation leaves its
                // key untouched.
                lot.EggProductionSystemId = lot.EggProductionSystem.Id;
            }
            if (lot.PackingCenterLocation != null)
            {
                lot.PackingCenterLocationId = lot.PackingCenterLocation.Id;
            }
            if (lot.LotType != null)
            {
                lot.LotTypeId = lot.LotType.Id;
            }
            if (lot.Product != null)
            {
                lot.ProductId = lot.Product.Id;
            }
            if (lot.Series != null)
            {
                lot.SeriesId = lot.Series.Id;
            }
            if (lot.TradeLot != null)
            {
                lot.TradeLotId = lot.TradeLot.Id;
            }
            if (lot.ProductionBatch != null)
            {
                lot.ProductionBatchId = lot.ProductionBatch.Id;
            }
            // Runs after the keys are copied and before the navigations are cleared, so the
            // validator sees both, and the second argument is passed as null. A failure throws
            // before any transaction begins, so nothing is written and no event is raised.
            var validation = _lotValidator.Validate(lot, null);
            if (!validation.IsValid)
            {
                throw new Exception("Lote inválido: " + validation.Reason);
            }

            // All seven navigations are then cleared, so only key values are written and the
            // related entities are not saved through this lot.
            lot.EggProductionSystem = null;
            lot.PackingCenterLocation = null;
            lot.LotType = null;
            lot.Product = null;
            lot.Series = null;
            lot.TradeLot = null;
            lot.ProductionBatch = null;
            // When an outer transaction exists, this is null and the outer owner decides on commit
            // or rollback.
            using var transaction = _dbContext.Database.CurrentTransaction == null
                ? await _dbContext.Database.BeginTransactionAsync()
                : null;
            try
            {
                if (!lot.Id.HasValue)
                {
                    lot = await _lotRepository.AddAsync(lot);
                }
                else
                {
                    lot = await _lotRepository.UpdateAsync(lot);
                }

                if (transaction != null)
                {
                    await transaction.CommitAsync();
                }

                return lot.Id!.Value;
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
