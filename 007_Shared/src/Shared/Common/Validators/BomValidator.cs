/*
 * Validates a bill of materials: first its header fields, then each line through BomLineValidator.
 * It stops at the first failure and returns that result unchanged.
 */
using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class BomValidator
{
    private readonly BomLineValidator _bomLineValidator = new();

    public ValidationResult Validate(BOM bom)
    {
        if (string.IsNullOrWhiteSpace(bom.Name))
        {
            return ValidationResult.Fail("Fornecedor - Nome inválido ou vazio");
        }
        if (bom.BaseQuantity <= 0)
        {
            return ValidationResult.Fail("Quantidade base inválida ou vazia");
        }
        if (bom.FreshEggQuantity <= 0)
        {
            return ValidationResult.Fail("Quantidade de ovos inválida ou vazia");
        }
        // A null or empty line list fails before any line is checked, so a BOM that passes always
        // has at least one component.
        if (bom.Lines == null || bom.Lines.Count == 0)
        {
            return ValidationResult.Fail("Sem componentes");
        }        
        // Lines are checked in list order; the first invalid line's message is returned and later
        // lines are not examined.
        foreach (var item in bom.Lines)
        {
            ValidationResult result = _bomLineValidator.Validate(item);
            if (!result.IsValid)
            {
                return result;
            }
        }
        return ValidationResult.Success();
    }
}
