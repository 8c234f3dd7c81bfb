/*
 * Validates a pack specification link in order: the spec is present, both units are among the
 * product's units, and both quantities are positive. It returns the first failure.
 */
using Shared.Common.Entities;

namespace Shared.Common.Validators;

/// <summary>
/// Checks one pack specification link against the units the product allows.
/// </summary>
public class PackSpecProductValidator
{
    public ValidationResult Validate(List<UOM> productUoms, PackSpecProduct packSpecProduct)
    {
        if (packSpecProduct.PackSpec == null)
        {
            return ValidationResult.Fail("Especificação inválida ou vazia");
        }
        // Units are matched by Id, not by reference. With an empty productUoms list, All is true,
        // so any unit fails here.
        if (packSpecProduct.QuantityUOM == null || productUoms.All(u => u.Id != packSpecProduct.QuantityUOM.Id))
        {
            return ValidationResult.Fail("Unidade inválida ou vazia");
        }
        // Zero is rejected as well as negatives; the same holds for the total quantity below.
        if (packSpecProduct.Quantity <= 0)
        {
            return ValidationResult.Fail("Quantidade inválida ou vazia");
        }
        if (packSpecProduct.TotalQuantityUOM == null || productUoms.All(u => u.Id != packSpecProduct.TotalQuantityUOM.Id))
        {
            return ValidationResult.Fail("Unidade total inválida ou vazia");
        }
        if (packSpecProduct.TotalQuantity <= 0)
        {
            return ValidationResult.Fail("Quantidade total inválida ou vazia");
        }
        return ValidationResult.Success();
    }
}
