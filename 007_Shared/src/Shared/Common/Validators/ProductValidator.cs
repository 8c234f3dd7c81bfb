/*
 * Validates a product and its child records, returning the first failed rule or success. Header
 * fields are checked first, then the rules for lot tracking, for purchase and sales units, and for
 * the raw and packaged egg types. Last come the packagings, suppliers and alternative units,
 * through the nested validators held in the fields. Null child collections are treated as empty
 * and are left unchanged on the product.
 */
using Shared.Common.Entities;

namespace Shared.Common.Validators
{
    public class ProductValidator
    {
        private readonly ProductPackagingValidator _productPackagingValidator = new ProductPackagingValidator();
        private readonly ProductSupplierValidator _productSupplierValidator = new ProductSupplierValidator();
        private readonly ProductUomValidator _productUomValidator = new ProductUomValidator();

        public ValidationResult Validate(Product product)
        {
            if(string.IsNullOrWhiteSpace(product.Name))
            {
                return ValidationResult.Fail("Nome inválido ou vazio");
            }

            // ProductType and StockTrackingType must be checked for null here, because the lot and
            // type-code rules below read their properties without further null checks.
            if(product.ProductType == null)
            {
                return ValidationResult.Fail("Tipo inválido ou vazio");
            }

            if(product.UOM == null)
            {
                return ValidationResult.Fail("Unidade inválida ou vazia");
            }

            if(product.StockTrackingType == null)
            {
                return ValidationResult.Fail("Controlo de Stock inválido ou vazio");
            }

            // A product type with a lot type other than "custom" forces lot-based stock tracking.
            // A type with no lot type, or with the "custom" one, allows any tracking type.
            if(product.ProductType.LotType != null)
            {
                // validate if any lot type is set, the stock tracking type must be lot
                if(product.ProductType.LotType.Code != "custom")
                {
                    if(product.StockTrackingType.Code != "lot")
                    {
                        return ValidationResult.Fail("Controlo de Stock inválido");
                    }
                }
            }

            // Default purchase and sales units are required only when the product can be purchased
            // or sold, respectively.
            if(product.CanBePurchased && product.DefaultPurchaseUOM == null)
            {
                return ValidationResult.Fail("Unidade de Compra predefinida inválida ou vazia");
            }

            if(product.CanBeSold)
            {
                if(product.DefaultSalesUOM == null)
                {
                    return ValidationResult.Fail("Unidade de Venda predefinida inválida ou vazia");
                }
            }

            // Raw eggs need a grade, a production system and a positive shelf life, so an
            // ExpirationDays of zero fails.
            if (product.ProductType.Code == "rawegg")
            {
                if (product.EggGrade == null)
                {
                    return ValidationResult.Fail("Categoria inválida ou vazia");
                }
                if (product.EggProductionSystem == null)
                {
                    return ValidationResult.Fail("Modo de Produção inválido ou vazio");
                }
                if (product.ExpirationDays <= 0)
                {
                    return ValidationResult.Fail("Dias de Validade inválido");
                }                    
            }

            // Packaged eggs need at least one egg size, and their packagings are checked against
            // the units of the product's alternative units.
            if (product.ProductType.Code == "packagedegg")
            {
                if (product.ProductEggSizeMappings == null || product.ProductEggSizeMappings.Count == 0)
                {
                    return ValidationResult.Fail("Tem que selecionar pelo menos um tamanho");
                }

                foreach (var productPackaging in product.ProductPackagings ?? [])
                {
                    // The allowed units are taken from ProductUoms with null units dropped, and
                    // the product's own UOM is not added. A packaging in the base unit therefore
                    // fails unless that unit also appears among ProductUoms.
                    var validationResult = _productPackagingValidator.Validate(product.ProductUoms?.Select(pu => pu.UOM).Where(u => u != null).ToList() ?? [], productPackaging);
                    if (!validationResult.IsValid)
                    {
                        return validationResult;
                    }
                }
            }

            // Suppliers and alternative units are checked after packagings, so a bad alternative
            // unit is reported only when every packaging has passed.
            foreach (var productSupplier in product.ProductSuppliers ?? [])
            {
                var validationResult = _productSupplierValidator.Validate(productSupplier);
                if (!validationResult.IsValid)
                {
                    return validationResult;
                }
            }

            foreach (var productUom in product.ProductUoms ?? [])
            {
                var validationResult = _productUomValidator.Validate(productUom);
                if (!validationResult.IsValid)
                {
                    return validationResult;
                }
            }            

            return ValidationResult.Success();
        }
    }
}
