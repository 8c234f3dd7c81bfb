using Shared.Common.Entities;

namespace Shared.Util;

/// <summary>
/// Include paths for loading products, and the egg size labels printed for a product.
/// </summary>
public static class ProductUtil
{
    /// <summary>
    /// The references a product needs wherever it is shown or counted: type, units, grade, size,
    /// production system, defect, stock tracking and packagings.
    /// </summary>
    public static string[] MinimalIncludes =>
    [
        nameof(Product.ProductType),
        $"{nameof(Product.ProductType)}.{nameof(ProductType.LotType)}",
        nameof(Product.UOM),
        nameof(Product.DefaultPurchaseUOM),
        nameof(Product.DefaultSalesUOM),
        nameof(Product.OperationalUOM),
        nameof(Product.EggGrade),
        nameof(Product.EggSize),
        nameof(Product.EggProductionSystem),
        nameof(Product.EggDefect),
        nameof(Product.StockTrackingType),
        nameof(Product.ProductUoms),
        $"{nameof(Product.ProductUoms)}.{nameof(ProductUom.UOM)}",
        nameof(Product.ProductPackagings),
    ];

    /// <summary>
    /// Includes to be used *when fetching* entity for edit operations.
    /// </summary>
    public static string[] EditIncludes =>
    [
        .. MinimalIncludes,
        nameof(Product.PackagingMaterialType),
        nameof(Product.ProductSuppliers),
        nameof(Product.ProductEggSizeMappings),
        $"{nameof(Product.ProductEggSizeMappings)}.{nameof(ProductEggSizeMapping.EggSize)}",
        nameof(Product.ProductHandlingUnitTypeMappings),
        nameof(Product.BOMs),
    ];

    /// <summary>
    /// Includes to be used *when fetching* entity for production run operations.
    /// </summary>
    public static string[] ProductionRunIncludes =>
    [
        .. MinimalIncludes,
        nameof(Product.ProductEggSizeMappings),
        $"{nameof(Product.ProductEggSizeMappings)}.{nameof(ProductEggSizeMapping.EggSize)}",
        nameof(Product.BOMs),
    ];

    /// <summary>
    /// The product's egg size codes: those of its size mappings joined with "/", else its own size.
    /// </summary>
    public static string GetEggSizeCode(Product product) =>
        JoinSizes(product, s => s.Code);

    public static string GetEggSizeDescription(Product product) =>
        JoinSizes(product, s => string.IsNullOrWhiteSpace(s.Description) ? s.Name : s.Description);

    private static string JoinSizes(Product product, Func<EggSize, string> text)
    {
        var sizes = product.ProductEggSizeMappings
            .Where(m => m.EggSize != null)
            .Select(m => m.EggSize!)
            .OrderBy(s => s.MinWeight)
            .ToList();
        if (sizes.Count == 0 && product.EggSize != null)
        {
            sizes.Add(product.EggSize);
        }
        return string.Join("/", sizes.Select(text));
    }
}
