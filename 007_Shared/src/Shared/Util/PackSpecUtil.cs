using Shared.Common.Entities;

namespace Shared.Util;

/// <summary>
/// Include paths for loading pack specifications.
/// </summary>
public static class PackSpecUtil
{
    private const string Products = nameof(PackSpec.PackSpecProducts);
    private const string Materials = $"{nameof(PackSpec.PackSpecLevels)}.{nameof(PackSpecLevel.PackSpecMaterials)}";

    /// <summary>
    /// Includes to be used *when fetching* entity for edit operations: handling unit type,
    /// operation types, products with their units, levels with their materials, and warehouses.
    /// </summary>
    public static string[] EditIncludes =>
    [
        nameof(PackSpec.HandlingUnitType),
        nameof(PackSpec.PackSpecOperationTypes),
        Products,
        $"{Products}.{nameof(PackSpecProduct.Product)}",
        $"{Products}.{nameof(PackSpecProduct.QuantityUOM)}",
        $"{Products}.{nameof(PackSpecProduct.TotalQuantityUOM)}",
        nameof(PackSpec.PackSpecLevels),
        Materials,
        $"{Materials}.{nameof(PackSpecMaterial.Product)}",
        $"{Materials}.{nameof(PackSpecMaterial.UOM)}",
        $"{Materials}.{nameof(PackSpecMaterial.SeparatorProduct)}",
        $"{Materials}.{nameof(PackSpecMaterial.SeparatorUOM)}",
        nameof(PackSpec.PackSpecWarehouses),
        $"{nameof(PackSpec.PackSpecWarehouses)}.{nameof(PackSpecWarehouse.Location)}",
    ];
}
