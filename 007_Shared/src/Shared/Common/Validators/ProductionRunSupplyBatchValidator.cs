/*
 * Validates one supply batch of a production run, which only needs its production batch id to be
 * set; nothing else on the batch is checked.
 */
using Shared.Common.Entities;

namespace Shared.Common.Validators
{
    public class ProductionRunSupplyBatchValidator
    {
        public ValidationResult Validate(ProductionRunSupplyBatch productionRunSupplyBatch)
        {
            if(productionRunSupplyBatch.ProductionBatchId == null)
            {
                return ValidationResult.Fail("Lote de Produção de Fornecimento: Lote de Produção inválido ou vazio");
            }

            return ValidationResult.Success();
        }
    }
}
