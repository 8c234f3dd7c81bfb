/*
 * Runs the core hub jobs over live client connections: adding and bulk-saving customers with
 * change notices, extending a supplier's producer sites, saving a numbered document, building a
 * terminal template from seeded screens, saving a product and a supplier against seeded lookups,
 * and logging in by password or PIN. Each test connects through the shared fixture, seeds or
 * creates what it needs under its own codes, calls the hub, reads the result back and disconnects.
 * Notice tests register a handler on a second connection and wait on a TaskCompletionSource
 * bounded by Wait.
 */
using Shared.Common.Entities;
using Shared.Common.Validators;
using Shared.Events;
using Shared.Util;

namespace Server.Tests;

/// <summary>
/// The hub jobs through Shared.Client's ApiClient against the running Server.
/// </summary>
[Collection("server")]
public class HubTests(ServerFixture server)
{
    /// <summary>
    /// Upper bound for each awaited notice, so a missing broadcast fails the test instead of
    /// hanging it.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    [Fact]
    public async Task AddedCustomerIsAnnouncedToTheOtherConnectionOnlyAndReadsBack()
    {
        var (writer, writerEvents) = await server.ConnectAsync();
        var (reader, readerEvents) = await server.ConnectAsync();
        var announced = new TaskCompletionSource<Guid>(TaskCreationOptions.RunContinuationsAsynchronously);
        // Set if the writer receives its own create notice; the Assert.False at the end requires
        // that the server leaves the caller out.
        var echoed = false;
        // Only the reader's handler completes the wait, proving the other connection got the new
        // customer's Id.
        using var onReader = readerEvents.RegisterHandler<EntityCreatedEvent<Customer, Guid>>(e => announced.TrySetResult(e.EntityId));
        using var onWriter = writerEvents.RegisterHandler<EntityCreatedEvent<Customer, Guid>>(_ => echoed = true);

        var id = await writer.Hub.Customer_AddAsync(new Customer { Code = "C-NOTICE", Name = "Quinta do Vale", VatNumber = "501234567", IsActive = true });

        Assert.Equal(id, await announced.Task.WaitAsync(Wait));
        var customer = await reader.Hub.Customer_FindByIdAsync(id);
        Assert.Equal(("C-NOTICE", "Quinta do Vale"), (customer!.Code, customer.Name));
        // Checked after the reader was notified and had read the customer back, which gives any
        // echo to the writer time to arrive.
        Assert.False(echoed);
        await writer.DisconnectAsync();
        await reader.DisconnectAsync();
    }

    [Fact]
    public async Task SavedManyCustomersReturnTheirIdsAndAreAnnouncedToTheOtherConnection()
    {
        var (writer, _) = await server.ConnectAsync();
        var (reader, readerEvents) = await server.ConnectAsync();
        var announced = new TaskCompletionSource<IReadOnlyList<Guid>>(TaskCreationOptions.RunContinuationsAsynchronously);
        // Only a change notice carrying two created Ids completes the wait, so other change
        // notices are ignored.
        using var onReader = readerEvents.RegisterHandler<EntitiesChangedEvent<Customer, Guid>>(e => { if (e.CreatedIds.Count == 2) announced.TrySetResult(e.CreatedIds); });

        var result = await writer.Hub.Customer_SaveManyAsync(
        [
            new Customer { Code = "C-MANY1", Name = "Quinta A", VatNumber = "501234567", IsActive = true },
            new Customer { Code = "C-MANY2", Name = "Quinta B", VatNumber = "501234568", IsActive = true },
        ]);

        // The announced Ids must match the returned ones in the same order, so index 1 below is
        // the second customer in the batch.
        Assert.Equal(result.CreatedIds, await announced.Task.WaitAsync(Wait));
        Assert.Equal("C-MANY2", (await reader.Hub.Customer_FindByIdAsync(result.CreatedIds[1]))!.Code);
        await writer.DisconnectAsync();
        await reader.DisconnectAsync();
    }

    [Fact]
    public async Task ANewProducerCodeAddedToItsSupplierIsStoredBesideTheSitesItHad()
    {
        var supplier = new Supplier { Id = Guid.NewGuid(), Code = "SUP-EP", Name = "Aviário do Monte", VatNumber = "509876543", IsActive = true };
        // The supplier starts with one producer site already stored.
        server.Seed(supplier, new EggProducerSite { Id = Guid.NewGuid(), SupplierId = supplier.Id, Code = "2PT-EP1", IsActive = true });
        var (client, _) = await server.ConnectAsync();

        // As the receipt's allocation dialog adds a code: the supplier read for edit, the new site added, saved.
        var edited = await client.Hub.Supplier_FindByIdAsync(supplier.Id!.Value, SupplierUtil.EditIncludes);
        // The added site has no Id, so the save has to insert it while keeping the site that was
        // loaded.
        edited.EggProducerSites!.Add(new EggProducerSite { SupplierId = supplier.Id, Code = "2PT-EP2" });
        await client.Hub.Supplier_SaveAsync(edited);

        var saved = await client.Hub.Supplier_FindByIdAsync(supplier.Id.Value, SupplierUtil.EditIncludes);
        // Order() makes the check independent of the order the sites come back in.
        Assert.Equal(["2PT-EP1", "2PT-EP2"], saved!.EggProducerSites!.Select(s => s.Code).Order());
        await client.DisconnectAsync();
    }

    [Fact]
    public async Task SavedDocumentIsNumberedAndReadsBackWithItsLines()
    {
        var locationType = new LocationType { Id = Guid.NewGuid(), Code = "doc-wh", Name = "Armazém", HasStock = true };
        var origin = new Location { Id = Guid.NewGuid(), Code = "DOC-A", Name = "A", TypeId = locationType.Id, IsActive = true };
        var destination = new Location { Id = Guid.NewGuid(), Code = "DOC-B", Name = "B", TypeId = locationType.Id, IsActive = true };
        var product = new Product { Id = Guid.NewGuid(), Name = "Ovos", Reference = "DOC-E1", AltReference = "", Barcode = "", GTIN = "", UOMId = UOM.BaseUnitId, ProductTypeId = ProductType.PackagedEggId, StockTrackingTypeId = StockTrackingType.LotId, IsActive = true };
        var type = new DocumentType { Id = Guid.NewGuid(), Code = "DT", Description = "Transferência" };
        var series = new Series { Id = Guid.NewGuid(), Code = "DS", Name = "Série", IsActive = true };
        var draft = new DocumentStatus { Id = Guid.NewGuid(), Code = "dt_draft", Description = "Rascunho" };
        // The draft status is the only mapping and is marked initial, so a new document of this
        // type must start in it.
        server.Seed(locationType, origin, destination, product, type, series, draft,
            new DocumentTypeDocumentStatusMapping { DocumentTypeId = type.Id, DocumentStatusId = draft.Id, IsInitial = true, AllowEdit = true });
        var line = new DocumentLine { LineNumber = 1, ProductId = product.Id, UOMId = UOM.BaseUnitId, MainUOMId = UOM.BaseUnitId, Quantity = 5, MainUOMQuantity = 5, UOMToMainNumerator = 1, UOMToMainDenominator = 1 };
        line.DocumentLineAllocations =
        [
            new DocumentLineAllocation { ProductId = product.Id, UOMId = UOM.BaseUnitId, MainUOMId = UOM.BaseUnitId, Quantity = 5, MainUOMQuantity = 5, UOMToMainNumerator = 1, UOMToMainDenominator = 1, OriginLocationId = origin.Id, DestinationLocationId = destination.Id, UOMName = "Unidade", UOMAbbreviation = "un" }
        ];
        var (client, _) = await server.ConnectAsync();

        // The document is sent without a number or status; the server must assign number 1 in the
        // fresh series, the draft status and the type and series codes.
        var id = await client.Hub.Document_SaveDocumentAsync(new Document { DocumentTypeId = type.Id, SeriesId = series.Id, Date = new DateTime(2026, 3, 1), DocumentLines = [line] });
        var document = await client.Hub.Document_FindByIdAsync(id, ["DocumentLines", "DocumentLineAllocations"]);

        Assert.Equal((1, draft.Id, "DT", "DS"), (document!.Number, document.DocumentStatusId, document.DocumentTypeCode, document.SeriesCode));
        var savedLine = Assert.Single(document.DocumentLines!);
        Assert.Equal((product.Id, 5m), (savedLine.ProductId, savedLine.Quantity));
        // Allocations are read through their own include and each must point back at the saved
        // line's Id.
        Assert.Equal(savedLine.Id, Assert.Single(document.DocumentLineAllocations!).DocumentLineId);
        await client.DisconnectAsync();
    }

    [Fact]
    public async Task TerminalTemplatePicksSeededScreensAndReadsThemBackInOrder()
    {
        var (client, _) = await server.ConnectAsync();
        var screens = await client.Hub.TerminalScreen_GetAllAsync();

        // Screens are attached as full objects fetched from the server, each with an explicit
        // SortOrder.
        var id = await client.Hub.TerminalTemplate_AddAsync(new TerminalTemplate
        {
            Name = "Pavilhão",
            TerminalTemplateScreens =
            [
                new TerminalTemplateScreen { TerminalScreen = screens.Single(s => s.Code == TerminalScreen.EggEntryCode), SortOrder = 0 },
                new TerminalTemplateScreen { TerminalScreen = screens.Single(s => s.Code == TerminalScreen.EggTransportCode), SortOrder = 1 },
            ],
        });

        var template = await client.Hub.TerminalTemplate_FindByIdAsync(id, ["TerminalTemplateScreens", "TerminalTemplateScreens.TerminalScreen"]);
        // Read back with the screens included, sorted by SortOrder they must match the seeded ids
        // in the order given.
        Assert.Equal([TerminalScreen.EggEntryId, TerminalScreen.EggTransportId], template!.TerminalTemplateScreens!.OrderBy(s => s.SortOrder).Select(s => s.TerminalScreen.Id!.Value));
        // The nested include brings each screen's seeded name along with it.
        Assert.Equal("Entrada de Ovos", template.TerminalTemplateScreens!.Single(s => s.SortOrder == 0).TerminalScreen.Name);
        await client.DisconnectAsync();
    }

    [Fact]
    public async Task RawEggProductPassesTheProductCheckAndIsSavedWithTheSeededLookups()
    {
        var (client, _) = await server.ConnectAsync();
        var hub = client.Hub;
        // Every lookup is taken from the server's seeded lists, and each Single fails the test if
        // the seed lacks that entry or holds it twice.
        var product = new Product
        {
            Name = "Ovos crus", Reference = "SEED-RAW", AltReference = "", Barcode = "", GTIN = "", ExpirationDays = 28, IsActive = true,
            ProductType = (await hub.ProductType_GetAllAsync(["LotType"])).Single(t => t.Code == ProductType.RawEggCode),
            UOM = (await hub.UOM_GetAllAsync()).Single(u => u.IsSystemBaseUnit),
            StockTrackingType = (await hub.StockTrackingType_GetAllAsync()).Single(t => t.Code == StockTrackingType.LotCode),
            EggGrade = (await hub.EggGrade_GetAllAsync()).Single(g => g.Code == EggGrade.A),
            EggProductionSystem = (await hub.EggProductionSystem_GetAllAsync()).Single(s => s.Code == EggProductionSystem.BarnCode),
        };
        // The product is checked with ProductValidator before saving.
        Assert.True(new ProductValidator().Validate(product).IsValid);

        var saved = await hub.Product_FindByIdAsync(await hub.Product_AddAsync(product));

        // The saved row must carry the well-known Ids the shared code defines for each seeded
        // lookup.
        Assert.Equal((ProductType.RawEggId, UOM.BaseUnitId, StockTrackingType.LotId, EggGrade.AId, EggProductionSystem.BarnId),
            (saved!.ProductTypeId, saved.UOMId, saved.StockTrackingTypeId, saved.EggGradeId, saved.EggProductionSystemId));
        await client.DisconnectAsync();
    }

    [Fact]
    public async Task NewSupplierGetsPortugalAsItsCountry()
    {
        var (client, _) = await server.ConnectAsync();
        // The country is picked from the seeded list by its two-letter code.
        var portugal = (await client.Hub.Country_GetAllAsync()).First(c => c.Iso2 == "PT");

        var id = await client.Hub.Supplier_SaveAsync(new Supplier { Code = "F-PT", Name = "Granja do Lis", VatNumber = "509111222", IsActive = true, Country = portugal });

        var supplier = await client.Hub.Supplier_FindByIdAsync(id, ["Country"]);
        // Read back with Country included, the supplier shows the seeded country's name and
        // three-letter code.
        Assert.Equal(("Portugal", "PRT"), (supplier!.Country!.Name, supplier.Country.Iso3));
        await client.DisconnectAsync();
    }

    [Fact]
    public async Task LoginTakesTheRightPasswordOrPinOnly()
    {
        var (client, _) = await server.ConnectAsync();
        // The user is stored with a BCrypt password hash and a plain PIN.
        await client.Hub.User_AddAsync(new User { Username = "maria", Name = "Maria", Password = BCrypt.Net.BCrypt.HashPassword("segredo"), PinCode = "4321", IsActive = true });

        // A wrong password or PIN yields null rather than an exception; the PIN login finds the
        // user from the PIN alone.
        Assert.Equal("maria", (await client.Hub.Auth_Login("maria", "segredo")).User.Username);
        Assert.Null(await client.Hub.Auth_Login("maria", "errada"));
        Assert.Equal("maria", (await client.Hub.Auth_LoginWithPinCode("4321")).User.Username);
        Assert.Null(await client.Hub.Auth_LoginWithPinCode("0000"));
        await client.DisconnectAsync();
    }
}
