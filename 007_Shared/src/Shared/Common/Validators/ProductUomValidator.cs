/*
 * Validates one alternative unit of a product. It needs a unit and a conversion factor to the base
 * unit greater than zero, so zero and negative factors fail.
 */
using Shared.Common.Entities;

namespace Shared.Common.Validators
{
    public class ProductUomValidator
    {
        public ValidationResult Validate(ProductUom productUom)
        {
            if(productUom.UOM == null)
            {
                return ValidationResult.Fail("Unidade Alternativa - Unidade inválida ou vazia");
            }

            if(productUom.ToBaseFactor <= 0)
            {
                return ValidationResult.Fail("Unidade Alternativa - Fator inválido ou vazio");
            }

            return ValidationResult.Success();
        }
    }
}
