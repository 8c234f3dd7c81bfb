/*
 * Validates a supplier's code, VAT number and name, then checks that its egg producer sites have
 * no repeated codes. Codes are compared ignoring case, so "ab1" and "AB1" on two sites count as
 * duplicates.
 */
using Shared.Common.Entities;

namespace Shared.Common.Validators
{
    public class SupplierValidator
    {
        private EggProducerCodeValidator _eggProducerCodeValidator = new EggProducerCodeValidator();
        public ValidationResult Validate(Supplier supplier)
        {
            if(string.IsNullOrWhiteSpace(supplier.Code))
            {
                return ValidationResult.Fail("Fornecedor - Código inválido ou vazio");
            }

            if(string.IsNullOrWhiteSpace(supplier.VatNumber))
            {
                return ValidationResult.Fail("Fornecedor - Nº Contribuinte inválido ou vazio");
            }

            if(string.IsNullOrWhiteSpace(supplier.Name))
            {
                return ValidationResult.Fail("Fornecedor - Nome inválido ou vazio");
            }
            
            // validate egg producer code 
            var producerCodeList = (supplier.EggProducerSites ?? []).Select(x => x.Code).ToList();
            
            // if distinct list is different, there are duplicates
            if(producerCodeList.Count != producerCodeList.Distinct(StringComparer.OrdinalIgnoreCase).Count())
            {
                return ValidationResult.Fail("Fornecedor - Códigos de Produtor duplicados");
            }

            return ValidationResult.Success();
        }
    }
}
