using Shared.Common.Entities;
using Shared.Events;
using Shared.Util;

namespace Server.Tests;

/// <summary>
/// The hub jobs through Shared.Client's ApiClient against the running Server.
/// </summary>
[Collection("server")]
public class HubTests(ServerFixture server)
{
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    [Fact]
    public async Task AddedCustomerIsAnnouncedToTheOtherConnectionOnlyAndReadsBack()
    {
        var (writer, writerEvents) = await server.ConnectAsync();
        var (reader, readerEvents) = await server.ConnectAsync();
        var announced = new TaskCompletionSource<Guid>(TaskCreationOptions.RunContinuationsAsynchronously);
        var echoed = false;
        using var onReader = readerEvents.RegisterHandler<EntityCreatedEvent<Customer, Guid>>(e => announced.TrySetResult(e.EntityId));
        using var onWriter = writerEvents.RegisterHandler<EntityCreatedEvent<Customer, Guid>>(_ => echoed = true);

        var id = await writer.Hub.Customer_AddAsync(new Customer { Code = "C-NOTICE", Name = "Quinta do Vale", VatNumber = "501234567", IsActive = true });

        Assert.Equal(id, await announced.Task.WaitAsync(Wait));
        var customer = await reader.Hub.Customer_FindByIdAsync(id);
        Assert.Equal(("C-NOTICE", "Quinta do Vale"), (customer!.Code, customer.Name));
        Assert.False(echoed);
        await writer.DisconnectAsync();
        await reader.DisconnectAsync();
    }

    [Fact]
    public async Task ANewProducerCodeAddedToItsSupplierIsStoredBesideTheSitesItHad()
    {
        var supplier = new Supplier { Id = Guid.NewGuid(), Code = "SUP-EP", Name = "Aviário do Monte", VatNumber = "509876543", IsActive = true };
        server.Seed(supplier, new EggProducerSite { Id = Guid.NewGuid(), SupplierId = supplier.Id, Code = "2PT-EP1", IsActive = true });
        var (client, _) = await server.ConnectAsync();

        // As the receipt's allocation dialog adds a code: the supplier read for edit, the new site added, saved.
        var edited = await client.Hub.Supplier_FindByIdAsync(supplier.Id!.Value, SupplierUtil.EditIncludes);
        edited.EggProducerSites!.Add(new EggProducerSite { SupplierId = supplier.Id, Code = "2PT-EP2" });
        await client.Hub.Supplier_SaveAsync(edited);

        var saved = await client.Hub.Supplier_FindByIdAsync(supplier.Id.Value, SupplierUtil.EditIncludes);
        Assert.Equal(["2PT-EP1", "2PT-EP2"], saved!.EggProducerSites!.Select(s => s.Code).Order());
        await client.DisconnectAsync();
    }

    [Fact]
    public async Task SavedDocumentIsNumberedAndReadsBackWithItsLines()
    {
        var unit = new UOM { Id = Guid.NewGuid(), Name = "Unidade", Abbreviation = "un", Factor = 1, IsActive = true };
        var locationType = new LocationType { Id = Guid.NewGuid(), Code = "doc-wh", Name = "Armazém", HasStock = true };
        var productType = new ProductType { Id = Guid.NewGuid(), Code = "doc-egg", Name = "Ovo" };
        var tracking = new StockTrackingType { Id = Guid.NewGuid(), Code = "doc-lot", Name = "Lote" };
        var origin = new Location { Id = Guid.NewGuid(), Code = "DOC-A", Name = "A", TypeId = locationType.Id, IsActive = true };
        var destination = new Location { Id = Guid.NewGuid(), Code = "DOC-B", Name = "B", TypeId = locationType.Id, IsActive = true };
        var product = new Product { Id = Guid.NewGuid(), Name = "Ovos", Reference = "DOC-E1", AltReference = "", Barcode = "", GTIN = "", UOMId = unit.Id, ProductTypeId = productType.Id, StockTrackingTypeId = tracking.Id, IsActive = true };
        var type = new DocumentType { Id = Guid.NewGuid(), Code = "DT", Description = "Transferência" };
        var series = new Series { Id = Guid.NewGuid(), Code = "DS", Name = "Série", IsActive = true };
        var draft = new DocumentStatus { Id = Guid.NewGuid(), Code = "dt_draft", Description = "Rascunho" };
        server.Seed(unit, locationType, productType, tracking, origin, destination, product, type, series, draft,
            new DocumentTypeDocumentStatusMapping { DocumentTypeId = type.Id, DocumentStatusId = draft.Id, IsInitial = true, AllowEdit = true });
        var line = new DocumentLine { LineNumber = 1, ProductId = product.Id, UOMId = unit.Id, MainUOMId = unit.Id, Quantity = 5, MainUOMQuantity = 5, UOMToMainNumerator = 1, UOMToMainDenominator = 1 };
        line.DocumentLineAllocations =
        [
            new DocumentLineAllocation { ProductId = product.Id, UOMId = unit.Id, MainUOMId = unit.Id, Quantity = 5, MainUOMQuantity = 5, UOMToMainNumerator = 1, UOMToMainDenominator = 1, OriginLocationId = origin.Id, DestinationLocationId = destination.Id, UOMName = "Unidade", UOMAbbreviation = "un" }
        ];
        var (client, _) = await server.ConnectAsync();

        var id = await client.Hub.Document_SaveDocumentAsync(new Document { DocumentTypeId = type.Id, SeriesId = series.Id, Date = new DateTime(2026, 3, 1), DocumentLines = [line] });
        var document = await client.Hub.Document_FindByIdAsync(id, ["DocumentLines", "DocumentLineAllocations"]);

        Assert.Equal((1, draft.Id, "DT", "DS"), (document!.Number, document.DocumentStatusId, document.DocumentTypeCode, document.SeriesCode));
        var savedLine = Assert.Single(document.DocumentLines!);
        Assert.Equal((product.Id, 5m), (savedLine.ProductId, savedLine.Quantity));
        Assert.Equal(savedLine.Id, Assert.Single(document.DocumentLineAllocations!).DocumentLineId);
        await client.DisconnectAsync();
    }

    [Fact]
    public async Task LoginTakesTheRightPasswordOrPinOnly()
    {
        var (client, _) = await server.ConnectAsync();
        await client.Hub.User_AddAsync(new User { Username = "maria", Name = "Maria", Password = BCrypt.Net.BCrypt.HashPassword("segredo"), PinCode = "4321", IsActive = true });

        Assert.Equal("maria", (await client.Hub.Auth_Login("maria", "segredo")).User.Username);
        Assert.Null(await client.Hub.Auth_Login("maria", "errada"));
        Assert.Equal("maria", (await client.Hub.Auth_LoginWithPinCode("4321")).User.Username);
        Assert.Null(await client.Hub.Auth_LoginWithPinCode("0000"));
        await client.DisconnectAsync();
    }
}
