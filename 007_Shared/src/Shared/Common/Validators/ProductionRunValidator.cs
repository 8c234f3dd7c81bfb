/*
 * Validates a whole production run from the top down. Its date, grader, locations and status come
 * first, then each production batch, supply and product through the nested validators, which in
 * turn descend into supply batches, product batches and boxes. Checking stops at the first
 * failure, so the message returned names only one problem even when several exist.
 */
using Shared.Common.Entities;

namespace Shared.Common.Validators
{
    public class ProductionRunValidator
    {
        private readonly ProductionBatchValidator _productionBatchValidator = new ProductionBatchValidator();
        private readonly ProductionRunSupplyValidator _productionRunSupplyValidator = new ProductionRunSupplyValidator();
        private readonly ProductionRunProductValidator _productionRunProductValidator = new ProductionRunProductValidator();

        public ValidationResult Validate(ProductionRun productionRun)
        {
            // data validate
            if (productionRun.Date < new DateTime(2000, 1, 1) || productionRun.Date > DateTime.Now.AddDays(2))
            {
                return ValidationResult.Fail("Data inválida");
            }

            if (productionRun.EggGrader == null)
            {
                return ValidationResult.Fail("Classificadora inválida ou vazia");
            }
            
            if (productionRun.PackingCenterLocation == null)
            {
                return ValidationResult.Fail("Centro de Classificação inválido ou vazio");
            }
            
            if (productionRun.OriginLocation == null)
            {
                return ValidationResult.Fail("Armazem Componentes inválido ou vazio");
            }

            if (productionRun.DestinationLocation == null)
            {
                return ValidationResult.Fail("Armazem Produto Acabado inválido ou vazio");
            }

            if (productionRun.ProductionRunStatus == null)
            {
                return ValidationResult.Fail("Estado inválido ou vazio");
            }

            // Null collections here are read as empty without being replaced, unlike in the nested
            // validators, which set null batch and box lists to empty lists on the objects they
            // check.
            foreach (var productionBatch in productionRun.ProductionBatches ?? [])
            {
                var validationResult = _productionBatchValidator.Validate(productionBatch);
                if(!validationResult.IsValid)
                {
                    return validationResult;
                }
            }

            // The order of batches, then supplies, then products decides which failure is reported
            // when more than one collection holds an error.
            foreach (var productionRunSupply in productionRun.ProductionRunSupplies ?? [])
            {
                var validationResult = _productionRunSupplyValidator.Validate(productionRunSupply);
                if(!validationResult.IsValid)
                {
                    return validationResult;
                }
            }
            
            foreach (var productionRunProduct in productionRun.ProductionRunProducts ?? [])
            {
                var validationResult = _productionRunProductValidator.Validate(productionRunProduct);
                if(!validationResult.IsValid)
                {
                    return validationResult;
                }
            }

            return ValidationResult.Success();
        }
    }
}
