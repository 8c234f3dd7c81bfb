/*
 * Checks a carrier's code, tax number, name and country in that order, returning the first failure
 * or success when all are present.
 */
using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class CarrierValidator
{
    public ValidationResult Validate(Carrier carrier)
    {
        // IsNullOrWhiteSpace makes a value of only spaces fail like a missing one; the format of
        // the code and tax number is not checked here.
        if (string.IsNullOrWhiteSpace(carrier.Code))
        {
            return ValidationResult.Fail("Transportadora - Código inválido ou vazio");
        }
        if (string.IsNullOrWhiteSpace(carrier.VatNumber))
        {
            return ValidationResult.Fail("Transportadora - Nº Contribuinte inválido ou vazio");
        }
        if (string.IsNullOrWhiteSpace(carrier.Name))
        {
            return ValidationResult.Fail("Transportadora - Nome inválido ou vazio");
        }
        if (carrier.Country == null)
        {
            return ValidationResult.Fail("Transportadora - País invalido ou vazio");
        }
        return ValidationResult.Success();
    }
}
