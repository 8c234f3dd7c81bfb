/*
 * Saves a PackSpec together with its operation types, its levels (each with their materials) and
 * its products in one database transaction, and raises a created or updated event once that
 * transaction has committed. AddAsync and UpdateAsync both go through _saveAsync. It takes the
 * child lists off the root, writes the root, then reconciles each child list against the rows
 * stored for that parent. Incoming items with no Id are inserted, items with an Id are updated,
 * and stored rows whose Id is missing from the incoming list are deleted. Levels repeat the same
 * reconciliation for their materials, so a level must be written before its materials.
 */
using Microsoft.Data.SqlClient;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Shared.DB.Services
{
    public class DBPackSpecService : DBBaseEntityService<PackSpec>, IPackSpecService
    {
        private readonly IPackSpecLevelRepository _packSpecLevelRepository;
        private readonly IPackSpecMaterialRepository _packSpecMaterialRepository;
        private readonly IPackSpecOperationTypeRepository _packSpecOperationTypeRepository;
        private readonly IPackSpecProductRepository _packSpecProductRepository;
        /// <summary>
        /// The same repository is handed to the base class; this typed copy is used for code
        /// lookups and for writing the root PackSpec.
        /// </summary>
        private readonly IPackSpecRepository _packSpecRepository;

        public DBPackSpecService(
            AppDbContext dbContext,
            IPackSpecLevelRepository packSpecLevelRepository,
            IPackSpecMaterialRepository packSpecMaterialRepository,
            IPackSpecOperationTypeRepository packSpecOperationTypeRepository,
            IPackSpecProductRepository packSpecProductRepository,
            IPackSpecRepository packSpecRepository,
            IEntityEventStore entityEventStore
) : base(dbContext, packSpecRepository, entityEventStore)
        {
            _packSpecLevelRepository = packSpecLevelRepository;
            _packSpecMaterialRepository = packSpecMaterialRepository;
            _packSpecOperationTypeRepository = packSpecOperationTypeRepository;
            _packSpecProductRepository = packSpecProductRepository;
            _packSpecRepository = packSpecRepository;
        }

        /// <summary>
        /// Returns the single PackSpec whose Code equals the given value; includes names navigation
        /// properties for the repository to load with it.
        /// </summary>
        public async Task<PackSpec?> FindByCodeAsync(string code, string[]? includes = null)
        {
            return await _packSpecRepository.FindByAsync(x => x.Code, code, includes);
        }

        

        /// <summary>
        /// Returns the Id of the saved root. The created event is raised only after _saveAsync has
        /// committed, so a save that throws raises no event.
        /// </summary>
        public override async Task<Guid> AddAsync(PackSpec packSpec)
        {
            var result = await _saveAsync(packSpec);

            await _entityEventStore.Raise(new EntityCreatedEvent<PackSpec, Guid>(result));

            return result;
        }

        /// <summary>
        /// Insert or update is chosen inside _saveAsync by whether packSpec.Id is set, not by which
        /// public method was called. A PackSpec with no Id passed here is therefore inserted, but
        /// an updated event is still raised for it.
        /// </summary>
        public override async Task<Guid> UpdateAsync(PackSpec packSpec)
        {
            var result = await _saveAsync(packSpec);

            await _entityEventStore.Raise(new EntityUpdatedEvent<PackSpec, Guid>(result));

            return result;
        }

        private async Task<Guid> _saveAsync(PackSpec packSpec)
        {
            // Checked before the transaction is opened, so a null argument never starts a
            // transaction.
            if (packSpec == null)
            {
                throw new ArgumentNullException(nameof(packSpec));
            }

            // Use transaction to keep operations atomic
            using var transaction = await _dbContext.Database.BeginTransactionAsync();

            try
            {
                // The handling unit type is kept only as its foreign key Id and the reference
                // object is dropped, so the root is written without the referenced entity
                // attached.
                if (packSpec.HandlingUnitType != null) { packSpec.HandlingUnitTypeId = packSpec.HandlingUnitType.Id; packSpec.HandlingUnitType = null; };

                // Each child collection is set aside and cleared on the root so the root write
                // touches only the PackSpec row. A null collection becomes an empty list, which
                // makes the matching sync below delete every stored child of that kind.
                var packSpecOperationTypes = packSpec.PackSpecOperationTypes ?? [];
                packSpec.PackSpecOperationTypes = null;

                var packSpecLevels = packSpec.PackSpecLevels ?? [];
                packSpec.PackSpecLevels = null;

                var packSpecProducts = packSpec.PackSpecProducts ?? [];
                packSpec.PackSpecProducts = null;

                // Insert or update the PackSpec entity first
                if (!packSpec.Id.HasValue)
                {
                    // The entity returned by the repository is kept because the child syncs read
                    // its Id with a non-null assertion.
                    packSpec = await _packSpecRepository.AddAsync(packSpec);
                }
                else
                {
                    packSpec = await _packSpecRepository.UpdateAsync(packSpec);
                }

                // Children are synced only after the root write, because each sync filters stored
                // rows and sets foreign keys using packSpec.Id.
                await SyncPackSpecOperationTypes(packSpec, packSpecOperationTypes);

                await SyncPackSpecLevels(packSpec, packSpecLevels);

                await SyncPackSpecProducts(packSpec, packSpecProducts);

                // Commit happens only after all three child kinds, including the materials of
                // every level, have been written, so a failure anywhere leaves nothing saved.
                await transaction.CommitAsync();

                return packSpec.Id!.Value;
            }
            catch
            {
                // Any exception rolls back every write made so far and is rethrown unchanged to
                // the caller.
                await transaction.RollbackAsync();
                throw;
            }
        }

        /// <summary>
        /// Reconciles operation types by Id. Example: stored rows A, B and C, incoming items B and
        /// one with no Id; A and C are deleted, B is updated and the new item is inserted. An
        /// incoming Id that matches no stored row still goes to UpdateAsync.
        /// </summary>
        private async Task SyncPackSpecOperationTypes(PackSpec packSpec, List<PackSpecOperationType> packSpecOperationTypes)
        {
            var existingRecords = await _packSpecOperationTypeRepository.GetByAsync(
                ps => ps.PackSpecId, packSpec.Id!.Value);
            var recordsToAdd = packSpecOperationTypes.Where(
                ps => !ps.Id.HasValue).ToList();
            var recordsToUpdate = packSpecOperationTypes.Where(
                ps => ps.Id.HasValue).ToList();
            var recordsToDelete = existingRecords.ExceptBy(
                recordsToUpdate.Select(ps => ps.Id),
                cps => cps.Id).ToList();

            // Deletes run before the inserts and updates.
            foreach (var record in recordsToDelete)
            {
                await _packSpecOperationTypeRepository.DeleteAsync(record);
            }

            foreach (var record in recordsToAdd)
            {
                // The parent key is overwritten for every item, so children that arrive with no
                // PackSpecId or a different one are attached to this PackSpec.
                record.PackSpecId = packSpec.Id;
                await SavePackSpecOperationTypeAsync(record);
            }

            foreach (var record in recordsToUpdate)
            {
                record.PackSpecId = packSpec.Id;
                await SavePackSpecOperationTypeAsync(record);
            }
        }

        #region PackSpecOperationTypes

        /// <summary>
        /// Clears the parent reference, then adds or updates depending on whether an Id is set. It
        /// does not set PackSpecId itself; inside this class, the sync sets it before calling.
        /// </summary>
        public async Task SavePackSpecOperationTypeAsync(PackSpecOperationType packSpecOperationType)
        {
            packSpecOperationType.PackSpec = null;
            if (!packSpecOperationType.Id.HasValue)
            {
                await _packSpecOperationTypeRepository.AddAsync(packSpecOperationType);
            }
            else
            {
                await _packSpecOperationTypeRepository.UpdateAsync(packSpecOperationType);
            }
        }
        #endregion

        /// <summary>
        /// Same add, update and delete split as for operation types, applied to levels. Each level
        /// that is kept or added also has its materials reconciled through SavePackSpecLevelAsync.
        /// </summary>
        private async Task SyncPackSpecLevels(PackSpec packSpec, List<PackSpecLevel> packSpecLevels)
        {
            var existingRecords = await _packSpecLevelRepository.GetByAsync(
                ps => ps.PackSpecId, packSpec.Id!.Value);
            var recordsToAdd = packSpecLevels.Where(
                ps => !ps.Id.HasValue).ToList();
            var recordsToUpdate = packSpecLevels.Where(
                ps => ps.Id.HasValue).ToList();
            var recordsToDelete = existingRecords.ExceptBy(
                recordsToUpdate.Select(ps => ps.Id),
                cps => cps.Id).ToList();

            foreach (var record in recordsToDelete)
            {
                await _packSpecLevelRepository.DeleteAsync(record);
            }

            foreach (var record in recordsToAdd)
            {
                record.PackSpecId = packSpec.Id;
                await SavePackSpecLevelAsync(record);
            }

            foreach (var record in recordsToUpdate)
            {
                record.PackSpecId = packSpec.Id;
                await SavePackSpecLevelAsync(record);
            }
        }

        #region PackSpecLevels

        /// <summary>
        /// Materials are taken off the level before it is written and synced afterwards, because
        /// SyncPackSpecMaterials reads packSpecLevel.Id. The level object itself must therefore
        /// carry its Id after AddAsync, since the returned value is not used here.
        /// </summary>
        public async Task SavePackSpecLevelAsync(PackSpecLevel packSpecLevel)
        {
            packSpecLevel.PackSpec = null;
            // As with the root, a null materials list is treated as empty, so every stored
            // material of this level is deleted.
            var packSpecMaterials = packSpecLevel.PackSpecMaterials ?? [];
            packSpecLevel.PackSpecMaterials = null;
            if (!packSpecLevel.Id.HasValue)
            {
                await _packSpecLevelRepository.AddAsync(packSpecLevel);
            }
            else
            {
                await _packSpecLevelRepository.UpdateAsync(packSpecLevel);
            }
            await SyncPackSpecMaterials(packSpecLevel, packSpecMaterials);
        }
        #endregion

        /// <summary>
        /// Materials are matched against the rows stored under this level's Id, not the PackSpec's
        /// Id. Materials of a level removed in SyncPackSpecLevels are not handled here.
        /// </summary>
        private async Task SyncPackSpecMaterials(PackSpecLevel packSpecLevel, List<PackSpecMaterial> packSpecMaterials)
        {
            var existingRecords = await _packSpecMaterialRepository.GetByAsync(
                ps => ps.PackSpecLevelId, packSpecLevel.Id!.Value);
            var recordsToAdd = packSpecMaterials.Where(
                ps => !ps.Id.HasValue).ToList();
            var recordsToUpdate = packSpecMaterials.Where(
                ps => ps.Id.HasValue).ToList();
            var recordsToDelete = existingRecords.ExceptBy(
                recordsToUpdate.Select(ps => ps.Id),
                cps => cps.Id).ToList();

            foreach (var record in recordsToDelete)
            {
                await _packSpecMaterialRepository.DeleteAsync(record);
            }

            foreach (var record in recordsToAdd)
            {
                record.PackSpecLevelId = packSpecLevel.Id;
                await SavePackSpecMaterialAsync(record);
            }

            foreach (var record in recordsToUpdate)
            {
                record.PackSpecLevelId = packSpecLevel.Id;
                await SavePackSpecMaterialAsync(record);
            }
        }

        #region SavePackSpecMaterial

        /// <summary>
        /// Its four references (product, unit of measure, separator product and separator unit of
        /// measure) are reduced to their foreign key Ids before the write, the same way
        /// HandlingUnitType is handled on the root.
        /// </summary>
        public async Task SavePackSpecMaterialAsync(PackSpecMaterial packSpecMaterial)
        {
            // Set navigation properties to null
            if (packSpecMaterial.Product != null) { packSpecMaterial.ProductId = packSpecMaterial.Product.Id; packSpecMaterial.Product = null; }
            if (packSpecMaterial.UOM != null) { packSpecMaterial.UOMId = packSpecMaterial.UOM.Id; packSpecMaterial.UOM = null; }
            if (packSpecMaterial.SeparatorProduct != null) { packSpecMaterial.SeparatorProductId = packSpecMaterial.SeparatorProduct.Id; packSpecMaterial.SeparatorProduct = null; }
            if (packSpecMaterial.SeparatorUOM != null) { packSpecMaterial.SeparatorUOMId = packSpecMaterial.SeparatorUOM.Id; packSpecMaterial.SeparatorUOM = null; }

            if (!packSpecMaterial.Id.HasValue)
            {
                await _packSpecMaterialRepository.AddAsync(packSpecMaterial);
            }
            else
            {
                await _packSpecMaterialRepository.UpdateAsync(packSpecMaterial);
            }
        }
        #endregion

        /// <summary>
        /// Same add, update and delete split as for operation types, applied to the products listed
        /// on the PackSpec.
        /// </summary>
        private async Task SyncPackSpecProducts(PackSpec packSpec, List<PackSpecProduct> packSpecProducts)
        {
            var existingRecords = await _packSpecProductRepository.GetByAsync(
                ps => ps.PackSpecId, packSpec.Id!.Value);
            var recordsToAdd = packSpecProducts.Where(
                ps => !ps.Id.HasValue).ToList();
            var recordsToUpdate = packSpecProducts.Where(
                ps => ps.Id.HasValue).ToList();
            var recordsToDelete = existingRecords.ExceptBy(
                recordsToUpdate.Select(ps => ps.Id),
                cps => cps.Id).ToList();

            foreach (var record in recordsToDelete)
            {
                await _packSpecProductRepository.DeleteAsync(record);
            }

            foreach (var record in recordsToAdd)
            {
                record.PackSpecId = packSpec.Id;
                await SavePackSpecProductAsync(record);
            }

            foreach (var record in recordsToUpdate)
            {
                record.PackSpecId = packSpec.Id;
                await SavePackSpecProductAsync(record);
            }
        }

        #region PackSpecProducts

        /// <summary>
        /// Clears the parent reference and reduces the product and both unit-of-measure references
        /// to their Ids, then adds or updates depending on whether an Id is set.
        /// </summary>
        public async Task SavePackSpecProductAsync(PackSpecProduct packSpecProduct)
        {
            packSpecProduct.PackSpec = null;
            
            // Set navigation properties to null
            if (packSpecProduct.Product != null) { packSpecProduct.ProductId = packSpecProduct.Product.Id; packSpecProduct.Product = null; }
            if (packSpecProduct.QuantityUOM != null) { packSpecProduct.QuantityUOMId = packSpecProduct.QuantityUOM.Id; packSpecProduct.QuantityUOM = null; }
            if (packSpecProduct.TotalQuantityUOM != null) { packSpecProduct.TotalQuantityUOMId = packSpecProduct.TotalQuantityUOM.Id; packSpecProduct.TotalQuantityUOM = null; }

            if (!packSpecProduct.Id.HasValue)
            {
                await _packSpecProductRepository.AddAsync(packSpecProduct);
            }
            else
            {
                await _packSpecProductRepository.UpdateAsync(packSpecProduct);
            }
        }
        #endregion
    }
}
