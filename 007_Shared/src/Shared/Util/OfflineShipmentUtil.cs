using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Interfaces;

namespace Shared.Util;

/// <summary>
/// Include paths for loading offline shipments, and the SSCC code given to a pallet packed on one.
/// </summary>
public static class OfflineShipmentUtil
{
    private const string Lines = nameof(OfflineShipment.OfflineShipmentLines);
    private const string Allocations = $"{Lines}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}";

    /// <summary>
    /// This is the lightest set: only header references for list rows, and no lines.
    /// </summary>
    public static string[] PdaListIncludes =>
    [
        nameof(OfflineShipment.OfflineShipmentStatus),
        nameof(OfflineShipment.OriginLocation),
        nameof(OfflineShipment.Customer),
        nameof(OfflineShipment.Carrier),
    ];

    /// <summary>
    /// Includes to be used *when fetching* entity for edit operations: header references, and lines
    /// and allocations with their products (units, packagings), units and packagings.
    /// </summary>
    public static string[] Includes =>
    [
        .. PdaListIncludes,
        nameof(OfflineShipment.DeliveryCustomerAddress),
        $"{nameof(OfflineShipment.DeliveryCustomerAddress)}.{nameof(CustomerAddress.Country)}",
        Lines,
        $"{Lines}.{nameof(OfflineShipmentLine.Product)}",
        .. ProductUtil.MinimalIncludes.Select(i => $"{Lines}.{nameof(OfflineShipmentLine.Product)}.{i}"),
        $"{Lines}.{nameof(OfflineShipmentLine.Product)}.{nameof(Product.ProductPackagings)}",
        $"{Lines}.{nameof(OfflineShipmentLine.UOM)}",
        $"{Lines}.{nameof(OfflineShipmentLine.MainUOM)}",
        Allocations,
        $"{Allocations}.{nameof(OfflineShipmentLineAllocation.Product)}",
        .. ProductUtil.MinimalIncludes.Select(i => $"{Allocations}.{nameof(OfflineShipmentLineAllocation.Product)}.{i}"),
        $"{Allocations}.{nameof(OfflineShipmentLineAllocation.Product)}.{nameof(Product.ProductPackagings)}",
        $"{Allocations}.{nameof(OfflineShipmentLineAllocation.ProductPackaging)}",
        $"{Allocations}.{nameof(OfflineShipmentLineAllocation.UOM)}",
        $"{Allocations}.{nameof(OfflineShipmentLineAllocation.MainUOM)}",
    ];

    /// <summary>
    /// These are the navigations a printed offline shipment and its pallet labels read.
    /// </summary>
    public static string[] PrintIncludes =>
    [
        nameof(OfflineShipment.OriginLocation),
        $"{nameof(OfflineShipment.OriginLocation)}.{nameof(Location.Country)}",
        nameof(OfflineShipment.Customer),
        nameof(OfflineShipment.DeliveryCustomerAddress),
        $"{nameof(OfflineShipment.DeliveryCustomerAddress)}.{nameof(CustomerAddress.Country)}",
        nameof(OfflineShipment.Carrier),
        Lines,
        $"{Lines}.{nameof(OfflineShipmentLine.Product)}",
        $"{Lines}.{nameof(OfflineShipmentLine.UOM)}",
        Allocations,
        $"{Allocations}.{nameof(OfflineShipmentLineAllocation.MainUOM)}",
        $"{Allocations}.{nameof(OfflineShipmentLineAllocation.Product)}",
        $"{Allocations}.{nameof(OfflineShipmentLineAllocation.Product)}.{nameof(Product.ProductUoms)}",
        $"{Allocations}.{nameof(OfflineShipmentLineAllocation.Product)}.{nameof(Product.ProductUoms)}.{nameof(ProductUom.UOM)}",
        $"{Allocations}.{nameof(OfflineShipmentLineAllocation.ProductPackaging)}",
    ];

    /// <summary>
    /// Allocates the next SSCC number for the company GS1 prefix and returns the 18-digit code:
    /// extension digit 0, the prefix, the counter padded to 17 digits in all, then the check digit.
    /// Fails when the company has no GS1 prefix or the counter cannot be allocated.
    /// </summary>
    public static async Task<Result<string>> TryCreateSsccCodeAsync(Company company, ISequenceCounterService sequenceCounterService)
    {
        if (String.IsNullOrWhiteSpace(company.GS1Prefix))
        {
            return Result<string>.Fail("O prefixo GS1 da empresa não está definido.");
        }
        try
        {
            var extensionDigit = 0;
            Int64 counter = await sequenceCounterService.AllocateNextSsccNumberAsync(company.GS1Prefix, extensionDigit);
            var suffixLength = 17 - 1 - company.GS1Prefix.Length;
            String sscc = $"{extensionDigit}{company.GS1Prefix}{counter.ToString($"D{suffixLength}")}";
            return Result<string>.Success($"{sscc}{GtinUtil.CalculateCheckDigit(sscc)}");
        }
        catch (Exception ex)
        {
            return Result<string>.Fail(ex.Message);
        }
    }
}
