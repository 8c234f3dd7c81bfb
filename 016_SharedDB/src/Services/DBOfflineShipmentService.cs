/*
 * Saves offline shipments together with their lines and each line's allocations, and updates the
 * status of the origin orders those lines point to. A save checks the shipment, copies ids from
 * attached related objects into their key fields, and fills derived line data such as the main
 * unit quantity. For a new shipment it then assigns the next number and a barcode. Next it writes
 * the header, syncs lines and allocations against what is stored, and checks origin orders, all
 * inside one transaction. Numbering is guarded by a process-wide lock, so new shipments are
 * numbered and stored one after another.
 */
using Data.Entities.Enums;
using Microsoft.EntityFrameworkCore.Storage;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Validators;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBOfflineShipmentService : DBBaseEntityService<OfflineShipment, OfflineShipmentFilter>,
    IOfflineShipmentService
{
    private readonly IDocumentService _documentService;
    private readonly IOfflineShipmentLineAllocationRepository _offlineShipmentLineAllocationRepository;
    private readonly IOfflineShipmentLineRepository _offlineShipmentLineRepository;
    private readonly IOfflineShipmentRepository _offlineShipmentRepository;
    /// <summary>
    /// Created once per service instance and used by every save before anything is written.
    /// </summary>
    private readonly OfflineShipmentValidator _offlineShipmentValidator = new();
    private readonly IProductRepository _productRepository;
    private readonly IUOMRepository _uomRepository;
    /// <summary>
    /// Static, so one lock with a single slot is shared by every instance of this service in the
    /// process. It is taken only for shipments that have no Id yet.
    /// </summary>
    private static readonly SemaphoreSlim _numberLock = new(1, 1);

    public DBOfflineShipmentService(
        AppDbContext dbContext,
        IDocumentService documentService,
        IOfflineShipmentRepository offlineShipmentRepository,
        IOfflineShipmentLineRepository offlineShipmentLineRepository,
        IOfflineShipmentLineAllocationRepository offlineShipmentLineAllocationRepository,
        IProductRepository productRepository,
        IUOMRepository uomRepository,
        IEntityEventStore entityEventStore
    ) : base(dbContext, offlineShipmentRepository, entityEventStore)
    {
        _documentService = documentService;
        _offlineShipmentRepository = offlineShipmentRepository;
        _offlineShipmentLineRepository = offlineShipmentLineRepository;
        _offlineShipmentLineAllocationRepository = offlineShipmentLineAllocationRepository;
        _productRepository = productRepository;
        _uomRepository = uomRepository;
    }

    /// <summary>
    /// Passes the filter straight to the repository; a null filter and includeDeleted false are
    /// left for the repository to handle.
    /// </summary>
    public async Task<int> GetCountAsync(OfflineShipmentFilter filter = null,
        bool includeDeleted = false)
    {
        return await _offlineShipmentRepository.GetCountAsync(filter, includeDeleted);
    }

    /// <summary>
    /// Looks a shipment up by the barcode assigned in FillBarcode.
    /// </summary>
    public async Task<OfflineShipment> FindByBarcodeAsync(string barcode, string[] includes = null)
    {
        return await _offlineShipmentRepository.FindByAsync(d => d.Barcode, barcode, includes);
    }

    /// <summary>
    /// The save itself decides insert or update from whether the shipment has an Id, not from which
    /// of these two methods was called. It has already raised a Document event, and this method
    /// raises a second event typed to OfflineShipment.
    /// </summary>
    public override async Task<Guid> AddAsync(OfflineShipment offlineShipment)
    {
        var result = await _saveAsync(offlineShipment);
        await _entityEventStore.Raise(new EntityCreatedEvent<OfflineShipment, Guid>(result));
        return result;
    }

    /// <summary>
    /// Same path as AddAsync; a shipment without an Id passed here is still inserted and numbered.
    /// </summary>
    public override async Task<Guid> UpdateAsync(OfflineShipment offlineShipment)
    {
        var result = await _saveAsync(offlineShipment);
        await _entityEventStore.Raise(new EntityUpdatedEvent<OfflineShipment, Guid>(result));
        return result;
    }

    public async Task<Guid> _saveAsync(OfflineShipment offlineShipment)
    {
        // Validation runs first, so an invalid shipment throws before any transaction or lock is
        // taken.
        await AssertOfflineShipmentIsValid(offlineShipment);

        // A missing line list becomes empty, so SyncOfflineShipmentLines will delete every line
        // already stored for this shipment.
        offlineShipment.OfflineShipmentLines ??= [];

        // Customer and origin location fill their ids only when these are empty. Delivery address
        // and carrier always overwrite their ids from the attached object. These copies must run
        // before _SaveDocumentAsync clears the navigation properties.
        if (!offlineShipment.CustomerId.HasValue && offlineShipment.Customer != null)
            offlineShipment.CustomerId = offlineShipment.Customer.Id;

        if (offlineShipment.DeliveryCustomerAddress != null)
            offlineShipment.DeliveryCustomerAddressId = offlineShipment.DeliveryCustomerAddress.Id;

        if (!offlineShipment.OriginLocationId.HasValue && offlineShipment.OriginLocation != null)
            offlineShipment.OriginLocationId = offlineShipment.OriginLocation.Id;

        if (offlineShipment.Carrier != null)
            offlineShipment.CarrierId = offlineShipment.Carrier.Id;

        // A transaction is opened only when none is active. If the caller already has one, commit
        // and rollback are left to the caller and transaction stays null.
        using var transaction = _dbContext.Database.CurrentTransaction == null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;

        // New shipments are numbered and stored one at a time, so two saves never read the same
        // maximum.
        var holdsNumberLock = !offlineShipment.Id.HasValue;
        if (holdsNumberLock)
            await _numberLock.WaitAsync();

        try
        {
            // Runs inside the transaction and, for new shipments, under the lock, so a missing
            // product or unit throws and rolls back before anything is stored.
            await FillRedundantFields(offlineShipment);

            if (!offlineShipment.Id.HasValue)
            {
                // Number comes before barcode because the barcode is built from the number.
                await FillNumber(offlineShipment);
                await FillBarcode(offlineShipment);
            }

            // Captured before saving, because the repository assigns an Id on insert and the
            // new-or-existing state would then be lost.
            var isNew = !offlineShipment.Id.HasValue;
            offlineShipment = await _SaveDocumentAsync(offlineShipment);

            // Set by the repository on insert, or already present on update.
            var documentId = offlineShipment.Id.Value;

            // Runs before commit, so origin order status changes are committed or rolled back
            // together with the shipment.
            await CheckOriginDocumentStatus(documentId);

            if (transaction != null)
                await transaction.CommitAsync();

            // The lock is released right after commit, so the next new shipment reads a maximum
            // that already includes this number. Clearing the flag stops finally from releasing it
            // a second time.
            if (holdsNumberLock)
            {
                _numberLock.Release();
                holdsNumberLock = false;
            }

            if (isNew)
                await _entityEventStore.Raise(new EntityCreatedEvent<Document, Guid>(documentId));
            else
                await _entityEventStore.Raise(new EntityUpdatedEvent<Document, Guid>(documentId));

            return documentId;
        }
        catch
        {
            // Only a transaction opened here is rolled back; the exception is rethrown unchanged.
            if (transaction != null)
                await transaction.RollbackAsync();
            throw;
        }
        finally
        {
            // Reached when an exception is thrown before the release above, so the lock is not
            // left held.
            if (holdsNumberLock)
                _numberLock.Release();
        }
    }

    private async Task AssertOfflineShipmentIsValid(OfflineShipment offlineShipment)
    {
        var validationResult = _offlineShipmentValidator.Validate(offlineShipment);
        if (!validationResult.IsValid) throw new Exception($"Expedição Offline inválida: {validationResult.Reason}");
    }

    /// <summary>
    /// Navigation properties are cleared so the repository writes only key fields. Lines are
    /// detached and saved separately through SyncOfflineShipmentLines once the header has an Id.
    /// </summary>
    private async Task<OfflineShipment> _SaveDocumentAsync(OfflineShipment offlineShipment)
    {
        offlineShipment.Customer = null;
        offlineShipment.DeliveryCustomerAddress = null;
        offlineShipment.OriginLocation = null;
        offlineShipment.Carrier = null;
        // The status row loaded with the shipment is never written; its code is what is stored.
        offlineShipment.OfflineShipmentStatus = null;

        var offlineShipmentLines = offlineShipment.OfflineShipmentLines?.ToList() ?? [];
        offlineShipment.OfflineShipmentLines = null;

        if (!offlineShipment.Id.HasValue)
        {
            offlineShipment = await _offlineShipmentRepository.AddAsync(offlineShipment);
        }
        else
        {
            // An update of an Id that is not stored throws instead of inserting a new row.
            var documentWasNotFound = await FindByIdAsync(offlineShipment.Id.Value) == null;
            if (documentWasNotFound) throw new InvalidOperationException("Document not found.");

            offlineShipment = await _offlineShipmentRepository.UpdateAsync(offlineShipment);
        }

        await SyncOfflineShipmentLines(offlineShipment,
            offlineShipmentLines);

        return offlineShipment;
    }


    /// <summary>
    /// Reloads the saved shipment with lines and allocations and gathers the distinct origin
    /// document ids from its lines. An order is set to "finished" only when all of these hold: the
    /// document exists, its type is DocumentType.ECId, its fulfilment state is Completed, and its
    /// status is DocumentStatus.ConfirmedId.
    /// </summary>
    protected async Task CheckOriginDocumentStatus(Guid offlineShipmentId)
    {
        var offlineShipment = await FindByIdAsync(offlineShipmentId, [
            nameof(OfflineShipment.OfflineShipmentLines),
            $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}"
        ]);
        if (offlineShipment == null) return;

        var offlineShipmentLines = offlineShipment.OfflineShipmentLines ?? [];
        var originDocumentIds = offlineShipmentLines
            .Where(sl => sl.OriginDocumentId.HasValue)
            .Select(x => x.OriginDocumentId!.Value)
            .Distinct()
            .ToList();
        if (originDocumentIds.Count == 0) return;

        // Fulfilment states for all origin documents are fetched in one call before the loop.
        var fulfillmentStates = await _documentService.GetFulfilmentStatesAsync(originDocumentIds);
        foreach (var originDocumentId in originDocumentIds)
        {
            var document = await _documentService.FindByIdAsync(originDocumentId);
            if (document == null) continue;

            var isAnOrder = document.DocumentTypeId == DocumentType.ECId;
            if (!isAnOrder) continue;

            // A document with no entry in the returned states counts as FulfillmentState.NiD, so
            // it is never finished.
            var documentFulfillmentState = fulfillmentStates.TryGetValue(originDocumentId, out var fulfilmentState)
                ? fulfilmentState
                : FulfillmentState.NiD;
            var orderFullfilled = documentFulfillmentState == FulfillmentState.Completed;

            if (!orderFullfilled) continue;

            var orderFinished = document.DocumentStatusId == DocumentStatus.ConfirmedId;
            if (!orderFinished) continue;

            await _documentService.SetDocumentStatusAsync(originDocumentId, "finished");
        }
    }

    /// <summary>
    /// Reads the stored maximum and adds one, so a max of 41 gives 42. This is only reliable while
    /// _numberLock is held, which _saveAsync ensures for new shipments.
    /// </summary>
    private async Task<int> GetNextNumber()
    {
        var max = await _offlineShipmentRepository.GetMaxNumberAsync();
        return max + 1;
    }

    /// <summary>
    /// For each line and each of its allocations, copies ids from attached product and unit objects
    /// when the id is empty and then clears those objects. It looks up the product, the product's
    /// unit and the chosen unit, and sets MainUOMId to the product's unit. A null ProductId or
    /// UOMId makes .Value throw, and a lookup that finds nothing throws, so the whole save stops.
    /// </summary>
    private async Task FillRedundantFields(OfflineShipment offlineShipment)
    {
        var shipmentLines = offlineShipment.OfflineShipmentLines ?? [];

        foreach (var offlineShipmentLine in shipmentLines)
        {
            if (offlineShipmentLine.Product != null && !offlineShipmentLine.ProductId.HasValue)
            {
                offlineShipmentLine.ProductId = offlineShipmentLine.Product.Id;
            }

            offlineShipmentLine.Product = null;

            if (offlineShipmentLine.UOM != null && !offlineShipmentLine.UOMId.HasValue)
            {
                offlineShipmentLine.UOMId = offlineShipmentLine.UOM.Id;
            }

            offlineShipmentLine.UOM = null;

            var product = await _productRepository.FindByIdAsync(offlineShipmentLine.ProductId!.Value);
            if (product == null) throw new Exception("Produto não econtrado (FillRedundantFields)");

            var productUom = await _uomRepository.FindByIdAsync(product.UOMId!.Value);
            if (productUom == null) throw new Exception("Unidade de produto não econtrada (FillRedundantFields)");

            offlineShipmentLine.MainUOMId = productUom.Id;
            // Multiplies before dividing: Quantity 3, numerator 12, denominator 1 gives
            // MainUOMQuantity 36.
            offlineShipmentLine.MainUOMQuantity = offlineShipmentLine.Quantity *
                                                  offlineShipmentLine.UOMToMainNumerator /
                                                  offlineShipmentLine.UOMToMainDenominator;

            var uom = await _uomRepository.FindByIdAsync(offlineShipmentLine.UOMId!.Value);
            if (uom == null) throw new Exception("Unidade não econtrada (FillRedundantFields)");


            var allocations = offlineShipmentLine.OfflineShipmentLineAllocations ?? [];
            foreach (var offlineShipmentLineAllocation in allocations)
            {
                if (offlineShipmentLineAllocation.Product != null && !offlineShipmentLineAllocation.ProductId.HasValue)
                {
                    offlineShipmentLineAllocation.ProductId = offlineShipmentLineAllocation.Product.Id;
                }

                offlineShipmentLineAllocation.Product = null;

                if (offlineShipmentLineAllocation.UOM != null && !offlineShipmentLineAllocation.UOMId.HasValue)
                {
                    offlineShipmentLineAllocation.UOMId = offlineShipmentLineAllocation.UOM.Id;
                }

                offlineShipmentLineAllocation.UOM = null;
                
                var productAllocation = await _productRepository.FindByIdAsync(offlineShipmentLineAllocation.ProductId!.Value);
                if (productAllocation == null) throw new Exception("Produto não econtrado (FillRedundantFields)");

                var productAllocationUom = await _uomRepository.FindByIdAsync(productAllocation.UOMId!.Value);
                if (productAllocationUom == null)
                    throw new Exception("Unidade de produto não econtrada (FillRedundantFields)");

                var uomAllocation = await _uomRepository.FindByIdAsync(offlineShipmentLineAllocation.UOMId!.Value);
                if (uomAllocation == null) throw new Exception("Unidade não econtrada (FillRedundantFields)");
                
                // Unit name and abbreviation are copied onto each allocation here, but not onto
                // lines.
                offlineShipmentLineAllocation.UOMName = uomAllocation.Name;
                offlineShipmentLineAllocation.UOMAbbreviation = uomAllocation.Abbreviation;
                offlineShipmentLineAllocation.MainUOMId = productAllocationUom.Id;
                offlineShipmentLineAllocation.MainUOMQuantity =
                    offlineShipmentLineAllocation.Quantity * offlineShipmentLineAllocation.UOMToMainNumerator /
                    offlineShipmentLineAllocation.UOMToMainDenominator;
            }
        }
    }

    private async Task FillNumber(OfflineShipment offlineShipment)
    {
        offlineShipment.Number = await GetNextNumber();
        await Task.CompletedTask;
    }

    /// <summary>
    /// D6 pads to at least six digits: Number 42 gives "OE000042", and 1234567 gives "OE1234567".
    /// </summary>
    private async Task FillBarcode(OfflineShipment offlineShipment)
    {
        offlineShipment.Barcode = "OE" + offlineShipment.Number.ToString("D6");
        await Task.CompletedTask;
    }

    /// <summary>
    /// Incoming lines without an Id are added and lines with an Id are updated. Stored lines whose
    /// Id is not among the incoming ones are deleted. For example, stored A, B and C with incoming
    /// A and a new line deletes B and C, adds the new line, and updates A. Deletes run first, then
    /// adds, then updates.
    /// </summary>
    private async Task SyncOfflineShipmentLines(OfflineShipment offlineShipment,
        List<OfflineShipmentLine> offlineShipmentLines)
    {
        var currentOfflineShipmentLines =
            await _offlineShipmentLineRepository.GetByAsync(osl => osl.OfflineShipmentId,
                offlineShipment.Id!.Value);

        var recordsToAdd = offlineShipmentLines
            .Where(ps => !ps.Id.HasValue)
            .ToList();

        var recordsToUpdate = offlineShipmentLines
            .Where(ps => ps.Id.HasValue)
            .ToList();

        var recordsToDelete = currentOfflineShipmentLines
            .ExceptBy(recordsToUpdate.Select(ps => ps.Id), cps => cps.Id)
            .ToList();

        foreach (var recordToDelete in recordsToDelete)
        {
            await _offlineShipmentLineRepository.DeleteAsync(recordToDelete);
        }

        foreach (var recordToAdd in recordsToAdd)
        {
            // The parent id is set on every line, so lines carried over from another shipment are
            // moved to this one.
            recordToAdd.OfflineShipmentId = offlineShipment.Id;
            await SaveOfflineShipmentLineAsync(recordToAdd);
        }

        foreach (var recordToUpdate in recordsToUpdate)
        {
            recordToUpdate.OfflineShipmentId = offlineShipment.Id;
            await SaveOfflineShipmentLineAsync(recordToUpdate);
        }
    }

    /// <summary>
    /// Copies attached product and unit ids into key fields and detaches allocations, so they are
    /// saved after the line has an Id. Existing lines go through AddOrUpdateAsync rather than a
    /// plain update.
    /// </summary>
    private async Task<OfflineShipmentLine> SaveOfflineShipmentLineAsync(OfflineShipmentLine offlineShipmentLine)
    {
        if (offlineShipmentLine.Product != null)
        {
            offlineShipmentLine.ProductId = offlineShipmentLine.Product.Id;
            offlineShipmentLine.Product = null;
        }

        if (offlineShipmentLine.UOM != null)
        {
            offlineShipmentLine.UOMId = offlineShipmentLine.UOM.Id;
            offlineShipmentLine.UOM = null;
        }

        var offlineShipmentLineAllocations = offlineShipmentLine.OfflineShipmentLineAllocations ?? [];
        offlineShipmentLine.OfflineShipmentLineAllocations = null;

        if (!offlineShipmentLine.Id.HasValue)
        {
            offlineShipmentLine = await _offlineShipmentLineRepository.AddAsync(offlineShipmentLine);
        }
        else
        {
            offlineShipmentLine = await _offlineShipmentLineRepository.AddOrUpdateAsync(offlineShipmentLine);
        }

        await SyncOfflineShipmentLineAllocations(offlineShipmentLine, offlineShipmentLineAllocations);

        return offlineShipmentLine;
    }

    /// <summary>
    /// Same add, update and delete rule as SyncOfflineShipmentLines, applied to one line's
    /// allocations. An empty list deletes all stored allocations of that line.
    /// </summary>
    private async Task SyncOfflineShipmentLineAllocations(OfflineShipmentLine offlineShipmentLine,
        List<OfflineShipmentLineAllocation> offlineShipmentLineAllocations)
    {
        var currentOfflineShipmentLineAllocations =
            await _offlineShipmentLineAllocationRepository.GetByAsync(dla => dla.OfflineShipmentLineId,
                offlineShipmentLine.Id!.Value);

        var itemsToAdd = offlineShipmentLineAllocations
            .Where(b => !b.Id.HasValue)
            .ToList();

        var itemsToUpdate = offlineShipmentLineAllocations
            .Where(b => b.Id.HasValue)
            .ToList();

        var recordsToDelete = currentOfflineShipmentLineAllocations
            .ExceptBy(itemsToUpdate.Select(b => b.Id), cb => cb.Id)
            .ToList();

        foreach (var itemToDelete in recordsToDelete)
        {
            await _offlineShipmentLineAllocationRepository.DeleteAsync(itemToDelete);
        }

        foreach (var itemToAdd in itemsToAdd)
        {
            itemToAdd.OfflineShipmentLineId = offlineShipmentLine.Id!;
            await SaveOfflineShipmentLineAllocationAsync(itemToAdd);
        }

        foreach (var itemToUpdate in itemsToUpdate)
        {
            itemToUpdate.OfflineShipmentLineId = offlineShipmentLine.Id!;
            await SaveOfflineShipmentLineAllocationAsync(itemToUpdate);
        }
    }

    /// <summary>
    /// Clears the parent line and any attached unit, product and packaging so only key fields are
    /// written. Allocations with an Id go through AddOrUpdateAsync.
    /// </summary>
    private async Task<OfflineShipmentLineAllocation> SaveOfflineShipmentLineAllocationAsync(
        OfflineShipmentLineAllocation offlineShipmentLineAllocation)
    {
        offlineShipmentLineAllocation.OfflineShipmentLine = null;

        if (offlineShipmentLineAllocation.UOM != null)
        {
            offlineShipmentLineAllocation.UOMId = offlineShipmentLineAllocation.UOM.Id;
            offlineShipmentLineAllocation.UOM = null;
        }

        if (offlineShipmentLineAllocation.Product != null)
        {
            offlineShipmentLineAllocation.ProductId = offlineShipmentLineAllocation.Product.Id;
            offlineShipmentLineAllocation.Product = null;
        }

        if (offlineShipmentLineAllocation.ProductPackaging != null)
        {
            offlineShipmentLineAllocation.ProductPackagingId = offlineShipmentLineAllocation.ProductPackaging.Id;
            offlineShipmentLineAllocation.ProductPackaging = null;
        }

        if (!offlineShipmentLineAllocation.Id.HasValue)
        {
            offlineShipmentLineAllocation = await _offlineShipmentLineAllocationRepository.AddAsync(
                offlineShipmentLineAllocation);
        }
        else
        {
            offlineShipmentLineAllocation = await _offlineShipmentLineAllocationRepository.AddOrUpdateAsync(
                offlineShipmentLineAllocation);
        }

        return offlineShipmentLineAllocation;
    }
}
