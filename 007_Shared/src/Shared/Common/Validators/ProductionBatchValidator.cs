/*
 * Validates one production batch. The production and start dates must fall within a fixed window,
 * the lot sequence must be positive, and a batch code and packing center location must be present.
 */
using Shared.Common.Entities;

namespace Shared.Common.Validators
{
    public class ProductionBatchValidator
    {
        public ValidationResult Validate(ProductionBatch productionBatch)
        {
            // The window runs from the fixed lower bound to two days after the local DateTime.Now,
            // with both bounds accepted. Run at noon, a value two days later at noon passes and
            // one minute after that fails.
            if(productionBatch.ProductionDate < new DateTime(2000, 1, 1) || productionBatch.ProductionDate > DateTime.Now.AddDays(2))
            {
                return ValidationResult.Fail("Batch: Data de produção inválida");
            }

            if(productionBatch.StartDateTime < new DateTime(2000, 1, 1) || productionBatch.StartDateTime > DateTime.Now.AddDays(2))
            {
                return ValidationResult.Fail("Batch: Data de inicio inválida");
            }

            if(productionBatch.LotSequenceNumber <= 0)
            {
                return ValidationResult.Fail("Batch: Sequencia de Lot inválido");
            }

            if(string.IsNullOrWhiteSpace(productionBatch.BatchCode))
            {
                return ValidationResult.Fail("Batch: Codigo de Lot inválido");
            }

            if(productionBatch.PackingCenterLocation == null)
            {
                return ValidationResult.Fail("Batch: Centro de Classificação inválido ou vazio");
            }

            return ValidationResult.Success();
        }
    }
}
