/*
 * Validates a customer's identifying fields and requires a fiscal address. It then runs
 * CustomerAddressValidator over every address and returns the first failure, whose message carries
 * the address-kind prefix added there.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Validators;

public class CustomerValidator
{
    private readonly CustomerAddressValidator _customerAddressValidator = new();

    public ValidationResult Validate(Customer customer)
    {
        if (string.IsNullOrWhiteSpace(customer.Code))
        {
            return ValidationResult.Fail("Cliente - Código inválido ou vazio");
        }
        if (string.IsNullOrWhiteSpace(customer.VatNumber))
        {
            return ValidationResult.Fail("Cliente - Nº Contribuinte inválido ou vazio");
        }
        if (string.IsNullOrWhiteSpace(customer.Name))
        {
            return ValidationResult.Fail("Cliente - Nome inválido ou vazio");
        }
        if (customer.Country == null)
        {
            return ValidationResult.Fail("Cliente - País invalido ou vazio");
        }
        // A null address list is treated as empty, so it fails the fiscal-address check instead of
        // throwing.
        var addresses = customer.CustomerAddresses ?? new List<CustomerAddress>();
        // Only the existence of one fiscal address is required; if there are several, each is
        // still validated by the loop below.
        var fiscalAddress = addresses.FirstOrDefault(a => a.CustomerAddressTypeCode == CustomerAddressTypeCode.Fiscal);
        if (fiscalAddress == null)
        {
            return ValidationResult.Fail("Cliente - Morada Fiscal invalida ou vazia");
        }
        var shippingAddresses = addresses
            .Where(a => a.CustomerAddressTypeCode == CustomerAddressTypeCode.Shipping)
            .ToList();
        // The loop covers every address, shipping or fiscal, in list order; a customer with a
        // valid fiscal address and an invalid shipping address fails with the shipping message.
        foreach (var item in addresses)
        {
            ValidationResult result = _customerAddressValidator.Validate(item);
            if (!result.IsValid)
            {
                return result;
            }
        }

        return ValidationResult.Success();
    }
}
