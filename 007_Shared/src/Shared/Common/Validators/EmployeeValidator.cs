using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class EmployeeValidator
{
    public ValidationResult Validate(Employee employee)
    {
        // Checks code, then name, returning only the first failure; whitespace-only text counts as
        // empty. Code uniqueness is checked by the caller.
        if (string.IsNullOrWhiteSpace(employee.Code))
        {
            return ValidationResult.Fail("Funcionário - Código inválido ou vazio");
        }
        if (string.IsNullOrWhiteSpace(employee.Name))
        {
            return ValidationResult.Fail("Funcionário - Nome inválido ou vazio");
        }
        return ValidationResult.Success();
    }
}
