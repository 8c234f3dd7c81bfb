using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class EggGraderValidator
{
    public ValidationResult Validate(EggGrader eggGrader)
    {
        // Checks code, name, type, packing centre, then the lane counts, returning only the first
        // failure; whitespace-only text counts as empty. Code uniqueness is checked by the callers.
        if (string.IsNullOrWhiteSpace(eggGrader.Code))
        {
            return ValidationResult.Fail("Classificadora - Código inválido ou vazio");
        }
        if (string.IsNullOrWhiteSpace(eggGrader.Name))
        {
            return ValidationResult.Fail("Classificadora - Nome inválido ou vazio");
        }
        if (eggGrader.EggGraderType == null)
        {
            return ValidationResult.Fail("Classificadora - Tipo inválido ou vazio");
        }
        if (eggGrader.PackingCenterLocation == null)
        {
            return ValidationResult.Fail("Classificadora - Centro de Classificação inválido ou vazio");
        }
        if (eggGrader.NumEggGraderLanes < 0 || eggGrader.NumManualLanes < 0)
        {
            return ValidationResult.Fail("Classificadora - Nº de linhas inválido");
        }
        return ValidationResult.Success();
    }
}
