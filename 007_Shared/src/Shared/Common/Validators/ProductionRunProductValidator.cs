/*
 * Validates one product line of a production run. Product, BOM, state and best-before date must be
 * set, and lanes are required while the line is in progress. Each product batch is then validated
 * in turn, down to its boxes, and the first failure found is returned.
 */
using Shared.Common.Entities;

namespace Shared.Common.Validators
{
    public class ProductionRunProductValidator
    {
        private readonly ProductionRunProductBatchValidator _productionRunProductBatchValidator = new ProductionRunProductBatchValidator();

        public ValidationResult Validate(ProductionRunProduct productionRunProduct)
        {
            if(productionRunProduct.Product == null)
            {
                return ValidationResult.Fail("Produção: Produto inválido ou vazio");
            }

            if(productionRunProduct.BOM == null)
            {
                return ValidationResult.Fail("Produção: Ficha Técnica inválida ou vazia");
            }

            // The state must be checked here because the lanes rule below reads its Code.
            if(productionRunProduct.ProductionState == null)
            {
                return ValidationResult.Fail("Produção: Estado inválido ou vazio");
            }

            if(!productionRunProduct.BestBeforeDate.HasValue)
            {
                return ValidationResult.Fail("Produção: Data Validade inválida ou vazia");
            }

            // Only the "inProgress" state requires lanes, and other states accept empty lanes. The
            // failing case also writes the product's id, state and lanes to the console before
            // returning.
            if(productionRunProduct.ProductionState.Code == "inProgress")
            {
                if(string.IsNullOrWhiteSpace(productionRunProduct.LanesStr))
                {
                    Console.WriteLine($"productionRunProduct {productionRunProduct.Id} - State: {productionRunProduct.ProductionState.Code}, LanesStr: {productionRunProduct.LanesStr}");
                    return ValidationResult.Fail("Produção: Linhas inválidas ou vazias");
                }
            }

            // As with the boxes, a null batch list is replaced on the passed object with an empty
            // list, so a line with no batches passes this part.
            if(productionRunProduct.ProductionRunProductBatches == null)
            {
                productionRunProduct.ProductionRunProductBatches = [];
            }
            
            foreach (var productionRunProductBatch in productionRunProduct.ProductionRunProductBatches)
            {
                var validationResult = _productionRunProductBatchValidator.Validate(productionRunProductBatch);
                if(!validationResult.IsValid)
                {
                    return validationResult;
                }
            }
            
            return ValidationResult.Success();
        }
    }
}
