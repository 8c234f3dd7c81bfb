/*
 * Checks a supplier against stored suppliers. It fails if another supplier has the same Code, then
 * if another has the same VatNumber, and otherwise succeeds. Each check queries the supplier
 * repository and, when the supplier has an Id, drops the record with that Id so an update doesn't
 * clash with itself. The code check runs first, so a supplier that duplicates both fields gets
 * only the code message.
 */
using Shared.Common;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Validators
{
    public class DBSupplierValidator
    {
        private readonly ILocationRepository _locationRepository;
        private readonly ISupplierRepository _supplierRepository;


        public DBSupplierValidator(ILocationRepository locationRepository, ISupplierRepository supplierRepository)
        {
            _locationRepository = locationRepository;
            _supplierRepository = supplierRepository;
        }
        public async Task<ValidationResult> Validate(Supplier supplier)
        {
            var existingSuppliersByCode = await _supplierRepository.GetByAsync(x => x.Code, supplier.Code);
            // A new supplier (null Id) keeps every match, so any existing code fails.
            if (supplier.Id != null)
            {
                existingSuppliersByCode = existingSuppliersByCode.Where(x => x.Id != supplier.Id).ToList();
            }
            if (existingSuppliersByCode.Any())
            {
                return ValidationResult.Fail("Fornecedor - Código já existe");
            }

            var existingSuppliersByNumContribuinte = await _supplierRepository.GetByAsync(x => x.VatNumber, supplier.VatNumber);
            if (supplier.Id != null)
            {
                existingSuppliersByNumContribuinte = existingSuppliersByNumContribuinte.Where(x => x.Id != supplier.Id).ToList();
            }
            if (existingSuppliersByNumContribuinte.Any())
            {
                return ValidationResult.Fail("Fornecedor - Nº Contribuinte já existe");
            }

            return ValidationResult.Success();
        }
    }
}
