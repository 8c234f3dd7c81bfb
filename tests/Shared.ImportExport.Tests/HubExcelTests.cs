/*
 * Runs Excel round trips for drivers and products against a running Server shared through the
 * "server" collection fixture. ConnectAsync opens a client and event store, registers driver and
 * product mapping configurations built over the API client services, and returns export and import
 * services over them. Edit reopens an exported file, changes one cell in the row whose first cell
 * matches a key, and appends one row. Each test seeds two records, exports, edits, imports, then
 * checks the created and updated counts and the stored values, and disconnects.
 */
using ClosedXML.Excel;
using Microsoft.Extensions.Caching.Memory;
using Server.Tests;
using Shared.Client.Network;
using Shared.Client.Services;
using Shared.Common.Caching;
using Shared.Common.Entities;
using Shared.Events.Services;
using Shared.ImportExport.Configurations;
using Shared.ImportExport.Services;

namespace Shared.ImportExport.Tests;

/// <summary>
/// A sheet export wrote from two stored rows, one cell changed and one row added, imported and read
/// back through the client services against a real Server, as the back office wires them.
/// </summary>
[Collection("server")]
public class HubExcelTests(ServerFixture server)
{
    /// <summary>
    /// Every call opens its own connection, and each test disconnects it at the end. The product
    /// type service is built over a fresh memory cache instead of the event store.
    /// </summary>
    private async Task<(ApiClient Client, EntityEventStore Events, ExportService Export, ImportService Import)> ConnectAsync()
    {
        var (client, events) = await server.ConnectAsync();
        var provider = new MappingProvider();
        // Created as the container does: by reflection, since the constructor fills the required Mappings.
        provider.RegisterMappingConfiguration((DriverConfiguration)Activator.CreateInstance(typeof(DriverConfiguration), new ApiDriverService(client, events))!);
        // The added product row gives its type and unit as names ("Material de Embalagem",
        // "Unidade") and the test expects the matching ids, so those names are resolved through
        // the services passed here.
        provider.RegisterMappingConfiguration((ProductConfiguration)Activator.CreateInstance(typeof(ProductConfiguration), new ApiProductService(client, events),
            new ApiProductTypeService(client, new MemoryServiceCache(new MemoryCache(new MemoryCacheOptions()))),
            new ApiUOMService(client, events), new ApiStockTrackingTypeService(client, events))!);
        return (client, events, new ExportService(provider), new ImportService(provider));
    }

    /// <summary>
    /// The exported file with one cell of the row whose first cell is key changed and a row added.
    /// </summary>
    private static MemoryStream Edit(byte[] file, string key, int column, string value, params string[] added)
    {
        using var workbook = new XLWorkbook(new MemoryStream(file));
        var sheet = workbook.Worksheet(1);
        // Single throws when the key is missing or appears twice, so the key has to be unique
        // among the used rows.
        sheet.RowsUsed().Single(r => r.Cell(1).GetString() == key).Cell(column).Value = value;
        // The new row goes directly below the last used row, and its values fill columns from 1 in
        // the order given.
        var row = sheet.LastRowUsed()!.RowNumber() + 1;
        for (var c = 0; c < added.Length; c++)
            sheet.Cell(row, c + 1).Value = added[c];
        var edited = new MemoryStream();
        workbook.SaveAs(edited);
        edited.Position = 0;
        return edited;
    }

    [Fact]
    public async Task Drivers_update_by_code_and_the_added_row_is_created()
    {
        var (client, events, export, import) = await ConnectAsync();
        var drivers = new ApiDriverService(client, events);
        await drivers.SaveAsync(new Driver { Code = "XD1", Name = "Rui Matos", IsActive = true });
        await drivers.SaveAsync(new Driver { Code = "XD2", Name = "Ana Reis", IsActive = true });

        // Column 2 holds the driver name: XD2 is renamed to "Ana Sousa", and the appended row
        // supplies code, name and active flag for XD3.
        var result = await import.ImportFromXlsxAsync<Driver>(Edit(await export.ExportAllToXlsxAsync<Driver>(), "XD2", 2, "Ana Sousa", "XD3", "Paulo Lima", "True"));

        // XD1 and XD2 already exist, so both count as updates even though XD1 is unchanged, and
        // only XD3 is created.
        Assert.Equal((1, 2), (result.CreatedIds.Count, result.UpdatedIds.Count));
        Assert.Equal([("XD1", "Rui Matos"), ("XD2", "Ana Sousa"), ("XD3", "Paulo Lima")],
            (await drivers.GetAllAsync()).Select(d => (d.Code, d.Name)).OrderBy(d => d.Code));
        await client.DisconnectAsync();
    }

    [Fact]
    public async Task Products_update_by_reference_and_take_their_type_unit_and_the_tracking_their_lot_type_gives()
    {
        var (client, events, export, import) = await ConnectAsync();
        var products = new ApiProductService(client, events);
        foreach (var (reference, name) in new[] { ("XP1", "Ovos XL"), ("XP2", "Ovos XL 6") })
            await products.SaveAsync(new Product { Reference = reference, Name = name, GTIN = "", Barcode = "", AltReference = "", ProductTypeId = ProductType.GradedEggId, UOMId = UOM.BaseUnitId, StockTrackingTypeId = StockTrackingType.LotId, IsActive = true });

        // The appended row leaves columns 5 and 7 blank and gives the type and unit by name.
        var result = await import.ImportFromXlsxAsync<Product>(Edit(await export.ExportAllToXlsxAsync<Product>(), "XP2", 2, "Ovos XL 12",
            "XP3", "Tabuleiros", "Material de Embalagem", "Unidade", "", "True", ""));

        Assert.Equal((1, 2), (result.CreatedIds.Count, result.UpdatedIds.Count));
        // StockTrackingType is requested as an include so its Code can be read below. The XP
        // filter keeps other products on the shared server out of the comparison.
        var imported = (await products.GetAllAsync(null, null, ["StockTrackingType"])).Where(p => p.Reference.StartsWith("XP")).ToList();
        // The seeded products keep lot tracking, while XP3, created as packing material, comes
        // back with tracking code "quantity"; every product keeps the base unit.
        Assert.Equal([("XP1", "Ovos XL", ProductType.GradedEggId, "lot"), ("XP2", "Ovos XL 12", ProductType.GradedEggId, "lot"), ("XP3", "Tabuleiros", ProductType.PackingMaterialId, "quantity")],
            imported.Select(p => (p.Reference, p.Name, p.ProductTypeId, p.StockTrackingType!.Code)).OrderBy(p => p.Reference));
        Assert.All(imported, p => Assert.Equal(UOM.BaseUnitId, p.UOMId));
        await client.DisconnectAsync();
    }
}
