/*
 * Validates one product-supplier link. A supplier must be set, and a GTIN is optional, but when it
 * holds any non-blank text it must pass GtinUtil's check.
 */
using Shared.Common.Entities;
using Shared.Util;

namespace Shared.Common.Validators
{
    public class ProductSupplierValidator
    {
        public ValidationResult Validate(ProductSupplier productSupplier)
        {
            if(productSupplier.SupplierId == null)
            {
                return ValidationResult.Fail("Fornecedor inválido ou vazio");
            }

            // Null, empty or whitespace GTINs skip the check entirely, so only a filled-in GTIN
            // can fail.
            if(!string.IsNullOrWhiteSpace(productSupplier.GTIN))
            {
                // validate GTIN
                if(!GtinUtil.Validate(productSupplier.GTIN))
                {
                    return ValidationResult.Fail("Fornecedor - GTIN inválido: " + productSupplier.GTIN);
                }
            }

            return ValidationResult.Success();
        }
    }
}
