/*
 * Product rows for the "Produtos" sheet come from the product, type, unit-of-measure and
 * stock-tracking-type services held in the fields. The column mappings hold both the export
 * selectors and the import setters. Export through GetAll writes each product row followed by rows
 * built from that product's packagings. On import, Find uses a row's Referencia cell to fetch an
 * existing product. The Tipo and Unidade setters turn names into ids. Save passes the whole batch
 * to the product service in one call.
 */
using System.Linq.Expressions;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Interfaces;

namespace Shared.ImportExport.Configurations;

/// <summary>
/// Maps products to the "Produtos" sheet; export also emits one row per packaging, and import
/// updates the product of a row's reference or creates a new one.
/// </summary>
public class ProductConfiguration : MappingConfiguration<Product>
{
    /// <summary>
    /// Only the two PropertySetter lambdas use the type, unit and tracking-type services, and only
    /// during import; GetAll, Find and Save use the product service.
    /// </summary>
    private readonly IProductService _productService;
    private readonly IProductTypeService _productTypeService;
    private readonly IUOMService _uomService;
    private readonly IStockTrackingTypeService _stockTrackingTypeService;

    public override string SheetLabel { get; } = "Produtos";

    public ProductConfiguration(IProductService productService, IProductTypeService productTypeService,
        IUOMService uomService, IStockTrackingTypeService stockTrackingTypeService)
    {
        _productService = productService;
        _productTypeService = productTypeService;
        _uomService = uomService;
        _stockTrackingTypeService = stockTrackingTypeService;
        // Referencia, Nome, Tipo and Unidade are required, and only Tipo and Unidade have a
        // PropertySetter, because the sheet holds names where the entity needs foreign-key ids.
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
                IsRequired = true,
                PropertySetter = async (product, name) =>
                {
                    // Every call loads all product types with their LotType and picks the first
                    // exact, case-sensitive name match. An unknown name throws with the name in
                    // the message.
                    var productType = (await _productTypeService.GetAllAsync(["LotType"])).FirstOrDefault(t => t.Name == name)
                        ?? throw new Exception($"Tipo de produto não encontrado: {name}");
                    product.ProductTypeId = productType.Id;

                    // As the product screen does on a type change: a "custom" lot type tracks by
                    // quantity, any other lot type (or none) by lot.
                    var trackingCode = productType.LotType?.Code == "custom" ? StockTrackingType.QuantityCode : StockTrackingType.LotCode;
                    // The type setter also changes tracking. If no tracking type has the chosen
                    // code, StockTrackingTypeId becomes null and nothing is thrown, unlike the
                    // type and unit lookups.
                    product.StockTrackingTypeId = (await _stockTrackingTypeService.GetAllAsync()).FirstOrDefault(s => s.Code == trackingCode)?.Id;
                }
            },
            new MappingItem<Product>
            {
                ColumnHeader = "Unidade",
                ExportSelector = c => c.UOM.Name,
                IsRequired = true,
                PropertySetter = async (product, name) =>
                {
                    // The null-conditional treats a null list from the service like a name with no
                    // match, so both throw the same error.
                    var uom = (await _uomService.GetAllAsync())?.FirstOrDefault(u => u.Name == name)
                        ?? throw new Exception($"Unidade não encontrada: {name}");
                    product.UOMId = uom.Id;
                }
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
        // ProductType and UOM are included so the Tipo and Unidade selectors can read their Name,
        // and ProductPackagings so the packaging rows can be built.
        string[] includes = ["ProductType", "UOM", "ProductPackagings"];
        var products = await _productService.GetAllAsync(null, null, includes);

        var result = new List<Product>();
        foreach (var product in products)
        {
            result.Add(product);
            // A null packaging collection counts as empty. For example, a product with two
            // packagings gives three rows: the product, then one row per packaging.
            foreach (var packaging in product.ProductPackagings ?? [])
            {
                // The packaging row is a new Product that is never saved here. It copies the
                // parent's ids and flags and shares its ProductType and UOM objects so Tipo and
                // Unidade export the same way. Reference is empty and Name, GTIN and AltReference
                // come from the packaging.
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
        // Existing products are matched by Referencia; a blank reference (as the exported
        // packaging rows have) yields null and the row is created as new.
        var referenceMapping = FindMappingByProperty(c => c.Reference) ?? throw new InvalidOperationException("Reference mapping not found.");
        if (rowData.TryGetValue(referenceMapping.ColumnHeader, out var reference) && !string.IsNullOrWhiteSpace(reference))
        {
            return await _productService.FindByReferenceAsync(reference);
        }

        return null;
    }

    public override async Task<SaveManyResult> Save(List<Product> items)
    {
        // The batch goes to the service as is, with no check for repeated references in this
        // method.
        return await _productService.SaveManyAsync(items);
    }
}
