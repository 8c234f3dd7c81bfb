using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class EggProducerSiteValidator
{
    private readonly EggProducerCodeValidator _eggProducerCodeValidator = new();

    /// <summary>
    /// The code is required, and with validateEggProducerCode it must also be a well-formed egg
    /// producer code. The production system is required, since supplies take theirs from the site.
    /// </summary>
    public ValidationResult Validate(EggProducerSite eggProducerSite, bool validateEggProducerCode)
    {
        if (string.IsNullOrWhiteSpace(eggProducerSite.Code))
        {
            return ValidationResult.Fail("Estabelecimento - Código inválido ou vazio");
        }
        if (validateEggProducerCode && !_eggProducerCodeValidator.Validate(eggProducerSite.Code))
        {
            return ValidationResult.Fail("Estabelecimento - Código de produtor inválido");
        }
        if (eggProducerSite.EggProductionSystem == null)
        {
            return ValidationResult.Fail("Estabelecimento - Modo de Produção inválido ou vazio");
        }
        return ValidationResult.Success();
    }
}
