/*
 * Validates a lot's code and then its required attributes. Validate decides where the requirements
 * come from, and the shared Check walks them in a fixed order and returns the first failure. The
 * egg producer code validator is reused for the format test.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Validators;

/// <summary>
/// Checks that a lot carries every attribute its requirements mark as required, and that a given
/// egg producer code is well formed. The requirements come from the product type's lot type when
/// one is given, otherwise from the lot itself.
/// </summary>
public class LotValidator
{
    private readonly EggProducerCodeValidator _eggProducerCodeValidator = new();

    public ValidationResult Validate(Lot lot, ProductType? productType)
    {
        if (string.IsNullOrWhiteSpace(lot.Code))
        {
            return ValidationResult.Fail("Lote - Código inválido ou vazio");
        }
        var lotType = productType?.LotType;
        // A null product type and a product type without a lot type both fall back to the lot's
        // own requirement fields.
        if (lotType == null)
        {
            return ValidateAttributes(lot);
        }
        return Check(lot, lotType.EggProductionSystemRequirement, lotType.EggProducerCodeRequirement,
            lotType.LayDateRequirement, lotType.ProductionDateRequirement, lotType.BestBeforeDateRequirement);
    }

    /// <summary>
    /// Checks only the requirement attributes, not the code, which Validate has already checked
    /// before reaching here.
    /// </summary>
    public ValidationResult ValidateAttributes(Lot lot)
    {
        return Check(lot, lot.EggProductionSystemRequirement, lot.EggProducerCodeRequirement,
            lot.LayDateRequirement, lot.ProductionDateRequirement, lot.BestBeforeDateRequirement);
    }

    private ValidationResult Check(Lot lot, PropertyRequirement eggProductionSystem, PropertyRequirement eggProducerCode,
        PropertyRequirement layDate, PropertyRequirement productionDate, PropertyRequirement bestBeforeDate)
    {
        if (eggProductionSystem == PropertyRequirement.Required && !lot.HasEggProductionSystem)
        {
            return ValidationResult.Fail("Lote - Modo de Produção em falta");
        }
        if (eggProducerCode == PropertyRequirement.Required && !lot.HasEggProducerCode)
        {
            return ValidationResult.Fail("Lote - Cod. Produtor em falta");
        }
        // The format is checked for any requirement other than None whenever a code is present.
        // For example, "3PT1234567" passes, but "9PT12" fails because its first character is
        // outside 0 to 3.
        if (eggProducerCode != PropertyRequirement.None && lot.HasEggProducerCode && !_eggProducerCodeValidator.Validate(lot.EggProducerCode))
        {
            return ValidationResult.Fail("Lote - Cod. Produtor inválido");
        }
        if (layDate == PropertyRequirement.Required && !lot.HasLayDate)
        {
            return ValidationResult.Fail("Lote - Data de Postura em falta");
        }
        if (productionDate == PropertyRequirement.Required && !lot.HasProductionDate)
        {
            return ValidationResult.Fail("Lote - Data de Produção em falta");
        }
        if (bestBeforeDate == PropertyRequirement.Required && !lot.HasBestBeforeDate)
        {
            return ValidationResult.Fail("Lote - Data de Validade em falta");
        }
        return ValidationResult.Success();
    }
}
