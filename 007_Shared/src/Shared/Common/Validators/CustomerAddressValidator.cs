/*
 * Validates one customer address and prefixes each failure message with a label for the address
 * kind, so the caller can tell which address failed.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Validators;

public class CustomerAddressValidator
{
    public ValidationResult Validate(CustomerAddress customerAddress)
    {
        // Any type other than Shipping, not only Fiscal, gets the fiscal label.
        var type = customerAddress.CustomerAddressTypeCode == CustomerAddressTypeCode.Shipping
            ? "Morada de Entrega"
            : "Morada Fiscal";
        // Only shipping addresses need a name; for a fiscal address a blank name passes and
        // checking moves on to the street address.
        if (
            customerAddress.CustomerAddressTypeCode == CustomerAddressTypeCode.Shipping &&
            string.IsNullOrWhiteSpace(customerAddress.Name))
        {
            return ValidationResult.Fail($"{type} - Nome inválido ou vazio");
        }
        if (string.IsNullOrWhiteSpace(customerAddress.Address))
        {
            return ValidationResult.Fail($"{type} - Morada inválida ou vazia");
        }
        if (string.IsNullOrWhiteSpace(customerAddress.City))
        {
            return ValidationResult.Fail($"{type} - Localidade inválida ou vazia");
        }
        // The postal code is only checked for presence, not for format.
        if (string.IsNullOrWhiteSpace(customerAddress.PostalCode))
        {
            return ValidationResult.Fail($"{type} - Cod. Postal inválido ou vazio");
        }
        if (customerAddress.Country == null)
        {
            return ValidationResult.Fail($"{type} - País inválido ou vazio");
        }

        return ValidationResult.Success();
    }
}
