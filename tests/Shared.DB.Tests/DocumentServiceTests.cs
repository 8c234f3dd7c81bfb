/*
 * Runs the database document service over a fresh migrated SQLite file. It covers numbering per
 * type and series, next and previous navigation, stock moves driven by status, line deletion,
 * stock history, lot and handling-unit reuse, and outstanding order demand. The constructor seeds
 * the reference rows for every test, and each step then works in its own context from the test
 * database, so reads see saved rows rather than tracked entities. NewService wires the service
 * with real repositories over one context, and StockAsync reads the product's current stock at
 * origin and destination.
 */
using Microsoft.Extensions.Logging.Abstractions;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Data.DbContexts;
using Shared.DB.Repositories;
using Shared.DB.Services;

namespace Shared.DB.Tests;

/// <summary>
/// A transfer document type whose draft status moves nothing and whose finished status moves stock
/// out of the origin and into the destination, with one product counted in units.
/// </summary>
public class DocumentServiceTests : IDisposable
{
    /// <summary>
    /// Each test gets its own class instance, so each gets a fresh migrated file, which Dispose
    /// deletes again.
    /// </summary>
    private readonly TestDatabase _db = new();
    private readonly DocumentType _type = new() { Code = "TT", Description = "Transfer" };
    private readonly Series _series = new() { Code = "S1", Name = "Series", IsActive = true };
    private readonly DocumentStatus _draft = new() { Code = "t_draft", Description = "Draft" };
    private readonly DocumentStatus _finished = new() { Code = "t_finished", Description = "Finished" };
    private readonly Location _origin;
    private readonly Location _destination;
    private readonly Product _product;

    public DocumentServiceTests()
    {
        var locationType = new LocationType { Code = "wh", Name = "Warehouse", HasStock = true };
        // The chained assignment gives the location type a new id and uses that same value as both
        // locations' TypeId.
        _origin = new Location { Code = "A", Name = "A", TypeId = locationType.Id = Guid.NewGuid(), IsActive = true };
        _destination = new Location { Code = "B", Name = "B", TypeId = locationType.Id, IsActive = true };
        _product = new Product { Name = "Eggs", Reference = "E1", AltReference = "", Barcode = "", GTIN = "", UOMId = UOM.BaseUnitId, ProductTypeId = ProductType.PackagedEggId, StockTrackingTypeId = StockTrackingType.LotId, IsActive = true };
        // Ids are set before seeding because the status mappings below refer to them.
        _type.Id = Guid.NewGuid();
        _draft.Id = Guid.NewGuid();
        _finished.Id = Guid.NewGuid();

        // Draft is the initial, editable status with no stock flags; finished is final and moves
        // stock out of the origin and into the destination, so a save in it books both sides of
        // every allocation.
        _db.Seed(locationType, _type, _series, _draft, _finished, _origin, _destination, _product,
            new DocumentTypeDocumentStatusMapping { DocumentTypeId = _type.Id, DocumentStatusId = _draft.Id, IsInitial = true, AllowEdit = true },
            new DocumentTypeDocumentStatusMapping { DocumentTypeId = _type.Id, DocumentStatusId = _finished.Id, IsFinal = true, MovesStockOut = true, MovesStockIn = true, SortOrder = 1 });
    }

    public void Dispose() => _db.Dispose();

    /// <summary>
    /// Every repository and inner service shares the one context, and the lot, counter and
    /// handling-unit services share the test database's event store with the document service.
    /// </summary>
    private static DBDocumentService NewService(AppDbContext context, TestDatabase db) => new(
        context, new DBDocumentRepository(context), new DBDocumentLineRepository(context), new DBDocumentLineAllocationRepository(context),
        new DBPackagingMaterialAllocationRepository(context), new DBDocumentStatusRepository(context), new DBDocumentStatusChangeRepository(context),
        new DBDocumentTypeRepository(context), new DBDocumentTypeDocumentStatusMappingRepository(context), new DBSeriesRepository(context),
        new DBLotService(context, new DBLotRepository(context), db.Events), new DBProductRepository(context),
        new DBSequenceCounterService(context, NullLogger<DBSequenceCounterService>.Instance, new DBSequenceCounterRepository(context), db.Events),
        new DBHandlingUnitService(context, new DBHandlingUnitRepository(context), db.Events), db.Events);

    private static DBInventoryRepository NewInventory(AppDbContext context) => new(
        context, new DBEggProductionSystemRepository(context), new DBLocationRepository(context), new DBProductRepository(context),
        new DBProductTypeRepository(context), new DBStockTrackingTypeRepository(context));

    /// <summary>
    /// Builds an unsaved, unnumbered document of the test type with one line and one allocation
    /// moving quantity units from origin to destination; the 1:1 conversion keeps MainUOMQuantity
    /// equal to Quantity, and without a date argument it takes a fixed default date.
    /// </summary>
    private Document NewTransfer(decimal quantity, DateTime? date = null)
    {
        var line = new DocumentLine { LineNumber = 1, ProductId = _product.Id, UOMId = UOM.BaseUnitId, MainUOMId = UOM.BaseUnitId, Quantity = quantity, MainUOMQuantity = quantity, UOMToMainNumerator = 1, UOMToMainDenominator = 1 };
        line.DocumentLineAllocations =
        [
            new DocumentLineAllocation { ProductId = _product.Id, UOMId = UOM.BaseUnitId, MainUOMId = UOM.BaseUnitId, Quantity = quantity, MainUOMQuantity = quantity, UOMToMainNumerator = 1, UOMToMainDenominator = 1, OriginLocationId = _origin.Id, DestinationLocationId = _destination.Id, UOMName = "Unit", UOMAbbreviation = "un" }
        ];
        return new Document { DocumentTypeId = _type.Id, SeriesId = _series.Id, Date = date ?? new DateTime(2026, 3, 1), DocumentLines = [line] };
    }

    /// <summary>
    /// Reads through a new context so it sees only saved rows; a product missing from a result
    /// reads as 0 through GetValueOrDefault.
    /// </summary>
    private async Task<(decimal Origin, decimal Destination)> StockAsync()
    {
        using var context = _db.NewContext();
        var inventory = NewInventory(context);
        var filter = new InventoryFilter(ProductIds: [_product.Id!.Value]);
        // The with expression copies the product filter and narrows it to one location per query.
        var origin = await inventory.GetCurrentStockForProductsAsync(filter with { LocationIds = [_origin.Id!.Value] });
        var destination = await inventory.GetCurrentStockForProductsAsync(filter with { LocationIds = [_destination.Id!.Value] });
        return (origin.GetValueOrDefault(_product.Id!.Value), destination.GetValueOrDefault(_product.Id!.Value));
    }

    [Fact]
    public async Task NewDocumentsAreNumberedPerTypeAndSeriesAndStartInTheInitialStatus()
    {
        using var context = _db.NewContext();
        var service = NewService(context, _db);

        // Only the first read asks for lines and allocations; the second is read for its number
        // alone.
        var first = await service.FindByIdAsync(await service.SaveDocumentAsync(NewTransfer(5)), ["DocumentLines", "DocumentLineAllocations"]);
        var second = await service.FindByIdAsync(await service.SaveDocumentAsync(NewTransfer(3)));

        // Numbers count within the type and series, so two saves give 1 and then 2, and the
        // status, left unset by NewTransfer, comes from the mapping marked IsInitial.
        Assert.Equal((1, 2), (first!.Number, second!.Number));
        Assert.Equal(_draft.Id, first.DocumentStatusId);
        Assert.Equal(("TT", "S1"), (first.DocumentTypeCode, first.SeriesCode));
        var line = Assert.Single(first.DocumentLines!);
        var allocation = Assert.Single(first.DocumentLineAllocations!);
        // The allocation was nested under the line, and saving links it to that line's stored id.
        Assert.Equal(line.Id, allocation.DocumentLineId);
    }

    [Fact]
    public async Task NextAndPreviousDocumentsComeWithTheRequestedLines()
    {
        using var context = _db.NewContext();
        var service = NewService(context, _db);
        var first = await service.SaveDocumentAsync(NewTransfer(5));
        var second = await service.SaveDocumentAsync(NewTransfer(3));

        // Next from the first document reaches the second, quantity 3, and previous from the
        // second reaches the first, quantity 5, each with its lines loaded through includes.
        var next = await service.GetNextAsync(_type.Id!.Value, _series.Id!.Value, first, includes: ["DocumentLines"]);
        var previous = await service.GetPreviousAsync(_type.Id!.Value, _series.Id!.Value, second, includes: ["DocumentLines"]);

        Assert.Equal(3, Assert.Single(next!.DocumentLines!).Quantity);
        Assert.Equal(5, Assert.Single(previous!.DocumentLines!).Quantity);
    }

    [Fact]
    public async Task StockMovesOnlyInAStatusThatMovesStockAndTheChangeIsRecorded()
    {
        Guid id;
        using (var context = _db.NewContext())
            id = await NewService(context, _db).SaveDocumentAsync(NewTransfer(5));
        // Saved in draft, which moves nothing, both locations still read 0.
        Assert.Equal((0m, 0m), await StockAsync());

        using (var context = _db.NewContext())
            await NewService(context, _db).SetDocumentStatusAsync(id, "t_finished");

        // Finishing books the 5 units: the origin drops to -5, since nothing was stocked there,
        // and the destination rises to 5.
        Assert.Equal((-5m, 5m), await StockAsync());
        using (var context = _db.NewContext())
        {
            // The cast to Guid? matches the type of the DocumentId key selector.
            var change = Assert.Single(await new DBDocumentStatusChangeRepository(context).GetByAsync(c => c.DocumentId, (Guid?)id));
            Assert.Equal((_draft.Id, _finished.Id), (change.OldDocumentStatusId, change.NewDocumentStatusId));
        }
    }

    [Fact]
    public async Task SavingADocumentWithoutALineDeletesTheLineAndItsStockMove()
    {
        Guid id;
        using (var context = _db.NewContext())
        {
            var document = NewTransfer(5);
            // Saving straight into the finished status moves stock on the first save, without any
            // status change.
            document.DocumentStatusId = _finished.Id;
            id = await NewService(context, _db).SaveDocumentAsync(document);
        }
        Assert.Equal((-5m, 5m), await StockAsync());

        using (var context = _db.NewContext())
        {
            var service = NewService(context, _db);
            var document = await service.FindByIdAsync(id);
            // Replacing the lines with an empty list makes the save delete the stored line with
            // its allocation, which takes the stock back to 0 at both ends.
            document!.DocumentLines = [];
            await service.SaveDocumentAsync(document);
            Assert.Empty((await service.FindByIdAsync(id, ["DocumentLines", "DocumentLineAllocations"]))!.DocumentLines!);
        }
        Assert.Equal((0m, 0m), await StockAsync());
    }

    [Fact]
    public async Task StockHistoryKeepsRunningTotalsFromBeforeTheStartDate()
    {
        using (var context = _db.NewContext())
        {
            var service = NewService(context, _db);
            // Two finished transfers on consecutive days: 5 units on the first day, 3 on the
            // second.
            foreach (var (quantity, day) in new[] { (5m, 1), (3m, 2) })
            {
                var document = NewTransfer(quantity, new DateTime(2026, 3, day));
                document.DocumentStatusId = _finished.Id;
                await service.SaveDocumentAsync(document);
            }
        }

        using var readContext = _db.NewContext();
        // The history starts at the second day and is limited to the origin location.
        var history = await NewInventory(readContext).GetStockHistoryAsync(new InventoryFilter(StartDate: new DateTime(2026, 3, 2), ProductIds: [_product.Id!.Value], LocationIds: [_origin.Id!.Value]));

        var movement = Assert.Single(history);
        // Only the second day's move is listed, -3, but its running Total of -8 includes the -5
        // booked before the start date; the counterpart is the destination.
        Assert.Equal((-3m, -8m, _destination.Id), (movement.Quantity, movement.Total, movement.CounterpartLocationId));
    }

    [Fact]
    public async Task AnEntryWithANewPalletStoresThePalletAndASecondEntryThatDayTakesTheStoredLot()
    {
        var pallet = new Guid("6A4C1E8B-2D5F-4E37-8B90-1F3A5C7E9D01");
        var date = new DateTime(2026, 3, 1);
        var allocations = new List<DocumentLineAllocation>();
        // Each round uses a new context and a new Lot object with the same code, so the second
        // save must find the lot stored by the first.
        foreach (var quantity in new[] { 5m, 3m })
        {
            using var context = _db.NewContext();
            var service = NewService(context, _db);
            var entry = NewTransfer(quantity, date);
            entry.DestinationLocationId = _destination.Id;
            var allocation = entry.DocumentLines![0].DocumentLineAllocations![0];
            allocation.Lot = new Lot { Code = "S1-06026PT01", Product = _product, SeriesId = _series.Id, LotTypeId = LotType.RawEggId, LayDate = date };
            // The handling unit carries only its type and series; the save assigns its identifier
            // and counter.
            allocation.DestinationHandlingUnit = new HandlingUnit { HandlingUnitTypeId = pallet, SeriesId = _series.Id };

            var id = await service.SaveDocumentAsync(entry);
            allocations.Add(Assert.Single((await service.FindByIdAsync(id, ["DocumentLineAllocations"]))!.DocumentLineAllocations!));
        }

        using var readContext = _db.NewContext();
        // Both allocations end up on one lot row.
        Assert.Equal(allocations[0].LotId, allocations[1].LotId);
        var handlingUnits = new DBHandlingUnitRepository(readContext);
        var first = await handlingUnits.FindByIdAsync(allocations[0].DestinationHandlingUnitId!.Value);
        var second = await handlingUnits.FindByIdAsync(allocations[1].DestinationHandlingUnitId!.Value);
        // The two pallets get counters 1 and 2, and each identifier starts with the series code
        // and ends with its counter.
        Assert.Equal(("S1B2603010001", 1, "S1B2603010002", 2), (first!.HandlingUnitIdentifier, first.Counter, second!.HandlingUnitIdentifier, second.Counter));
    }

    [Fact]
    public async Task OutstandingOrderDemandListsWhatAPartlyShippedOrderStillAsksFor()
    {
        var customer = new Customer { Id = Guid.NewGuid(), Code = "C1", Name = "Quinta", VatNumber = "501234567", IsActive = true };
        // The customer is seeded here, as no other test in the class uses one.
        _db.Seed(customer);
        var promised = new DateTime(2026, 3, 10);
        using var context = _db.NewContext();
        var service = NewService(context, _db);
        // NewTransfer only supplies the line; the tuple assignment below turns it into a confirmed
        // order of the migrations' order type for the customer, with a promised date.
        var order = NewTransfer(30);
        (order.DocumentTypeId, order.DocumentStatusId, order.CustomerId, order.PromisedDeliveryDate) = (DocumentType.ECId, DocumentStatus.ConfirmedId, customer.Id, promised);
        // The order keeps its line but no allocations.
        order.DocumentLines![0].DocumentLineAllocations = null;
        var orderId = await service.SaveDocumentAsync(order);
        var orderLineId = (await service.FindByIdAsync(orderId, ["DocumentLines"]))!.DocumentLines!.Single().Id;
        // Like the order, the shipment uses a seeded type and status, and its line points at the
        // order line through OriginDocumentLineId.
        var shipment = NewTransfer(12);
        (shipment.DocumentTypeId, shipment.DocumentStatusId) = (DocumentType.EXId, DocumentStatus.FinishedId);
        shipment.DocumentLines![0].OriginDocumentLineId = orderLineId;
        await service.SaveDocumentAsync(shipment);

        var entry = Assert.Single(await service.GetOutstandingOrderDemandAsync());

        // 30 ordered minus 12 shipped leaves one demand entry of 18 for the customer, product and
        // promised date.
        Assert.Equal((promised, customer.Id, _product.Id, 18m), (entry.PromisedDeliveryDate, entry.Customer.Id, entry.Product.Id, entry.TotalQuantity));
        // The fulfilled quantities are keyed by order line id.
        Assert.Equal(12m, (await service.GetFulfilledQuantitiesAsync([orderId]))[orderLineId!.Value]);

        // Shipping the remaining 18 covers the order, so no demand is left.
        var rest = NewTransfer(18);
        (rest.DocumentTypeId, rest.DocumentStatusId) = (DocumentType.EXId, DocumentStatus.FinishedId);
        rest.DocumentLines![0].OriginDocumentLineId = orderLineId;
        await service.SaveDocumentAsync(rest);

        Assert.Empty(await service.GetOutstandingOrderDemandAsync());
    }
}
