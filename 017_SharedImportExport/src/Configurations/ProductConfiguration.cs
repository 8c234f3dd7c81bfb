using System.Linq.Expressions;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Interfaces;

namespace Shared.ImportExport.Configurations;

/// <summary>
/// Maps products to the "Produtos" sheet; export also emits one row per packaging, and import never
/// matches an existing product, so every row is handed to Save as given.
/// </summary>
public class ProductConfiguration : MappingConfiguration<Product>
{
    private readonly IProductService _productService;

    public override string SheetLabel { get; } = "Produtos";

    public ProductConfiguration(IProductService productService)
    {
        _productService = productService;
        Mappings =
        [
            new MappingItem<Product>
            {
                ColumnHeader = "Referencia",
                ExportSelector = c => c.Reference,
                IsRequired = true
            },
            new MappingItem<Product>
            {
                ColumnHeader = "Nome",
                ExportSelector = c => c.Name,
                IsRequired = true
            },
            new MappingItem<Product>
            {
                ColumnHeader = "Tipo",
                ExportSelector = c => c.ProductType.Name,
                IsRequired = true
            },
            new MappingItem<Product>
            {
                ColumnHeader = "Unidade",
                ExportSelector = c => c.UOM.Name,
                IsRequired = true
            },
            new MappingItem<Product>
            {
                ColumnHeader = "GTIN",
                ExportSelector = c => c.GTIN,
            },
            new MappingItem<Product>
            {
                ColumnHeader = "Ativo",
                ExportSelector = c => c.IsActive,
            },
            new MappingItem<Product>
            {
                ColumnHeader = "Referencia Alt",
                ExportSelector = c => c.AltReference,
            }
        ];
    }

    public override async Task<List<Product>> GetAll()
    {
        // Type and unit are needed by the "Tipo" and "Unidade" export selectors; packagings feed
        // the extra child rows.
        string[] includes = ["ProductType", "UOM", "ProductPackagings"];
        var products = await _productService.GetAllAsync(null, null, includes);

        var result = new List<Product>();
        foreach (var product in products)
        {
            result.Add(product);
            // A null packaging collection is treated as empty, so the product still exports as a
            // single row.
            foreach (var packaging in product.ProductPackagings ?? [])
            {
                // Each packaging becomes a row with an empty reference, its own name, GTIN and alt
                // reference, and everything else copied from the parent, placed right after the
                // parent.
                var child = new Product
                {
                    Reference = string.Empty,
                    Name = packaging.Name ?? "",
                    GTIN = packaging.GTIN,
                    ExpirationDays = product.ExpirationDays,
                    ProductTypeId = product.ProductTypeId,
                    UOMId = product.UOMId,
                    EggGradeId = product.EggGradeId,
                    EggProductionSystemId = product.EggProductionSystemId,
                    EggSizeId = product.EggSizeId,
                    EggDefectId = product.EggDefectId,
                    StockTrackingTypeId = product.StockTrackingTypeId,
                    IsActive = product.IsActive,
                    HasQualityControl = product.HasQualityControl,
                    CanBePurchased = product.CanBePurchased,
                    CanBeSold = product.CanBeSold,
                    DefaultPurchaseUOMId = product.DefaultPurchaseUOMId,
                    DefaultSalesUOMId = product.DefaultSalesUOMId,
                    OperationalUOMId = product.OperationalUOMId,
                    AltReference = packaging.AltReference ?? "",
                    ProductType = product.ProductType,
                    UOM = product.UOM,
                };
                result.Add(child);
            }
        }
        return result;
    }

    public override async Task<Product?> Find(IDictionary<string, string> rowData)
    {
        // Always returns null, so no imported row is ever paired with an existing product.
        await Task.CompletedTask;
        return null;
    }

    public override async Task<SaveManyResult> Save(List<Product> items)
    {
        return await _productService.SaveManyAsync(items);
    }
}
