using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Validators;

public class CustomerAddressValidator
{
    public ValidationResult Validate(CustomerAddress customerShippingAddress)
    {
        // Any type other than Shipping is labelled as the fiscal address in messages.
        var type = customerShippingAddress.CustomerAddressTypeCode == CustomerAddressTypeCode.Shipping
            ? "Morada de Entrega"
            : "Morada Fiscal";
        // Name is required only on shipping addresses; fiscal addresses may leave it blank.
        if (
            customerShippingAddress.CustomerAddressTypeCode == CustomerAddressTypeCode.Shipping &&
            string.IsNullOrWhiteSpace(customerShippingAddress.Name))
        {
            return ValidationResult.Fail($"{type} - Nome inválido ou vazio");
        }
        if (string.IsNullOrWhiteSpace(customerShippingAddress.Address))
        {
            return ValidationResult.Fail($"{type} - Morada inválida ou vazia");
        }
        if (string.IsNullOrWhiteSpace(customerShippingAddress.City))
        {
            return ValidationResult.Fail($"{type} - Localidade inválida ou vazia");
        }
        if (string.IsNullOrWhiteSpace(customerShippingAddress.PostalCode))
        {
            return ValidationResult.Fail($"{type} - Cod. Postal inválido ou vazio");
        }
        if (customerShippingAddress.Country == null)
        {
            return ValidationResult.Fail($"{type} - País inválido ou vazio");
        }

        return ValidationResult.Success();
    }
}
