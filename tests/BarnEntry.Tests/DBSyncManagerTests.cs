/*
 * Checks BarnEntry's DBSyncManager against a live Server shared through ServerFixture. Rows flow
 * both ways between the Server and a fresh per-test SQLite file: master rows are pulled into it,
 * and a document saved locally is pushed back. Each test connects a client and builds a provider
 * with BarnEntryServices around that client and a new database path. It applies migrations before
 * any sync, since the file starts empty, and disconnects at the end. The provider holds the
 * connected client as its IApiClient singleton, so it must be built after ConnectAsync.
 */
using BarnEntry.Configuration;
using BarnEntry.Managers;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Reporting.Interfaces;
using Reporting.Services;
using Server.Tests;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Models;
using Shared.Data.DbContexts;
using Shared.Data.Interfaces;
using Shared.Data.Services;
using Shared.DB.Interfaces;
using Shared.DB.Repositories;
using Shared.DB.Services;
using Shared.Events.Interfaces;
using Shared.Events.Services;
using Shared.Interfaces;
using Shared.Services;
using Shared.Ui.Interfaces;
using Shared.Util;

namespace BarnEntry.Tests;

/// <summary>
/// BarnEntry's sync manager over its own repositories and a local SQLite file, pulling from a real
/// Server.
/// </summary>
[Collection("server")]
public class DBSyncManagerTests(ServerFixture server)
{
    [Fact]
    public async Task APulledRowKeepsTheServersTimestampsSoTheNextPullAsksFromThere()
    {
        var (client, _) = await server.ConnectAsync();
        // A new file name per test (a GUID in "N" form, 32 hex digits) keeps tests in the "server"
        // collection from reading each other's local rows.
        using var provider = BarnEntryServices(client, Path.Combine(Path.GetTempPath(), $"barnentry-{Guid.NewGuid():N}.db"));
        provider.GetRequiredService<IMigrationService>().ApplyPendingMigrations();
        var sync = provider.GetRequiredService<DBSyncManager>();
        var customers = provider.GetRequiredService<ICustomerRepository>();
        var id = await client.Hub.Customer_AddAsync(new Customer { Code = "BE-C1", Name = "Quinta da Eira", VatNumber = "501234567", IsActive = true });

        // The Server's CreatedAt and UpdatedAt values must arrive unchanged in the local row;
        // restamping them with local time would break the comparison below.
        await sync.SyncCustomers();
        var onServer = await client.Hub.Customer_FindByIdAsync(id);
        var local = await customers.FindByIdAsync(id);
        Assert.Equal((onServer.CreatedAt, onServer.UpdatedAt), (local!.CreatedAt, local.UpdatedAt));

        // Stamped on the Server after the first row, but before this terminal stored its pull.
        var late = new Customer { Id = Guid.NewGuid(), Code = "BE-C2", Name = "Aviário Novo", VatNumber = "501234568", IsActive = true, CreatedAt = onServer.UpdatedAt.AddTicks(1), UpdatedAt = onServer.UpdatedAt.AddTicks(1) };
        // Seed writes the row straight into the Server's store, so its stamps stay as set: one
        // tick after the first row's UpdatedAt (T + 1 tick). A pull that asks for rows from T on
        // still sees it; one asking from a later, locally restamped time would miss it and the
        // lookup below would return null.
        server.Seed(late);
        await sync.SyncCustomers();
        Assert.NotNull(await customers.FindByIdAsync(late.Id!.Value));
        await client.DisconnectAsync();
    }

    [Fact]
    public async Task AnEggEntrySavedOnTheTerminalReachesTheServerWithItsLineLotAndPallet()
    {
        var (client, _) = await server.ConnectAsync();
        using var provider = BarnEntryServices(client, Path.Combine(Path.GetTempPath(), $"barnentry-{Guid.NewGuid():N}.db"));
        provider.GetRequiredService<IMigrationService>().ApplyPendingMigrations();
        var sync = provider.GetRequiredService<DBSyncManager>();
        var hub = client.Hub;
        var seriesId = await hub.Series_AddAsync(new Series { Code = "BE1", Name = "Aviário", IsActive = true });
        var siteId = await hub.EggProducerSite_SaveAsync(new EggProducerSite { Code = "2PT0001", AltCode = "", EggProductionSystemId = EggProductionSystem.BarnId, IsActive = true });
        var barnId = await hub.Location_AddAsync(new Location { Code = "BE-SITE", Name = "Exploração", IsActive = true,
            Type = (await hub.LocationType_GetAllAsync()).Single(t => t.IsRoot), Country = (await hub.Country_GetAllAsync()).Single(c => c.Iso2 == "PT") });
        // The pavilion hangs under the root barn location and links to the producer site; the lot
        // built below reads that site's code and production system from it.
        var pavilionId = await hub.Location_AddAsync(new Location { Code = "BE-P1", Name = "Pavilhão 1", TypeId = LocationType.EggProductionSiteId, ParentId = barnId, EggProducerSiteId = siteId, IsActive = true });
        var warehouseId = await hub.Location_AddAsync(new Location { Code = "BE-A1", Name = "Armazém", TypeId = LocationType.WarehouseId, ParentId = barnId, IsActive = true });
        var productId = await hub.Product_AddAsync(new Product { Name = "Ovos crus", Reference = "BE-RAW", AltReference = "", Barcode = "", GTIN = "", ExpirationDays = 28, UOMId = UOM.BaseUnitId,
            ProductTypeId = ProductType.RawEggId, StockTrackingTypeId = StockTrackingType.LotId, EggGradeId = EggGrade.AId, EggProductionSystemId = EggProductionSystem.BarnId, IsActive = true });
        // The document is built from local copies, so these rows are pulled into SQLite before the
        // repositories below look them up by id.
        await sync.SyncSeries();
        await sync.SyncEggProducerSites();
        await sync.SyncLocations();
        await sync.SyncProducts();

        // The document StockEntryViewModel.Save builds: one line, one allocation with a new pallet and a new hatchery lot.
        var series = (await provider.GetRequiredService<ISeriesRepository>().FindByIdAsync(seriesId))!;
        // The include loads pavilion.EggProducerSite, which the lot creation dereferences with the
        // null-forgiving operator.
        var pavilion = (await provider.GetRequiredService<ILocationRepository>().FindByIdAsync(pavilionId, ["EggProducerSite"]))!;
        var warehouse = (await provider.GetRequiredService<ILocationRepository>().FindByIdAsync(warehouseId))!;
        var product = (await provider.GetRequiredService<IProductRepository>().FindByIdAsync(productId, ["UOM", "ProductUoms"]))!;
        var document = new DocumentModel
        {
            Series = series, Date = DateTime.Now, LayDate = DateTime.Today, DestinationLocation = warehouse, OriginLocation = pavilion,
            DocumentType = (await provider.GetRequiredService<IDocumentTypeService>().GetAllAsync()).First(d => d.Code == "GR"),
            DocumentStatus = (await provider.GetRequiredService<IDocumentStatusService>().GetAllAsync()).First(s => s.Code == "finished"),
        };
        // 360 in the base unit is the quantity the Server-side allocation is later expected to
        // carry as 360m.
        var line = new DocumentLineModel { LineNumber = 1, Product = new ProductModel(product), Quantity = 360 };
        line.SelectedUomOption = line.UomOptions.First(o => o.Uom.Id == UOM.BaseUnitId);
        var lot = LotUtil.CreateHatcheryLot((await provider.GetRequiredService<ILotTypeRepository>().GetAllAsync()).First(t => t.Code == "rawegg"), series, product, DateTime.Today,
            (await provider.GetRequiredService<IEggProductionSystemRepository>().GetAllAsync()).First(e => e.Id == pavilion.EggProducerSite!.EggProductionSystemId), pavilion.EggProducerSite!.Code);
        var allocation = new DocumentLineAllocationModel
        {
            OriginLocation = pavilion, DestinationLocation = warehouse, Product = line.Product, Quantity = line.Quantity, Lot = lot,
            DestinationHandlingUnit = new HandlingUnit { HandlingUnitTypeId = (await provider.GetRequiredService<IHandlingUnitTypeRepository>().GetAllAsync()).First(t => t.Code == HandlingUnitType.PalletCode).Id,
                SeriesId = series.Id, SeriesCode = series.Code, LocationCode = warehouse.Code, Date = document.Date },
        };
        // The allocation reuses the line's unit option, so line and allocation are stated in the
        // same unit.
        allocation.SelectedUomOption = line.SelectedUomOption;
        line.DocumentLineAllocations.Add(allocation);
        document.DocumentLines.Add(line);
        // Saved through the "DB" keyed service, so the document exists only in the local SQLite
        // file until TrySyncDocument pushes it by id.
        var id = await provider.GetRequiredKeyedService<IDocumentService>("DB").SaveDocumentAsync(document.GetEntity());

        Assert.True(await sync.TrySyncDocument(id));
        var onServer = await hub.Document_FindByIdAsync(id, ["DocumentLines", "DocumentLines.DocumentLineAllocations"]);
        Assert.NotNull(onServer);
        // Both nested Single calls require exactly one line holding exactly one allocation on the
        // Server.
        var moved = Assert.Single(Assert.Single(onServer.DocumentLines!).DocumentLineAllocations!);
        Assert.Equal((360m, productId, warehouseId), (moved.Quantity, moved.ProductId!.Value, moved.DestinationLocationId!.Value));
        Assert.Equal(lot.Code, (await hub.Lot_FindByIdAsync(moved.LotId!.Value)).Code);
        // The pallet identifier is read from the terminal's own store and must equal the Server's
        // copy of the same handling unit.
        var pallet = await provider.GetRequiredService<IHandlingUnitRepository>().FindByIdAsync(moved.DestinationHandlingUnitId!.Value);
        Assert.Equal(pallet!.HandlingUnitIdentifier, (await hub.HandlingUnit_FindByIdAsync(pallet.Id!.Value)).HandlingUnitIdentifier);
        await client.DisconnectAsync();
    }

    /// <summary>
    /// The registrations BarnEntry's ServiceConfiguration makes for the sync, with the WPF pieces
    /// left out: every repository and DB service of Shared.DB under its interface, the keyed Api
    /// and DB variants, and the app-owned SQLite database.
    /// </summary>
    private static ServiceProvider BarnEntryServices(IApiClient client, string databasePath)
    {
        var services = new ServiceCollection().AddLogging();
        // Registers every exported concrete, non-generic class of the repository assembly as
        // itself. It also registers each one under the interface named "I" plus its name without
        // the first two characters, e.g. DBCustomerRepository gives ICustomerRepository. A class
        // with no such interface is resolvable only as itself.
        foreach (var type in typeof(DBCustomerRepository).Assembly.GetExportedTypes().Where(t => t is { IsClass: true, IsAbstract: false, ContainsGenericParameters: false }))
        {
            services.AddTransient(type);
            foreach (var contract in type.GetInterfaces().Where(i => i.Name == "I" + type.Name[2..])) services.AddTransient(contract, type);
        }
        // Both variants implement the same interfaces, so they are told apart by key; the test
        // resolves the "DB" document service.
        services.AddKeyedTransient<IDocumentService, ApiDocumentService>("Api");
        services.AddKeyedTransient<IDocumentService, DBDocumentService>("DB");
        services.AddKeyedTransient<ITradeLotService, ApiTradeLotService>("Api");
        services.AddKeyedTransient<ITradeLotService, DBTradeLotService>("DB");
        services.AddTransient<IProductPackagingService, ApiProductPackagingService>();
        services.AddTransient<IReportFileService, LocalReportFileService>();
        services.AddTransient<ReportTypeService>();
        services.AddSingleton<IAppHelperService>(new AppHelperService(ApplicationType.BarnEntry, false, (NuGet.Versioning.SemanticVersion?)null));
        services.AddSingleton<IEntityEventStore, EntityEventStore>();
        // The already connected client instance, so every service that calls the Server uses this
        // test's connection.
        services.AddSingleton<IApiClient>(client);
        services.AddSingleton<SessionManager>();
        services.AddSingleton<SettingsManager>();
        // UI-thread work runs inline on the test thread through CallerThread.
        services.AddSingleton<IUIThreadHelper, CallerThread>();
        services.AddSingleton<DBSyncManager>();
        services.AddScoped<IMigrationService, EfCoreMigrationService>();
        // The path is quoted in the connection string so a temp path with spaces still parses;
        // migrations are taken from the Migrations.Sqlite assembly.
        services.AddDbContext<AppDbContext>(options => options.UseSqlite($"Data Source=\"{databasePath}\"", b => b.MigrationsAssembly("Migrations.Sqlite")));
        return services.BuildServiceProvider();
    }

    /// <summary>The test's own thread stands for BarnEntry's UI thread.</summary>
    private sealed class CallerThread : IUIThreadHelper
    {
        public void RunOnUIThread(Action action) => action();
        public Task RunOnUIThreadAsync(Action action) { action(); return Task.CompletedTask; }
        /// <summary>
        /// Returning the delegate's own task lets a caller that awaits this overload wait for the
        /// async work to finish.
        /// </summary>
        public Task RunOnUIThreadAsync(Func<Task> asyncAction) => asyncAction();
    }
}
