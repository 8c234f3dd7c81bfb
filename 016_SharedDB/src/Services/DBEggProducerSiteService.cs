/*
 * Persists EggProducerSite entities and raises a created or updated event once a save has
 * finished. AddAsync and UpdateAsync both go through _saveAsync. That method swaps the
 * EggProductionSystem navigation for its foreign key, takes a process-wide gate and runs the
 * repository add or update inside a transaction it opens itself. Events are raised only after
 * _saveAsync returns, so a failed save raises none. FindByCodeAsync is a separate lookup by Code.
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
    public class DBEggProducerSiteService : DBBaseEntityService<EggProducerSite, EggProducerSiteFilter>, IEggProducerSiteService
    {
        private readonly IEggProducerSiteRepository _eggProducerSiteRepository;


        public DBEggProducerSiteService(
            Data.DbContexts.AppDbContext dbContext,
            IEggProducerSiteRepository eggProducerSiteRepository,
            IEntityEventStore entityEventStore) : base(dbContext, eggProducerSiteRepository, entityEventStore)
        {
            _eggProducerSiteRepository = eggProducerSiteRepository;
        }

        // 🔎 Find by Eggprocuder Site Code
        public async Task<EggProducerSite?> FindByCodeAsync(string code, string[]? includes = null)
        {
            return await _eggProducerSiteRepository.FindByAsync(x => x.Code, code, includes);
        }

        /// <summary>
        /// _saveAsync decides between insert and update from Id.HasValue, not from which override
        /// was called, so this one raises a created event even for a site that already had an Id.
        /// </summary>
        public override async Task<Guid> AddAsync(EggProducerSite eggProducerSite)
        {
            var result = await _saveAsync(eggProducerSite);
            await _entityEventStore.Raise(new EntityCreatedEvent<EggProducerSite, Guid>(result));
            return result;
        }

        public override async Task<Guid> UpdateAsync(EggProducerSite eggProducerSite)
        {
            var result = await _saveAsync(eggProducerSite);
            await _entityEventStore.Raise(new EntityUpdatedEvent<EggProducerSite, Guid>(result));
            return result;
        }

        /// <summary>
        /// Static, so every instance in the process shares one gate of width one and site saves run
        /// one at a time. It is released in the finally block, so a failing save never leaves it
        /// held.
        /// </summary>
        private static readonly SemaphoreSlim _saveGate = new(1, 1);

        private async Task<Guid> _saveAsync(EggProducerSite eggProducerSite)
        {
            // Nested navigations inside this root graph should be cleared to avoid accidental cascade saves.
            if (eggProducerSite.EggProductionSystem != null)
            {
                // Only the key is kept, so the referenced production system is not written along
                // with the site.
                eggProducerSite.EggProductionSystemId = eggProducerSite.EggProductionSystem.Id;

                eggProducerSite.EggProductionSystem = null;
            }
            await _saveGate.WaitAsync();
            try
            {
                using var transaction = await _dbContext.Database.BeginTransactionAsync();
                try
                {
                    if (!eggProducerSite.Id.HasValue)
                    {
                        eggProducerSite = await _eggProducerSiteRepository.AddAsync(eggProducerSite);
                    }
                    else
                    {
                        eggProducerSite = await _eggProducerSiteRepository.UpdateAsync(eggProducerSite);
                    }

                    await transaction.CommitAsync();

                    return eggProducerSite.Id!.Value;
                }
                catch
                {
                    await transaction.RollbackAsync();
                    throw;
                }
            }
            finally
            {
                _saveGate.Release();
            }
        }
    }
}
