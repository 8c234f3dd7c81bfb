/*
 * Unit tests for BarcodeProcessor, built over a real WinGs1Enconder and NSubstitute fakes of the
 * handling-unit and product services, so lookups find something only where a test sets them up.
 * ProcessOutgoing reads GS1 element strings and the '!'-separated box QR ending in '*', and
 * otherwise falls back to local lookups by label, then barcode, then reference. ProcessIncoming
 * takes an optional supplier and adds supplier-specific lookups. Every processor is initialised
 * through CreateAsync before any text is processed.
 */
using NSubstitute;
using Shared.Client.Lib;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.Interfaces;
using Xunit;

namespace Shared.Client.Tests;

public class BarcodeProcessorTests
{
    /// <summary>
    /// A 14-digit GTIN; the constructor maps it to a product holding one packaging with it.
    /// </summary>
    private const string Gtin = "05601234567892";
    /// <summary>
    /// The GS1 group separator, which ends a variable-length field such as the AI 10 lot so the
    /// next AI can start.
    /// </summary>
    private const char GS = '\u001d';

    private readonly IHandlingUnitService _handlingUnits = Substitute.For<IHandlingUnitService>();
    private readonly IProductService _products = Substitute.For<IProductService>();
    private readonly Product _product;
    private readonly ProductPackaging _packaging;

    public BarcodeProcessorTests()
    {
        _packaging = new ProductPackaging { Id = Guid.NewGuid(), GTIN = Gtin };
        _product = new Product { Id = Guid.NewGuid(), ProductPackagings = [_packaging] };
        // Tests that expect a ProductId from a GS1 or box-QR GTIN rely on this packaging lookup.
        _products.FindByPackagingGTINAsync(Gtin, Arg.Any<string[]>()).Returns(_product);
    }

    private async Task<BarcodeProcessor> CreateAsync()
    {
        var processor = new BarcodeProcessor(new WinGs1Enconder(), _handlingUnits, _products);
        await processor.InitializeAsync();
        return processor;
    }

    [Fact]
    public async Task Gs1_pallet_label_yields_its_sscc()
    {
        // AI 00 followed by the 18-digit SSCC; the processor returns those 18 digits without a
        // product.
        var result = await (await CreateAsync()).ProcessOutgoing("00356012345000000012");

        Assert.Equal(BarcodeType.GS1, result.BarcodeType);
        Assert.Equal("356012345000000012", result.Gs1Data!.Sscc);
        Assert.Null(result.ProductId);
    }

    [Fact]
    public async Task Gs1_product_label_yields_gtin_lot_dates_and_the_packaging()
    {
        // AI 01 GTIN, AI 10 lot ended by GS, then AI 11 and AI 15 dates in YYMMDD form; the GTIN
        // also resolves the product and the matching packaging.
        var result = await (await CreateAsync()).ProcessOutgoing($"01{Gtin}10L2612A{GS}1126121515270115");

        Assert.Equal(BarcodeType.GS1, result.BarcodeType);
        Assert.Equal(Gtin, result.Gs1Data!.Gtin);
        Assert.Equal("L2612A", result.Gs1Data.BatchOrLot);
        Assert.Equal(new DateTime(2026, 12, 15), result.Gs1Data.ProductionDate);
        Assert.Equal(new DateTime(2027, 1, 15), result.Gs1Data.BestBeforeDate);
        Assert.Equal(_product.Id, result.ProductId);
        Assert.Equal(_packaging.Id, result.ProductPackagingId);
    }

    [Fact]
    public async Task Box_qr_yields_its_fields_and_the_packaging()
    {
        // After the "001" prefix come eleven '!'-separated fields: GTIN, lot, best-before date as
        // day-month-year, quantity, grading operator, packing operator, batch document, operator,
        // lane, box code and product name, closed by '*'.
        var result = await (await CreateAsync()).ProcessOutgoing($"001{Gtin}!L2612A!15-01-2027!180!G1!P2!PB-7!OP3!4!BX-991!Ovos M*");

        Assert.Equal(BarcodeType.DraralixBoxQR, result.BarcodeType);
        var qr = result.DraralixBoxQrData!;
        Assert.Equal((Gtin, "L2612A", new DateTime(2027, 1, 15), 180), (qr.Gtin, qr.LotCode, qr.BestBeforeDate, qr.Quantity));
        Assert.Equal(("G1", "P2", "PB-7", "OP3", "4", "BX-991", "Ovos M"),
            (qr.GradingOperatorCode, qr.PackingOperatorCode, qr.ProductionBatchDocumentCode, qr.OperatorCode, qr.LaneNumber, qr.BoxCode, qr.ProductName));
        Assert.Equal(_product.Id, result.ProductId);
        Assert.Equal(_packaging.Id, result.ProductPackagingId);
    }

    [Fact]
    public async Task Box_qr_with_blank_date_and_quantity_gives_min_date_and_zero()
    {
        // Blank date and quantity fields still parse: the date becomes DateTime.MinValue and the
        // quantity 0.
        var result = await (await CreateAsync()).ProcessOutgoing($"001{Gtin}!L1!!!G!P!D!O!1!B!Name*");

        Assert.Equal(DateTime.MinValue, result.DraralixBoxQrData!.BestBeforeDate);
        Assert.Equal(0, result.DraralixBoxQrData.Quantity);
    }

    [Fact]
    public async Task Gs1_date_with_day_00_is_not_read()
    {
        // AI 15 with day 00 still counts as GS1, but the processor leaves the best-before date
        // null.
        var result = await (await CreateAsync()).ProcessOutgoing($"01{Gtin}15271200");

        Assert.Equal(BarcodeType.GS1, result.BarcodeType);
        Assert.Null(result.Gs1Data!.BestBeforeDate);
    }

    [Theory]
    [InlineData("")]
    [InlineData("   ")]
    public async Task Blank_text_is_rejected(string text)
    {
        var processor = await CreateAsync();

        // Empty and whitespace-only text throw ArgumentNullException from both methods.
        await Assert.ThrowsAsync<ArgumentNullException>(() => processor.ProcessOutgoing(text));
        await Assert.ThrowsAsync<ArgumentNullException>(() => processor.ProcessIncoming(text));
    }

    [Fact]
    public async Task Outgoing_local_lookups_run_label_then_barcode_then_reference()
    {
        var unit = new HandlingUnit { Id = Guid.NewGuid() };
        // "PAL-1" is stubbed as both a pallet label and a product barcode, so the handling-unit
        // result below shows the label lookup runs first.
        _handlingUnits.FindByLabelCodeAsync("PAL-1", Arg.Any<string[]>()).Returns(unit);
        _products.FindByBarcodeAsync("PAL-1", Arg.Any<string[]>()).Returns(_product);
        _products.FindByBarcodeAsync("5601234000012", Arg.Any<string[]>()).Returns(_product);
        _products.FindByReferenceAsync("REF-9", Arg.Any<string[]>()).Returns(_product);
        var processor = await CreateAsync();

        var byLabel = await processor.ProcessOutgoing("PAL-1");
        var byBarcode = await processor.ProcessOutgoing("5601234000012");
        var byReference = await processor.ProcessOutgoing("REF-9");
        // Text that matches no lookup comes back as Unknown rather than throwing.
        var unknown = await processor.ProcessOutgoing("nothing-known");

        Assert.Equal((BarcodeType.HandlingUnit, unit.Id), (byLabel.BarcodeType, byLabel.HandlingUnitId));
        Assert.Equal((BarcodeType.ProductBarcode, _product.Id), (byBarcode.BarcodeType, byBarcode.ProductId));
        Assert.Equal((BarcodeType.ProductReference, _product.Id), (byReference.BarcodeType, byReference.ProductId));
        Assert.Equal(BarcodeType.Unknown, unknown.BarcodeType);
    }

    [Fact]
    public async Task Box_qr_with_a_missing_field_is_not_a_box_qr()
    {
        // With only ten fields, the box code is missing, so the text is not read as a box QR and
        // nothing else matches it.
        var result = await (await CreateAsync()).ProcessOutgoing($"001{Gtin}!L1!15-01-2027!180!G!P!D!O!1!Name*");

        Assert.Equal(BarcodeType.Unknown, result.BarcodeType);
    }

    [Fact]
    public async Task Incoming_tries_the_supplier_reference_before_gs1()
    {
        var supplierId = Guid.NewGuid();
        var text = $"01{Gtin}";
        // This text would also parse as GS1, so a SupplierReference result shows the supplier's
        // reference lookup runs first.
        _products.FindBySupplierReferenceAsync(supplierId, text, Arg.Any<string[]>()).Returns(_product);

        var result = await (await CreateAsync()).ProcessIncoming(text, supplierId);

        Assert.Equal((BarcodeType.SupplierReference, _product.Id), (result.BarcodeType, result.ProductId));
    }

    [Fact]
    public async Task Incoming_gs1_resolves_the_product_only_for_a_supplier()
    {
        var supplierId = Guid.NewGuid();
        _products.FindBySupplierGTINAsync(supplierId, Gtin, Arg.Any<string[]>()).Returns(_product);
        var processor = await CreateAsync();

        var withSupplier = await processor.ProcessIncoming($"01{Gtin}", supplierId);
        // The constructor's packaging lookup would find this GTIN, yet without a supplier
        // ProductId stays null, so incoming GS1 resolves products only through the supplier's
        // GTIN.
        var withoutSupplier = await processor.ProcessIncoming($"01{Gtin}");

        Assert.Equal((BarcodeType.GS1, _product.Id), (withSupplier.BarcodeType, withSupplier.ProductId));
        Assert.Equal(BarcodeType.GS1, withoutSupplier.BarcodeType);
        Assert.Null(withoutSupplier.ProductId);
    }
}
