/*
 * Turns scanned barcode text into a BarcodeParseResult by working out its kind and looking up
 * matching product, packaging or handling-unit ids through the injected services. ProcessOutgoing
 * tries in this order: GS1 parsing, then the Draralix box QR layout, then local lookups by
 * handling-unit label, product barcode and product reference. ProcessIncoming reverses the
 * priority: local lookups (supplier reference, product barcode, product reference) run before GS1,
 * and it never tries the Draralix layout or handling units. Both paths return a result with
 * BarcodeType Unknown rather than null when nothing matches. InitializeAsync sets up the GS1
 * encoder that both paths call for parsing.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;
using System.Globalization;

namespace Shared.Client.Services;

// DraraLixBox QR data:
// 001{GTIN(14 characters)}!{LOTCODE}!{BEST BEFORE DATE (dd-mm-yyyy), leave blank if must not be printed}!{QUANTITY - leave blank if must not be printed}!{user code GRADING}!{user code PACKAGING}!{prod batch. doc}!{user code OPERATOR}!{LANE NUMBER}!{CODE OF THE CARTON}!PRODUCT NAME*

public sealed class DraralixBoxQrData
{
    /// <summary>
    /// Filled only by TryProcessDraralixBoxQr, each string trimmed and taken in the field order
    /// shown in the layout comment above.
    /// </summary>
    required public string Gtin { get; set; }
    required public string LotCode { get; set; }
    /// <summary>
    /// Holds DateTime.MinValue when the QR field is blank or not in dd-MM-yyyy form, because the
    /// property is non-nullable.
    /// </summary>
    required public DateTime BestBeforeDate { get; set; }
    /// <summary>
    /// Holds 0 when the QR field is blank or not an integer, so a printed 0 and a missing quantity
    /// look the same.
    /// </summary>
    required public int Quantity { get; set; }
    required public string GradingOperatorCode { get; set; }
    required public string PackingOperatorCode { get; set; }
    required public string ProductionBatchDocumentCode { get; set; }
    required public string OperatorCode { get; set; }
    required public string LaneNumber { get; set; }
    required public string BoxCode { get; set; }
    required public string ProductName { get; set; }
}

/// <summary>
/// Values read from GS1 application identifiers: 00 SSCC, 01 GTIN, 02 contained GTIN, 10 batch,
/// 11/13/15/17 dates, 21 serial, 30 and 37 counts. Any identifier missing from the scan leaves its
/// property null, and a date that is not yyMMdd is null as well.
/// </summary>
public sealed class Gs1Data
{
    public string? Sscc { get; init; }
    public string? Gtin { get; init; }
    public string? TradeItemGtin { get; init; }
    public string? BatchOrLot { get; init; }
    public DateTime? ProductionDate { get; init; }
    public DateTime? PackagingDate { get; init; }
    public DateTime? BestBeforeDate { get; init; }
    public DateTime? ExpirationDate { get; init; }
    public string? SerialNumber { get; init; }
    public int? VariableCount { get; init; }
    public int? TradeItemCount { get; init; }
}

/// <summary>
/// BarcodeType tells which other properties can be set: GS1 sets Gs1Data and possibly
/// ProductId/ProductPackagingId, DraralixBoxQR sets DraralixBoxQrData and possibly the ids,
/// HandlingUnit sets HandlingUnitId, the reference and barcode kinds set ProductId, and Unknown
/// sets nothing.
/// </summary>
public sealed class BarcodeParseResult
{
    required public BarcodeType BarcodeType { get; init; }
    public Guid? HandlingUnitId { get; init; }
    public Guid? ProductId { get; init; }
    public Guid? ProductPackagingId { get; init; }
    public Gs1Data? Gs1Data { get; init; }
    public DraralixBoxQrData? DraralixBoxQrData { get; init; }
}

public sealed class BarcodeProcessor
{
    private readonly IGS1Encoder _gs1Encoder;
    private readonly IHandlingUnitService _handlingUnitService;
    private readonly IProductService _productService;

    public BarcodeProcessor(IGS1Encoder gs1Encoder, IHandlingUnitService handlingUnitService, IProductService productService)
    {
        _gs1Encoder = gs1Encoder;
        _handlingUnitService = handlingUnitService;
        _productService = productService;
    }

    public async Task InitializeAsync()
    {
        await _gs1Encoder.InitializeAsync();
        // Passes 1 and false to the encoder after it is initialized, so this call depends on the
        // line above completing first.
        await _gs1Encoder.SetValidationEnabled(1, false);
    }

    /// <summary>
    /// GS1 wins over every other reading here, so text that the encoder splits into any identifier
    /// is never looked up as a label, barcode or reference.
    /// </summary>
    public async Task<BarcodeParseResult> ProcessOutgoing(string barcodeText)
    {
        // Whitespace-only text is rejected with the same ArgumentNullException as null or empty
        // text.
        if (string.IsNullOrWhiteSpace(barcodeText))
        {
            throw new ArgumentNullException(nameof(barcodeText));
        }

        var gs1Data = await TryProcessGS1Async(barcodeText);
        if (gs1Data != null)
        {
            Guid? productId = null;
            Guid? productPackagingId = null;

            // AI 01 is preferred; AI 02 is used only when 01 is absent.
            var gtin = gs1Data.Gtin ?? gs1Data.TradeItemGtin;
            if (!string.IsNullOrWhiteSpace(gtin))
            {
                // Assumption: for GS1 barcodes the payload GTIN identifies the product packaging GTIN.
                var product = await _productService.FindByPackagingGTINAsync(gtin, ["ProductPackagings"]);
                if (product != null)
                {
                    productId = product.Id;
                    // Matches the packaging by exact GTIN string. If the product is found but none
                    // of its packagings match, ProductId is set and ProductPackagingId stays null.
                    var packaging = product.ProductPackagings?.FirstOrDefault(pp => pp.GTIN == gtin);
                    productPackagingId = packaging?.Id;
                }
            }

            return new BarcodeParseResult
            {
                BarcodeType = BarcodeType.GS1,
                ProductId = productId,
                ProductPackagingId = productPackagingId,
                Gs1Data = gs1Data,
            };
        }

        // Reached only when GS1 parsing produced no identifiers at all.
        var draralixBoxData = TryProcessDraralixBoxQr(barcodeText);
        if (draralixBoxData != null)
        {
            Guid? productId = null;
            Guid? productPackagingId = null;

            var gtin = draralixBoxData.Gtin;
            if (!string.IsNullOrWhiteSpace(gtin))
            {
                // Assumption: Draralix Box QR GTIN identifies the product packaging GTIN.
                var product = await _productService.FindByPackagingGTINAsync(gtin, ["ProductPackagings"]);
                if (product != null)
                {
                    productId = product.Id;
                    var packaging = product.ProductPackagings?.FirstOrDefault(pp => pp.GTIN == gtin);
                    productPackagingId = packaging?.Id;
                }
            }

            return new BarcodeParseResult
            {
                BarcodeType = BarcodeType.DraralixBoxQR,
                ProductId = productId,
                ProductPackagingId = productPackagingId,
                DraralixBoxQrData = draralixBoxData,
            };
        }

        // First local match wins in FindOutgoingLocalProduct, so a handling-unit label hides a
        // product with the same barcode.
        var localProduct = await FindOutgoingLocalProduct(barcodeText);
        if (localProduct != null)
        {
            return localProduct;
        }

        return new BarcodeParseResult
        {
            BarcodeType = BarcodeType.Unknown,
        };
    }

    /// <summary>
    /// Local lookups come first, so a supplier reference or product barcode that also parses as GS1
    /// is reported as the local match.
    /// </summary>
    public async Task<BarcodeParseResult> ProcessIncoming(string barcodeText, Guid? supplierId = null)
    {
        Console.WriteLine($"Processing incoming barcode '{barcodeText}' for supplierId '{supplierId}'");

        if (string.IsNullOrWhiteSpace(barcodeText))
        {
            throw new ArgumentNullException(nameof(barcodeText));
        }

        Console.WriteLine($"Searching incoming local product...");

        var localProduct = await FindIncomingLocalProduct(barcodeText, supplierId);
        if (localProduct != null)
        {
            return localProduct;
        }

        Console.WriteLine($"Trying to process GS1...");

        var gs1Data = await TryProcessGS1Async(barcodeText);

        Console.WriteLine($"GS1 data: {(gs1Data != null ? "found" : "null")}");

        if (gs1Data != null)
        {
            Guid? productId = null;

            var gtin = gs1Data.Gtin ?? gs1Data.TradeItemGtin;
            // Without a supplierId the GS1 result carries no ProductId. This path never sets
            // ProductPackagingId.
            if (supplierId != null && !string.IsNullOrWhiteSpace(gtin))
            {
                productId = (await _productService.FindBySupplierGTINAsync(supplierId.Value, gtin))?.Id;
            }

            return new BarcodeParseResult
            {
                BarcodeType = BarcodeType.GS1,
                ProductId = productId,
                Gs1Data = gs1Data,
            };
        }

        return new BarcodeParseResult
        {
            BarcodeType = BarcodeType.Unknown,
        };
    }

    /// <summary>
    /// Returns null unless the text starts with "001", ends with "*" and splits into exactly 11
    /// fields; missing dates and quantities inside an accepted QR do not reject it.
    /// </summary>
    private DraralixBoxQrData? TryProcessDraralixBoxQr(string barcodeText)
    {
        // 001{GTIN(14 chars)}!{LOTCODE}!{BEST BEFORE DATE (dd-mm-yyyy)}!{QUANTITY}!{GRADING}!{PACKING}!{PROD BATCH. DOC}!{OPERATOR}!{LANE NUMBER}!{BOX CODE}!{PRODUCT NAME}*
        if (!barcodeText.StartsWith("001", StringComparison.Ordinal) ||
            !barcodeText.EndsWith("*", StringComparison.Ordinal))
        {
            return null;
        }

        // Drops the three-character prefix and the trailing star: "001A!B*" gives "A!B". Text
        // "001*" gives an empty inner string, one part, and so null.
        var inner = barcodeText.Substring(3, barcodeText.Length - 4);
        var parts = inner.Split('!');
        // A "!" inside the product name or any other field gives 12 or more parts and rejects the
        // whole code.
        if (parts.Length != 11)
        {
            return null;
        }

        var gtin = parts[0].Trim();
        var lotCode = parts[1].Trim();
        var bestBeforeDate = TryParseDateTimeDraralixQr(parts[2]) ?? DateTime.MinValue;

        var quantity = TryParseInt(parts[3]) ?? 0;

        var gradingOperatorCode = parts[4].Trim();
        var packingOperatorCode = parts[5].Trim();
        var productionBatchDocumentCode = parts[6].Trim();
        var operatorCode = parts[7].Trim();
        var laneNumber = parts[8].Trim();
        var boxCode = parts[9].Trim();
        var productName = parts[10].Trim();

        return new DraralixBoxQrData
        {
            Gtin = gtin,
            LotCode = lotCode,
            BestBeforeDate = bestBeforeDate,
            Quantity = quantity,
            GradingOperatorCode = gradingOperatorCode,
            PackingOperatorCode = packingOperatorCode,
            ProductionBatchDocumentCode = productionBatchDocumentCode,
            OperatorCode = operatorCode,
            LaneNumber = laneNumber,
            BoxCode = boxCode,
            ProductName = productName
        };
    }

    /// <summary>
    /// Two-digit years follow the invariant Gregorian calendar, so "250131" reads as 31 January
    /// 2025 and "990101" as 1 January 1999. A day of "00" fails the exact parse and yields null.
    /// </summary>
    private static DateTime? TryParseDateTimeGs1(string s)
    {
        if (string.IsNullOrWhiteSpace(s))
        {
            return null;
        }

        return DateTime.TryParseExact(s, "yyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var dt)
            ? dt
            : null;
    }

    private static DateTime? TryParseDateTimeDraralixQr(string s)
    {
        if (string.IsNullOrWhiteSpace(s))
        {
            return null;
        }

        return DateTime.TryParseExact(s, "dd-MM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var dt)
            ? dt
            : null;
    }

    /// <summary>
    /// NumberStyles.Number accepts signs, surrounding spaces and invariant thousands separators, so
    /// "1,200" gives 1200; "12.5" fails and gives null.
    /// </summary>
    private static int? TryParseInt(string s)
    {
        if (string.IsNullOrWhiteSpace(s))
        {
            return null;
        }

        return int.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out var i)
            ? i
            : null;
    }

    /// <summary>
    /// Any non-empty identifier map counts as GS1, even when none of the identifiers read below are
    /// in it, in which case every property is null.
    /// </summary>
    private async Task<Gs1Data?> TryProcessGS1Async(string barcodeText)
    {
        var aiMap = await _gs1Encoder.TryParse(barcodeText);
        if (!aiMap.Any())
        {
            return null;
        }

        return new Gs1Data
        {
            Sscc = aiMap.GetValueOrDefault("00"),
            Gtin = aiMap.GetValueOrDefault("01"),
            TradeItemGtin = aiMap.GetValueOrDefault("02"),
            BatchOrLot = aiMap.GetValueOrDefault("10"),
            ProductionDate = TryParseDateTimeGs1(aiMap.GetValueOrDefault("11") ?? string.Empty),
            PackagingDate = TryParseDateTimeGs1(aiMap.GetValueOrDefault("13") ?? string.Empty),
            BestBeforeDate = TryParseDateTimeGs1(aiMap.GetValueOrDefault("15") ?? string.Empty),
            ExpirationDate = TryParseDateTimeGs1(aiMap.GetValueOrDefault("17") ?? string.Empty),
            SerialNumber = aiMap.GetValueOrDefault("21"),
            VariableCount = TryParseInt(aiMap.GetValueOrDefault("30") ?? string.Empty),
            TradeItemCount = TryParseInt(aiMap.GetValueOrDefault("37") ?? string.Empty)
        };
    }

    /// <summary>
    /// Returns null when no lookup matches so ProcessOutgoing can fall back to Unknown; lookups run
    /// in order and stop at the first hit.
    /// </summary>
    private async Task<BarcodeParseResult?> FindOutgoingLocalProduct(string barcodeText)
    {
        var handlingUnit = await _handlingUnitService.FindByLabelCodeAsync(barcodeText);
        if (handlingUnit != null)
        {
            return new BarcodeParseResult
            {
                BarcodeType = BarcodeType.HandlingUnit,
                HandlingUnitId = handlingUnit.Id,
            };
        }

        var product = await _productService.FindByBarcodeAsync(barcodeText);
        if (product != null)
        {
            return new BarcodeParseResult
            {
                BarcodeType = BarcodeType.ProductBarcode,
                ProductId = product.Id,
            };
        }

        var productByReference = await _productService.FindByReferenceAsync(barcodeText);
        if (productByReference != null)
        {
            return new BarcodeParseResult
            {
                BarcodeType = BarcodeType.ProductReference,
                ProductId = productByReference.Id,
            };
        }

        return null;
    }

    /// <summary>
    /// Same fallback order as the outgoing lookup minus the handling-unit label, with a
    /// supplier-reference lookup placed first when a supplierId is given.
    /// </summary>
    private async Task<BarcodeParseResult?> FindIncomingLocalProduct(string barcodeText, Guid? supplierId)
    {
        Console.WriteLine($"Searching incoming local product for barcode '{barcodeText}' and supplierId '{supplierId}'");

        // A null supplierId skips straight to the product barcode lookup.
        if (supplierId != null)
        {
            var productBySupplierRef = await _productService.FindBySupplierReferenceAsync(supplierId.Value, barcodeText);
            if (productBySupplierRef != null)
            {
                Console.WriteLine($"Found product by supplier reference: {productBySupplierRef.Name}");

                return new BarcodeParseResult
                {
                    BarcodeType = BarcodeType.SupplierReference,
                    ProductId = productBySupplierRef.Id,
                };
            }
        }

        Console.WriteLine($"Searching by handling unit...");

        var product = await _productService.FindByBarcodeAsync(barcodeText);
        if (product != null)
        {
            Console.WriteLine($"Found product by barcode: {product.Name}");

            return new BarcodeParseResult
            {
                BarcodeType = BarcodeType.ProductBarcode,
                ProductId = product.Id,
            };
        }

        Console.WriteLine($"Searching by product reference...");

        var productByReference = await _productService.FindByReferenceAsync(barcodeText);

        Console.WriteLine($"Product by reference search result: {(productByReference != null ? productByReference.Name : "null")}");

        if (productByReference != null )
        {
            return new BarcodeParseResult { BarcodeType = BarcodeType.ProductReference, ProductId = productByReference.Id };
        }
        
        // Null sends ProcessIncoming on to GS1 parsing.
        return null;
    }
}
