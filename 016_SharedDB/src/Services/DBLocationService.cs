/*
 * Persists Location entities with checks that depend on the location type, and keeps virtual
 * warehouse locations in step with each egg grader's track count. AddAsync and UpdateAsync both go
 * through _saveAsync. It turns the parent, type and country navigations into keys, loads the
 * location type and requires a country for root types or a parent otherwise. It then adds or
 * updates inside the current transaction or a new one. GetVirtualForEggGraderAsync first creates
 * any missing track locations through AddAsync, each raising its own created event, then returns
 * every location tied to that grader.
 */
using Microsoft.EntityFrameworkCore.Storage;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Specifications;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Services
{
    public class DBLocationService : DBBaseEntityService<Location, LocationFilter>, ILocationService
    {
        private readonly IEggGraderRepository _eggGraderRepository;
        private readonly ILocationRepository _locationRepository;
        private readonly ILocationTypeRepository _locationTypeRepository;

        public DBLocationService(
            Data.DbContexts.AppDbContext dbContext,
            IEggGraderRepository eggGraderRepository,
            ILocationRepository locationRepository,
            ILocationTypeRepository locationTypeRepository,
            IEntityEventStore entityEventStore) : base(dbContext, locationRepository, entityEventStore)
        {
            _eggGraderRepository = eggGraderRepository;
            _locationRepository = locationRepository;
            _locationTypeRepository = locationTypeRepository;
        }

        public async Task<List<Location>> GetVirtualForEggGraderAsync(Guid eggGraderId, string[]? includes = null)
        {
            // An unknown grader Id stops here with a plain Exception before any location is
            // created.
            var eggGrader = await _eggGraderRepository.FindByIdAsync(eggGraderId);
            if (eggGrader == null)
            {
                throw new Exception("Classificador não encontrada");
            }

            await EnsureEggGraderVirtualLocationsAsync(eggGrader);

            // Filters only on EggGraderId, so every location linked to the grader is returned,
            // virtual or not, including any just created.
            return await _locationRepository.GetByAsync(x => x.EggGraderId, eggGraderId, includes);
        }

        private async Task EnsureEggGraderVirtualLocationsAsync(EggGrader eggGrader)
        {
            if (eggGrader.Id == null)
                throw new ArgumentException("EggGrader must be persisted.", nameof(eggGrader));

            // Existing track numbers are gathered into a set. Locations without a track number are
            // ignored.
            var existingLocations = await _locationRepository.GetByAsync(x => x.EggGraderId, eggGrader.Id.Value);
            var existingZones = existingLocations
                .Where(l => l.EggGraderTrackNum != null)
                .Select(l => l.EggGraderTrackNum!.Value)
                .ToHashSet();

            // Tracks run from 1 to NumTracks inclusive. With NumTracks 4 and existing tracks {1,
            // 3}, locations for tracks 2 and 4 are created. A NumTracks of zero or less creates
            // none.
            for (int track = 1; track <= eggGrader.NumTracks; track++)
            {
                if (!existingZones.Contains(track))
                {
                    // Code is EGT plus at most the first seven characters of the grader's code, so
                    // code ABC gives EGTABC and every track of one grader shares the same Code.
                    // ParentId comes from the grader's packing centre location; if that is null
                    // and the warehouse type is not root, _saveAsync throws.
                    var loc = new Location
                    {
                        Name = $"{eggGrader.Name} (Pista: {track})",
                        Code = "EGT" + eggGrader.Code.Substring(0, Math.Min(7, eggGrader.Code.Length)),
                        TypeId = LocationType.WarehouseId,
                        IsActive = true,
                        CanSupplyProductionComponents = true,
                        IsVirtual = true,
                        EggGraderId = eggGrader.Id.Value,
                        EggGraderTrackNum = track,
                        ParentId = eggGrader.PackingCenterLocationId
                    };

                    await AddAsync(loc);
                }
            }
        }

        // ✅ Add
        public override async Task<Guid> AddAsync(Location location)
        {
            var result = await _saveAsync(location);
            await _entityEventStore.Raise(new EntityCreatedEvent<Location, Guid>(result));
            return result;
        }

        // ✏️ Update
        public override async Task<Guid> UpdateAsync(Location location)
        {
            var result = await _saveAsync(location);
            await _entityEventStore.Raise(new EntityUpdatedEvent<Location, Guid>(result));
            return result;
        }

        private async Task<Guid> _saveAsync(Location location)
        {
            if (location == null)
                throw new ArgumentNullException(nameof(location));

            if (location.Parent != null)
            {
                location.ParentId = location.Parent.Id;
                location.Parent = null;
            }
            if (location.Type != null)
            {
                location.TypeId = location.Type.Id;
                location.Type = null;
            }
            if (location.Country != null)
            {
                location.CountryId = location.Country.Id;
                location.Country = null;
            }

            // Checked after the navigation copy, so a Type object alone is enough to pass.
            if (!location.TypeId.HasValue)
                throw new ArgumentNullException(nameof(location.TypeId));

            // Load LocationType from DB
            var locationType = await _locationTypeRepository.FindByIdAsync(location.TypeId.Value);

            if (locationType == null)
                throw new ArgumentException($"Location type with ID {location.TypeId} does not exist.", nameof(location.TypeId));

            // Root types must carry a CountryId, and every other type must carry a ParentId,
            // either set directly or copied from Parent above.
            if (locationType.IsRoot)
            {
                if (!location.CountryId.HasValue)
                    throw new ArgumentNullException(nameof(location.CountryId));
            }
            else
            {
                if (!location.ParentId.HasValue)
                    throw new ArgumentNullException(nameof(location.ParentId));
            }

            // Null when an outer transaction is already active, in which case that caller decides
            // on commit or rollback.
            using var transaction = _dbContext.Database.CurrentTransaction == null
                ? await _dbContext.Database.BeginTransactionAsync()
                : null;
            try
            {
                if (!location.Id.HasValue)
                {
                    location = await _locationRepository.AddAsync(location);
                }
                else
                {
                    location = await _locationRepository.UpdateAsync(location);
                }
                if (transaction != null) await transaction.CommitAsync();

                return location.Id!.Value;
            }
            catch
            {
                if (transaction != null) await transaction.RollbackAsync();
                throw;
            }
        }
    }
}
