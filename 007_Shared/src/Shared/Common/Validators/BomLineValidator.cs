/*
 * Checks one bill-of-materials line in a fixed order and returns the first failure found, so a
 * line missing both product and unit reports only the product.
 */
using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class BomLineValidator
{
    public ValidationResult Validate(BOMLine bomLine)
    {
        if (bomLine.Product == null)
        {
            return ValidationResult.Fail("Produto inválido ou vazio");
        }
        // Zero and negative quantities both fail here.
        if (bomLine.ProductQuantity <= 0)
        {
            return ValidationResult.Fail("Quantidade inválida ou vazia");
        }
        if (bomLine.UOM == null)
        {
            return ValidationResult.Fail("Unidade inválida ou vazia");
        }

        return ValidationResult.Success();
    }
}
