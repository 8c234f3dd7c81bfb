/*
 * Saves egg graders together with their laying houses, equipment (and each equipment's
 * consumables) and product mappings in one database transaction, and loads a consumable onto a
 * grader's equipment by posting stock movement documents. AddAsync and UpdateAsync both go through
 * _saveAsync. It turns navigation references into foreign keys and takes the child collections off
 * the entity. It then saves the grader row and reconciles each child collection against the rows
 * already stored for that grader. Events are raised only after the transaction commits.
 * LoadConsumableAsync is serialized by a semaphore shared by every instance in the process, and it
 * joins a caller's transaction when one is already open.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Services;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Util;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace Shared.DB.Services;

public class DBEggGraderService : DBBaseEntityService<EggGrader, EggGraderFilter>, IEggGraderService
{
    /// <summary>
    /// Static with a count of one, so across all instances in the process only one
    /// LoadConsumableAsync body runs at a time. The save paths do not take this gate.
    /// </summary>
    private static readonly SemaphoreSlim _saveGate = new(1, 1);
    
    private readonly IDocumentService _documentService;
    private readonly IEggGraderRepository _eggGraderRepository;
    private readonly IEggGraderEquipmentRepository _eggGraderEquipmentRepository;
    private readonly IEggGraderEquipmentConsumableRepository _eggGraderEquipmentConsumableRepository;
    private readonly IEggGraderLayingHouseRepository _eggGraderLayingHouseRepository;
    private readonly IEggGraderProductMappingRepository _eggGraderProductMappingRepository;
    
    private readonly IInventoryService _inventoryService;
    private readonly ILocationService _locationService;
    /// <summary>
    /// Used only to ask whether the grader is committed before a change to its track and lane
    /// layout is allowed.
    /// </summary>
    private readonly IProductionRunService _productionRunService;

    private readonly StockMovementHelperService _stockMovementHelperService;
    private readonly TerminalHelperService _terminalHelperService;

    public DBEggGraderService(
        AppDbContext dbContext,
        IDocumentService documentService,
        IEggGraderRepository eggGraderRepository,
        IEggGraderEquipmentRepository eggGraderEquipmentRepository,
        IEggGraderEquipmentConsumableRepository eggGraderEquipmentConsumableRepository,
        IEggGraderLayingHouseRepository eggGraderLayingHouseRepository,
        IEggGraderProductMappingRepository eggGraderProductMappingRepository,
        IEntityEventStore entityEventStore,
        IInventoryService inventoryService,
        ILocationService locationService,
        IProductionRunService productionRunService,
        StockMovementHelperService stockMovementHelperService,
        TerminalHelperService terminalHelperService)
        : base(dbContext, eggGraderRepository, entityEventStore)
    {
        _documentService = documentService;
        _eggGraderRepository = eggGraderRepository;
        _eggGraderEquipmentRepository = eggGraderEquipmentRepository;
        _eggGraderEquipmentConsumableRepository = eggGraderEquipmentConsumableRepository;
        _eggGraderLayingHouseRepository = eggGraderLayingHouseRepository;
        _eggGraderProductMappingRepository = eggGraderProductMappingRepository;
        _productionRunService = productionRunService;
        _inventoryService = inventoryService;
        _locationService = locationService;
        _stockMovementHelperService = stockMovementHelperService;
        _terminalHelperService = terminalHelperService;
    }

    /// <summary>
    /// Looks the grader up by its Code value through the repository. includes names the navigation
    /// paths to load; pass null for none.
    /// </summary>
    public async Task<EggGrader?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _eggGraderRepository.FindByAsync(x => x.Code, code, includes);
    }

    public override async Task<Guid> AddAsync(EggGrader eggGrader)
    {
        // The event is raised only after _saveAsync has committed. If the save throws, no event is
        // raised.
        var id = await _saveAsync(eggGrader);
        await _entityEventStore.Raise(new EntityCreatedEvent<EggGrader, Guid>(id));
        return id;
    }

    public override async Task<Guid> UpdateAsync(EggGrader eggGrader)
    {
        var id = await _saveAsync(eggGrader);
        await _entityEventStore.Raise(new EntityUpdatedEvent<EggGrader, Guid>(id));
        return id;
    }
    
    private async Task<Guid> _saveAsync(EggGrader eggGrader)
    {
        if (eggGrader is null)
        {
            throw new ArgumentNullException(nameof(eggGrader));
        }
        
        // Copies the key of an attached reference into its foreign key and clears the reference,
        // so that only the key is written and not the referenced object graph.
        if (eggGrader.EggGraderType != null)
        {
            eggGrader.EggGraderTypeId = eggGrader.EggGraderType.Id;
            eggGrader.EggGraderType = null;
        }
        if (eggGrader.PackingCenterLocation != null)
        {
            eggGrader.PackingCenterLocationId = eggGrader.PackingCenterLocation.Id;
            eggGrader.PackingCenterLocation = null;
        }
        
        // One transaction covers the grader row and every child sync, so a failure in any child
        // collection also undoes the grader insert or update.
        using var transaction = await _dbContext.Database.BeginTransactionAsync();
        
        try
        {
            // Child collections are moved into locals and cleared on the entity so the grader save
            // writes only its own row. A null collection becomes an empty list, and the sync
            // methods then delete every stored child of that kind.
            var eggGraderLayingHouses = eggGrader.LayingHouses ?? [];
            eggGrader.LayingHouses = null;
            
            var eggGraderEquipments = eggGrader.EggGraderEquipments ?? [];
            eggGrader.EggGraderEquipments = null;
            
            var eggGraderProductMappings = eggGrader.EggGraderProductMappings ?? [];
            eggGrader.EggGraderProductMappings = null;
        
            // A null Id marks a new grader. Any other Id must already exist, or the update is
            // refused.
            if (eggGrader.Id is null)
            {
                eggGrader = await _eggGraderRepository.AddAsync(eggGrader);
            }
            else
            {
                var oldEggGrader = await _eggGraderRepository.FindByIdAsync(eggGrader.Id.Value);
                if (oldEggGrader is null)
                {
                    throw new Exception("EggGrader not found");
                }
                
                // The old and new lane layouts are parsed from NumTracks and the mapping string
                // and compared. A changed layout is refused (message: cannot change track/line
                // configuration while the grader is in use) only when a production run has the
                // grader committed.
                var oldMappings = EggGraderUtil.ParseZoneLaneMappings(oldEggGrader.NumTracks, oldEggGrader.TrackGroupLaneMappingStr);
                var newMappings = EggGraderUtil.ParseZoneLaneMappings(eggGrader.NumTracks, eggGrader.TrackGroupLaneMappingStr);
                if (!EggGraderUtil.CompareZoneLaneMappings(oldMappings, newMappings))
                {
                    if (await _productionRunService.IsEggGraderCommittedAsync(eggGrader.Id.Value))
                    {
                        throw new Exception("Não é possível alterar configuração das pistas/linhas com a classificadora em uso");    
                    }
                }
                
                eggGrader = await _eggGraderRepository.UpdateAsync(eggGrader);
            }
            
            // The children are synced after the grader is saved because each child takes the
            // grader's Id, and a new grader has none until the repository add returns.
            await SyncEggGraderLayingHouses(eggGrader, eggGraderLayingHouses);
            await SyncEggGraderEquipments(eggGrader, eggGraderEquipments);
            await SyncEggGraderProductMappings(eggGrader, eggGraderProductMappings);
            
            await transaction.CommitAsync();
            // Relies on the entity returned by the repository carrying its Id.
            return eggGrader.Id.Value;
        }
        catch
        {
            // Rolls back and rethrows the original exception, so callers see the real failure and
            // AddAsync/UpdateAsync raise no event.
            await transaction.RollbackAsync();
            throw;
        }
    }

    /// <summary>
    /// Reconciles by Id. Items without an Id are inserted, items with an Id are updated, and stored
    /// rows whose Id is not among the submitted Ids are deleted. Example: stored {A, B, C} and
    /// submitted {A, new} gives delete B and C, add new, update A.
    /// </summary>
    private async Task SyncEggGraderLayingHouses(EggGrader eggGrader, List<EggGraderLayingHouse> eggGraderLayingHouses)
    {
        // Two submitted entries sharing a LocationId reject the whole save before anything in this
        // collection is written.
        if (eggGraderLayingHouses
            .GroupBy(ps => ps.LocationId)
            .Any(g => g.Count() > 1))
        {
            throw new InvalidOperationException("Cannot have duplicate LocationId values for the same EggGrader.");
        }
        
        var existingItems = await _eggGraderLayingHouseRepository.GetByAsync(x => x.EggGraderId, eggGrader.Id!.Value);
        
        var recordsToAdd = eggGraderLayingHouses
            .Where(ps => !ps.Id.HasValue)
            .ToList();
        
        var recordsToUpdate = eggGraderLayingHouses
            .Where(ps => ps.Id.HasValue)
            .ToList();
        
        var recordsToDelete = existingItems
            .ExceptBy(recordsToUpdate.Select(ps => ps.Id), cps => cps.Id)
            .ToList();
        
        // Deletes run before adds, so within the transaction a removed row and a newly added row
        // for the same location never exist together.
        foreach (var recordToDelete in recordsToDelete)
        {
            await _eggGraderLayingHouseRepository.DeleteAsync(recordToDelete);
        }
        
        foreach (var recordToAdd in recordsToAdd)
        {
            // Sets the parent key here because a new grader's Id is known only after its own save.
            recordToAdd.EggGraderId = eggGrader.Id;
            await SaveEggGraderLayingHouseAsync(recordToAdd);
        }
        
        foreach (var recordToUpdate in recordsToUpdate)
        {
            recordToUpdate.EggGraderId = eggGrader.Id;
            await SaveEggGraderLayingHouseAsync(recordToUpdate);
        }
    }
    
    private async Task SaveEggGraderLayingHouseAsync(EggGraderLayingHouse eggGraderLayingHouse)
    {
        // Clears the navigations so only the foreign keys LocationId and EggGraderId are stored.
        eggGraderLayingHouse.Location = null;
        eggGraderLayingHouse.EggGrader = null;
        
        if (eggGraderLayingHouse.Id is null)
        {
            await _eggGraderLayingHouseRepository.AddAsync(eggGraderLayingHouse);
        }
        else
        {
            await _eggGraderLayingHouseRepository.UpdateAsync(eggGraderLayingHouse);
        }
    }
    
    /// <summary>
    /// Uses the same add, update and delete-by-missing-Id reconciliation as the laying houses.
    /// There is no duplicate check, so several equipment rows may share any value.
    /// </summary>
    private async Task SyncEggGraderEquipments(EggGrader eggGrader, List<EggGraderEquipment> eggGraderEquipments)
    {
        var existingItems = await _eggGraderEquipmentRepository.GetByAsync(x => x.EggGraderId, eggGrader.Id!.Value);
        
        var recordsToAdd = eggGraderEquipments
            .Where(ps => !ps.Id.HasValue)
            .ToList();
        
        var recordsToUpdate = eggGraderEquipments
            .Where(ps => ps.Id.HasValue)
            .ToList();
        
        var recordsToDelete = existingItems
            .ExceptBy(recordsToUpdate.Select(ps => ps.Id), cps => cps.Id)
            .ToList();
        
        foreach (var recordToDelete in recordsToDelete)
        {
            await _eggGraderEquipmentRepository.DeleteAsync(recordToDelete);
        }
        
        foreach (var recordToAdd in recordsToAdd)
        {
            recordToAdd.EggGraderId = eggGrader.Id;
            await SaveEggGraderEquipmentAsync(recordToAdd);
        }
        
        foreach (var recordToUpdate in recordsToUpdate)
        {
            recordToUpdate.EggGraderId = eggGrader.Id;
            await SaveEggGraderEquipmentAsync(recordToUpdate);
        }
    }
    
    /// <summary>
    /// Consumables are taken off the equipment before it is saved and synced afterwards, because a
    /// new equipment needs its Id before its consumables can reference it. A null list deletes all
    /// stored consumables of that equipment.
    /// </summary>
    private async Task SaveEggGraderEquipmentAsync(EggGraderEquipment eggGraderEquipment)
    {
        eggGraderEquipment.EggGrader = null;
        
        var eggGraderEquipmentConsumables = eggGraderEquipment.EggGraderEquipmentConsumables ?? [];
        eggGraderEquipment.EggGraderEquipmentConsumables = null;
        
        if (eggGraderEquipment.Id is null)
        {
            await _eggGraderEquipmentRepository.AddAsync(eggGraderEquipment);
        }
        else
        {
            await _eggGraderEquipmentRepository.UpdateAsync(eggGraderEquipment);
        }
        
        await SyncEggGraderEquipmentConsumables(eggGraderEquipment, eggGraderEquipmentConsumables);
    }
    
    private async Task SyncEggGraderEquipmentConsumables(EggGraderEquipment eggGraderEquipment, List<EggGraderEquipmentConsumable> eggGraderEquipmentConsumables)
    {
        // Stored consumables are looked up by the equipment's Id, so each equipment's consumables
        // are reconciled independently of the others.
        var existingItems = await _eggGraderEquipmentConsumableRepository.GetByAsync(x => x.EggGraderEquipmentId, eggGraderEquipment.Id!.Value);
        
        var recordsToAdd = eggGraderEquipmentConsumables
            .Where(ps => !ps.Id.HasValue)
            .ToList();
        
        var recordsToUpdate = eggGraderEquipmentConsumables
            .Where(ps => ps.Id.HasValue)
            .ToList();
        
        var recordsToDelete = existingItems
            .ExceptBy(recordsToUpdate.Select(ps => ps.Id), cps => cps.Id)
            .ToList();
        
        foreach (var recordToDelete in recordsToDelete)
        {
            await _eggGraderEquipmentConsumableRepository.DeleteAsync(recordToDelete);
        }
        
        foreach (var recordToAdd in recordsToAdd)
        {
            // Links each new consumable to the equipment that was just saved.
            recordToAdd.EggGraderEquipmentId = eggGraderEquipment.Id;
            await SaveEggGraderEquipmentConsumableAsync(recordToAdd);
        }
        
        foreach (var recordToUpdate in recordsToUpdate)
        {
            recordToUpdate.EggGraderEquipmentId = eggGraderEquipment.Id;
            await SaveEggGraderEquipmentConsumableAsync(recordToUpdate);
        }
    }
    
    private async Task SaveEggGraderEquipmentConsumableAsync(EggGraderEquipmentConsumable eggGraderEquipmentConsumable)
    {
        eggGraderEquipmentConsumable.EggGraderEquipment = null;
        
        // Product and UOM references are reduced to their keys, in the same way as the grader's
        // own references.
        if (eggGraderEquipmentConsumable.Product != null)
        {
            eggGraderEquipmentConsumable.ProductId = eggGraderEquipmentConsumable.Product.Id;
            eggGraderEquipmentConsumable.Product = null;
        }
        
        if (eggGraderEquipmentConsumable.UOM != null)
        {
            eggGraderEquipmentConsumable.UOMId = eggGraderEquipmentConsumable.UOM.Id;
            eggGraderEquipmentConsumable.UOM = null;
        }
        
        if (eggGraderEquipmentConsumable.Id is null)
        {
            await _eggGraderEquipmentConsumableRepository.AddAsync(eggGraderEquipmentConsumable);
        }
        else
        {
            await _eggGraderEquipmentConsumableRepository.UpdateAsync(eggGraderEquipmentConsumable);
        }
    }
    
    /// <summary>
    /// Uses the same reconciliation as the other child collections, keyed on the grader. The check
    /// below reads ProductId as submitted; the copy from the Product reference into ProductId
    /// happens later, in SaveEggGraderProductMappingAsync.
    /// </summary>
    private async Task SyncEggGraderProductMappings(EggGrader eggGrader, List<EggGraderProductMapping> eggGraderProductMappings)
    {
        if (eggGraderProductMappings
            .GroupBy(ps => ps.ProductId)
            .Any(g => g.Count() > 1))
        {
            throw new InvalidOperationException("Cannot have duplicate ProductId values for the same EggGrader.");
        }
        
        var existingItems = await _eggGraderProductMappingRepository.GetByAsync(x => x.EggGraderId, eggGrader.Id!.Value);
        
        var recordsToAdd = eggGraderProductMappings
            .Where(ps => !ps.Id.HasValue)
            .ToList();
        
        var recordsToUpdate = eggGraderProductMappings
            .Where(ps => ps.Id.HasValue)
            .ToList();
        
        var recordsToDelete = existingItems
            .ExceptBy(recordsToUpdate.Select(ps => ps.Id), cps => cps.Id)
            .ToList();
        
        foreach (var recordToDelete in recordsToDelete)
        {
            await _eggGraderProductMappingRepository.DeleteAsync(recordToDelete);
        }
        
        foreach (var recordToAdd in recordsToAdd)
        {
            recordToAdd.EggGraderId = eggGrader.Id;
            await SaveEggGraderProductMappingAsync(recordToAdd);
        }
        
        foreach (var recordToUpdate in recordsToUpdate)
        {
            recordToUpdate.EggGraderId = eggGrader.Id;
            await SaveEggGraderProductMappingAsync(recordToUpdate);
        }
    }
    
    private async Task SaveEggGraderProductMappingAsync(EggGraderProductMapping eggGraderProductMapping)
    {
        eggGraderProductMapping.EggGrader = null;
        
        // Both the egg grader product and the product are stored only by key.
        if (eggGraderProductMapping.EggGraderProduct != null)
        {
            eggGraderProductMapping.EggGraderProductId = eggGraderProductMapping.EggGraderProduct.Id;
            eggGraderProductMapping.EggGraderProduct = null;
        }
        
        if (eggGraderProductMapping.Product != null)
        {
            eggGraderProductMapping.ProductId = eggGraderProductMapping.Product.Id;
            eggGraderProductMapping.Product = null;
        }
        
        if (eggGraderProductMapping.Id is null)
        {
            await _eggGraderProductMappingRepository.AddAsync(eggGraderProductMapping);
        }
        else
        {
            await _eggGraderProductMappingRepository.UpdateAsync(eggGraderProductMapping);
        }
    }

    /// <summary>
    /// Empties the track's virtual location of the referenced product by moving every level with
    /// available stock to the breakage/loss location. It then moves one unit of the given stock
    /// reference into that track location. All documents are written in one transaction.
    /// </summary>
    public async Task LoadConsumableAsync(Guid eggGraderId, Guid eggGraderEquipmentId,
        StockLevelReference stockLevelReference)
    {
        // The gate is taken before the transaction starts and is released in the outer finally,
        // even when validation or a document save throws.
        await _saveGate.WaitAsync();
        
        try
        {
            // Opens a transaction only if none is active. Inside a caller's transaction this is
            // null, so commit and rollback are left to the caller; using on a null value disposes
            // nothing.
            using var transaction = _dbContext.Database.CurrentTransaction is null
                ? await _dbContext.Database.BeginTransactionAsync()
                : null;
            
            try
            {
                //validate EggGrader
                var eggGrader = await _eggGraderRepository.FindByIdAsync(eggGraderId, EggGraderUtil.ProductionRunIncludes);
                if (eggGrader is null)
                {
                    throw new Exception("Classificador não encontrada");
                }
                
                // The equipment must belong to this grader; an Id from another grader is reported
                // as not found.
                var eggGraderEquipment = eggGrader.EggGraderEquipments?.FirstOrDefault(x => x.Id == eggGraderEquipmentId);
                if (eggGraderEquipment is null)
                {
                    throw new Exception("Equipamento não encontrada");
                }

                var locations = await _locationService.GetVirtualForEggGraderAsync(eggGraderId);

                // The target location is the grader's virtual location whose track number equals
                // the equipment's EggGraderTrack. Without one, the load is refused.
                var trackLocation = locations.FirstOrDefault(x => x.EggGraderTrackNum == eggGraderEquipment.EggGraderTrack);
                if (trackLocation is null)
                {
                    throw new Exception("Local virtual não encontrado");;
                }
                
                //validate terminal
                var terminal = await _terminalHelperService.GetMainProductionTerminalAsync(eggGraderId);
                // The main production terminal must have a series, because every stock document
                // below is created under it.
                var terminalSeries = terminal.Series ?? throw new Exception("Série do terminal não encontrada");
                
                // Restricts the stock query to the loaded product at the single track location,
                // with virtual locations included.
                var filter = new InventoryFilter
                {
                    ProductIds = [stockLevelReference.ProductId],
                    LocationIds = [trackLocation.Id!.Value],
                    IncludeVirtual = true,
                };
                var inventoryRecords = await _inventoryService.GetStockLevelsAsync(filter, true, true);
                // Only levels with Available above zero are cleared; zero or negative levels are
                // left where they are.
                var inventoryLevels = inventoryRecords.Where(x => x.Available > 0);

                foreach (var inventoryLevel in inventoryLevels)
                {
                    // Each level moves its full Quantity from the track location to
                    // Location.BreakageLossId, using a reference built from that level.
                    var moveMSDoc = await _stockMovementHelperService.CreateMSDocumentAsync(
                        terminalSeries,
                        StockLevelReference.FromStockLevel(inventoryLevel),
                        inventoryLevel.Quantity, 
                        Location.BreakageLossId,
                        true);
            
                    await _documentService.SaveDocumentAsync(moveMSDoc);
                } 
                
                // Loads one unit of the requested stock reference into the track location. This is
                // created after the clearing documents, so the new unit is not swept by them.
                var loadMSDoc = await _stockMovementHelperService.CreateMSDocumentAsync(
                    terminalSeries,
                    stockLevelReference,
                    1, 
                    trackLocation.Id!.Value,
                    false);
            
                await _documentService.SaveDocumentAsync(loadMSDoc);
            
                // Commits only the transaction this method opened.
                if (transaction is not null)
                {
                    await transaction.CommitAsync();
                }
            }
            catch
            {
                if (transaction is not null)
                {
                    await transaction.RollbackAsync();
                }
                throw;
            }
        }
        finally
        {
            // Released in finally so that a failed load cannot leave the shared gate held and
            // block every later caller.
            _saveGate.Release();
        }
    }
}
