using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class LocationValidator
{
    public ValidationResult Validate(Location location)
    {
        // Checks code, name, then type, returning only the first failure; whitespace-only text
        // counts as empty.
        if (string.IsNullOrWhiteSpace(location.Code))
        {
            return ValidationResult.Fail("Local - Código inválido ou vazio");
        }
        if (string.IsNullOrWhiteSpace(location.Name))
        {
            return ValidationResult.Fail("Local - Nome inválido ou vazio");
        }
        if (location.Type == null)
        {
            return ValidationResult.Fail("Local - Tipo inválido ou vazio");
        }
        return ValidationResult.Success();
    }
}
