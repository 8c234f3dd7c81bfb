/*
 * Persists HandlingUnit entities through a single SaveAsync override. Read queries go straight to
 * the handling unit repository: label lookup, filtered listing, last change time and changes since
 * a time. SaveAsync notes whether the unit is new, saves through _saveAsync and raises a created
 * or updated event to match. _saveAsync turns the type, series and pack specification navigations
 * into foreign keys, then adds or updates, joining any open transaction on the context or starting
 * and finishing its own.
 */
using Microsoft.EntityFrameworkCore.Storage;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Services
{
    public class DBHandlingUnitService : DBBaseEntityService<HandlingUnit>, IHandlingUnitService
    {
        private readonly IHandlingUnitRepository _handlingUnitRepository;

        public DBHandlingUnitService(
            Data.DbContexts.AppDbContext dbContext,
            IHandlingUnitRepository handlingUnitRepository,
            IEntityEventStore entityEventStore) : base(dbContext, handlingUnitRepository, entityEventStore)
        {
            _handlingUnitRepository = handlingUnitRepository;
        }

        // 🔎 Find by HandlingUnit Label Code
        public async Task<HandlingUnit?> FindByLabelCodeAsync(string labelCode, string[]? includes = null)
        {
            // The label code is matched against HandlingUnitIdentifier.
            return await _handlingUnitRepository.FindByAsync(hu => hu.HandlingUnitIdentifier, labelCode, includes);
        }

         public async Task<List<HandlingUnit>> GetAllAsync(string? search = null, HandlingUnitFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        {
            return await _handlingUnitRepository.GetAllAsync(search, filter, includes, includeDeleted);
        }
        
        public async Task<DateTime?> GetLastUpdatedAtAsync(HandlingUnitFilter? filter = null, bool includeDeleted = false)
        {
            return await _handlingUnitRepository.GetLastUpdatedAtAsync(filter, includeDeleted);
        }
        
        public async Task<List<HandlingUnit>> GetUpdatedSinceAsync(DateTime dateTime, HandlingUnitFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        {
            return await _handlingUnitRepository.GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);
        }
        
        public override async Task<Guid> SaveAsync(HandlingUnit handlingUnit)
        {
            // Captured before saving because the save can give the unit an Id, after which
            // HasValue would no longer tell a new unit from an existing one.
            var isNew = !handlingUnit.Id.HasValue;
            var result = await _saveAsync(handlingUnit);
            if (isNew)
            {
                await _entityEventStore.Raise(new EntityCreatedEvent<HandlingUnit, Guid>(result));
            }
            else
            {
                await _entityEventStore.Raise(new EntityUpdatedEvent<HandlingUnit, Guid>(result));
            }

            return result;
        }

        private async Task<Guid> _saveAsync(HandlingUnit handlingUnit)
        {
            // Nested navigations inside this root graph should be cleared to avoid accidental cascade saves.
            if (handlingUnit.HandlingUnitType != null)
            {
                // Keys are copied only from navigations that are present. When a navigation is
                // null, its existing foreign key value is left as it was.
                handlingUnit.HandlingUnitTypeId = handlingUnit.HandlingUnitType.Id;
            }

            if (handlingUnit.Series != null)
            {
                handlingUnit.SeriesId = handlingUnit.Series.Id;
            }

            if (handlingUnit.PackSpec != null)
            {
                handlingUnit.PackSpecId = handlingUnit.PackSpec.Id;
            }

            // All three navigations are then cleared in every case, so only key values go with the
            // save and the related type, series and pack spec are not written through this graph.
            handlingUnit.HandlingUnitType = null;
            handlingUnit.Series = null;
            handlingUnit.PackSpec = null;
            // A null transaction here means an outer transaction is in force, and this method
            // neither commits nor rolls back.
            using var transaction = _dbContext.Database.CurrentTransaction == null
                ? await _dbContext.Database.BeginTransactionAsync()
                : null;
            try
            {
                if (!handlingUnit.Id.HasValue)
                {
                    handlingUnit = await _handlingUnitRepository.AddAsync(handlingUnit);
                }
                else
                {
                    handlingUnit = await _handlingUnitRepository.UpdateAsync(handlingUnit);
                }

                if (transaction != null)
                {
                    await transaction.CommitAsync();
                }

                return handlingUnit.Id!.Value;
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
