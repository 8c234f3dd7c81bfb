/*
 * Requires a company's tax number and name, and checks the GS1 prefix only when one is given.
 */
using Shared.Common.Entities;
using Shared.Util;

namespace Shared.Common.Validators;

public class CompanyValidator
{
    public ValidationResult Validate(Company company)
    {
        if (string.IsNullOrWhiteSpace(company.VatNumber))
        {
            return ValidationResult.Fail("Nº Contribuinte inválido ou vazio");
        }
        if (string.IsNullOrWhiteSpace(company.Name))
        {
            return ValidationResult.Fail("Nome inválido ou vazio");
        }

        // A null, empty or whitespace prefix counts as absent and passes; any other prefix must
        // pass Gs1Util.ValidateGs1CompanyPrefix or the company fails.
        if (!string.IsNullOrWhiteSpace(company.GS1Prefix))
        {
            var isValidGs1CompanyPrefix = Gs1Util.ValidateGs1CompanyPrefix(company.GS1Prefix);
            if (!isValidGs1CompanyPrefix)
            {
                return ValidationResult.Fail("Prefixo GS1 inválido");
            }
        }

        return ValidationResult.Success();
    }
}
