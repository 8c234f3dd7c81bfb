using Shared.Common.Entities;

namespace Shared.Util;

/// <summary>
/// Include paths for loading supplier records.
/// </summary>
public static class SupplierUtil
{
    /// <summary>
    /// Includes to be used *when fetching* entity for edit operations: country, egg producer sites
    /// and the product types the supplier delivers.
    /// </summary>
    public static string[] EditIncludes =>
    [
        nameof(Supplier.Country),
        nameof(Supplier.EggProducerSites),
        $"{nameof(Supplier.EggProducerSites)}.{nameof(EggProducerSite.EggProductionSystem)}",
        nameof(Supplier.SupplierProductTypes),
        $"{nameof(Supplier.SupplierProductTypes)}.{nameof(SupplierProductType.ProductType)}",
    ];
}
