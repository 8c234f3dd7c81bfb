/*
 * Validates one egg grader equipment consumable before it is kept, returning a ValidationResult
 * whose message names the first missing or out-of-range field.
 */
using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class EggGraderEquipmentConsumableValidator
{
    public ValidationResult Validate(EggGraderEquipmentConsumable eggGraderEquipmentConsumable)
    {
        // Checks product, unit, then the rate, returning only the first failure.
        if (eggGraderEquipmentConsumable.Product == null)
        {
            return ValidationResult.Fail("Consumível - Produto inválido ou vazio");
        }
        if (eggGraderEquipmentConsumable.UOM == null)
        {
            return ValidationResult.Fail("Consumível - Unidade inválida ou vazia");
        }
        // A rate of zero passes and only negative rates fail, so a consumable may be listed with
        // no consumption.
        if (eggGraderEquipmentConsumable.RatePerThousandEggs < 0)
        {
            return ValidationResult.Fail("Consumível - Consumo por 1000 ovos inválido");
        }
        return ValidationResult.Success();
    }
}
