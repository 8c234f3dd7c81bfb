/*
 * Validates a product batch of a production run, then each of its boxes through the nested box
 * validator, and returns the first failure.
 */
using Shared.Common.Entities;

namespace Shared.Common.Validators
{
    public class ProductionRunProductBatchValidator
    {
        private readonly ProductionRunBoxValidator _productionRunBoxValidator = new ProductionRunBoxValidator();
        
        public ValidationResult Validate(ProductionRunProductBatch productionRunProductBatch)
        {
            if(productionRunProductBatch.ProductionBatchId == null)
            {
                return ValidationResult.Fail("Lote de Produção de Produto: Lote de Produção inválido ou vazio");
            }

            // A null box list is replaced with an empty list on the passed object itself, so the
            // caller sees a non-null list afterwards. A batch with no boxes passes once its batch
            // id is set.
            if(productionRunProductBatch.ProductionRunBoxes ==  null)
            {
                productionRunProductBatch.ProductionRunBoxes = [];
            }
            
            foreach (var productionRunBox in productionRunProductBatch.ProductionRunBoxes)
            {
                var validationResult = _productionRunBoxValidator.Validate(productionRunBox);
                if(!validationResult.IsValid)
                {
                    return validationResult;
                }
            }
            
            return ValidationResult.Success();
        }
    }
}
