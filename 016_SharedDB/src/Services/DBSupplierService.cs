/*
 * Saves a supplier together with its egg producer sites and supplier product types in one database
 * transaction, after an in-memory validator and a database-backed validator both pass. SaveAsync
 * notes whether the supplier is new, delegates to _saveAsync, and raises a created or updated
 * event after the commit. _saveAsync detaches the child collections and the Country object, writes
 * the supplier row, then reconciles each child set against the stored rows. Any failure rolls back
 * the whole save.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Validators;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.DB.Validators;
using System.Linq.Expressions;

namespace Shared.DB.Services;



public class DBSupplierService : DBBaseEntityService<Supplier, SupplierFilter>, ISupplierService
{
    
    private readonly DBSupplierValidator _dbSupplierValidator;
    private readonly IEggProducerSiteRepository _eggProducerSiteRepository;
    private readonly SupplierValidator _supplierValidator = new SupplierValidator();
    private readonly ISupplierRepository _supplierRepository;
    private readonly ISupplierProductTypeRepository _supplierProductTypeRepository;

   

    public DBSupplierService(
    AppDbContext dbContext,
    DBSupplierValidator dbSupplierValidator,
    IEggProducerSiteRepository eggProducerSiteRepository,
    ISupplierRepository supplierRepository,
    ISupplierProductTypeRepository supplierProductTypeRepository,
    IEntityEventStore entityEventStore) : base(dbContext, supplierRepository, entityEventStore)
    {
       
        _dbSupplierValidator = dbSupplierValidator;
        _eggProducerSiteRepository = eggProducerSiteRepository;
        _supplierRepository = supplierRepository;
        _supplierProductTypeRepository = supplierProductTypeRepository;
    }

    public async Task<Supplier?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _supplierRepository.FindByAsync(c => c.Code, code, includes);
    }

    public override async Task<Guid> SaveAsync(Supplier supplier)
    {
        // Newness is read before saving because the save gives a new supplier its Id. If the save
        // throws, no event is raised.
        bool isNew = !supplier.Id.HasValue;

        Guid result = await _saveAsync(supplier);

        if (isNew)
            await _entityEventStore.Raise(new EntityCreatedEvent<Supplier, Guid>(result));
        else
            await _entityEventStore.Raise(new EntityUpdatedEvent<Supplier, Guid>(result));

        return result;
    }

    private async Task<Guid> _saveAsync(Supplier supplier)
    {
        // 0. run the normal entity validation first
        var validation = _supplierValidator.Validate(supplier);
        // Both validations run before the transaction opens and throw a plain Exception carrying
        // the validator's reason, so an invalid supplier writes nothing.
        if (!validation.IsValid)
            throw new Exception("Fornecedor inválido: " + validation.Reason);

        var dBvalidation = await _dbSupplierValidator.Validate(supplier);
        if (!dBvalidation.IsValid)
            throw new Exception("Fornecedor inválido: " + dBvalidation.Reason);

        Country? country = supplier.Country;
        // Only CountryId is kept and the Country object is cleared, so the supplier is saved
        // through the foreign key rather than with an attached Country.
        if (country != null)
        {
            supplier.CountryId = country.Id;
            supplier.Country = null;
        }

        // 1. start an explicit DB transaction
        using var transaction = await _dbContext.Database.BeginTransactionAsync();

        try
        {
            // --------------------------- extract extras -----------------------
            List<EggProducerSite> eggProducerSites = supplier.EggProducerSites ?? new List<EggProducerSite>();
            // The child lists are removed before the core save and reconciled afterwards. A null
            // list counts as empty, which removes every existing child of that kind from the
            // supplier.
            supplier.EggProducerSites = null;
            List<SupplierProductType> supplierProductTypes = supplier.SupplierProductTypes ?? new List<SupplierProductType>();
            supplier.SupplierProductTypes = null;

            // -------------------------- save supplier core --------------------
            if (!supplier.Id.HasValue)
                supplier = await _supplierRepository.AddAsync(supplier);
            else
                supplier = await _supplierRepository.UpdateAsync(supplier);

            // -------------------------- sync children -------------------------
            await SyncEggProducerSitesAsync(supplier, eggProducerSites);
            await SyncSupplierProductTypes(supplier, supplierProductTypes);


            // ------------------------- commit -------------------------------
            await transaction.CommitAsync();
            return supplier.Id!.Value;
        }
        catch
        {
            // Any exception rolls back the transaction, including the duplicate ProductTypeId
            // check in the child sync, and the original exception is rethrown.
            await transaction.RollbackAsync();
            throw;
        }
    }

    private async Task SyncEggProducerSitesAsync(
        Supplier supplier,
        List<EggProducerSite> eggProducerSites)
    {
        // Sites are compared by Id only. Stored sites missing from the payload lose their supplier
        // link but are not deleted. Payload Ids this supplier does not yet own are re-pointed
        // here, and sites without an Id are inserted. For example, with stored {A, B} and payload
        // {B, C, new}: A is unlinked, C is moved here, the new site is added, and B keeps its
        // stored fields.
        Guid supplierId = supplier.Id!.Value;

        // Current children in DB
        var current = (await _eggProducerSiteRepository
                        .GetByAsync(x => x.SupplierId, supplierId))
                      .ToList();

        // Incoming sites that came from the caller (some may be new, some may be moved)
        var incomingIds = eggProducerSites
                          .Where(x => x.Id.HasValue)
                          .Select(x => x.Id!.Value)
                          .ToHashSet();

        // Only sites that already have an Id can be compared; an incoming site without an Id is
        // new and is added below.
        var currentIds = current.Select(x => x.Id!.Value).ToHashSet();

        // Remove children that are no longer in the incoming payload
        var toDelete = current.Where(x => !incomingIds.Contains(x.Id!.Value)).ToList();

        // Move children that came from another supplier (their id is in incoming but not current)
        var idsToAssign = incomingIds.Where(id => !currentIds.Contains(id)).ToList();

        // Apply deletions
        foreach (var child in toDelete)
        {
            child.SupplierId = null;
            await _eggProducerSiteRepository.UpdateAsync(child);
        }

        foreach (var id in idsToAssign)
        {
            var site = await _eggProducerSiteRepository.FindByIdAsync(id);
            // An Id that matches no stored site is skipped without error.
            if (site != null)
            {
                site.SupplierId = supplierId;
                await _eggProducerSiteRepository.UpdateAsync(site);
            }
        }

        // New sites are added under this supplier
        foreach (var site in eggProducerSites.Where(x => !x.Id.HasValue))
        {
            site.SupplierId = supplierId;
            await _eggProducerSiteRepository.AddAsync(site);
        }
    }

    /// <summary>
    /// Product types are matched by their own Id. Stored rows whose Id is absent from the payload
    /// are hard-deleted, rows without an Id are inserted, and rows with an Id are updated and
    /// assigned to this supplier. For example, stored {1, 2} and payload {Id 2, new} deletes 1,
    /// updates 2 and adds the new row.
    /// </summary>
    private async Task SyncSupplierProductTypes(Supplier supplier, List<SupplierProductType> supplierProductTypes)
    {
        // -------------  VALIDATE there are no duplicates  -------------
        if (supplierProductTypes
                .GroupBy(ps => ps.ProductTypeId)
                .Any(g => g.Count() > 1))
        {
            // Two payload entries with the same ProductTypeId stop the sync before any delete.
            // Because this runs inside _saveAsync's transaction, the supplier save is rolled back
            // as well.
            throw new InvalidOperationException(
                "Cannot have duplicate ProductTypeId values for the same SupplierProductType.");
        }

        // ------------- 1. Get current children (re-use the DB object) -------------
        var current = await _supplierProductTypeRepository
                          .GetByAsync(
                              x => x.SupplierId,
                              supplier.Id!.Value);

        // ------------- 2. Split the “to-be” collection -------------
        var recordsToAdd = supplierProductTypes.Where(ps => ps.Id == null).ToList();
        var recordsToUpdate = supplierProductTypes.Where(ps => ps.Id != null).ToList();

        // ------------- 3. Delete -------------
        var recordsToRemove = current
            .ExceptBy(recordsToUpdate.Select(cps => cps.Id), m => m.Id)
            .ToList();

        foreach (var cps in recordsToRemove)
            await _supplierProductTypeRepository.DeleteAsync(cps);

        // ------------- 4. Insert / Update -------------
         
        foreach (var cps in recordsToAdd)
        {
            cps.SupplierId = supplier.Id;
            await SaveSupplierProductTypeAsync(cps);
        }

        foreach (var cps in recordsToUpdate)
        {
            cps.SupplierId = supplier.Id;
            await SaveSupplierProductTypeAsync(cps);
        }
    }



    /// <summary>
    /// This method has no transaction or event of its own: it adds when Id is null and updates
    /// otherwise.
    /// </summary>
    public async Task SaveSupplierProductTypeAsync(SupplierProductType supplierProductType)
    {
        if (supplierProductType.Id == null)
            await _supplierProductTypeRepository.AddAsync(supplierProductType);
        else
            await _supplierProductTypeRepository.UpdateAsync(supplierProductType);
    }
}
