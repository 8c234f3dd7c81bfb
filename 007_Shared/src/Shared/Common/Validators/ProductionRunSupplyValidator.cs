/*
 * Validates one supply of a production run. Lay date, infeed type, egg producer site, status and
 * tracks must be present, and an active supply must have at least one batch. Each batch is then
 * checked through the nested batch validator, and the first failure is returned.
 */
using Shared.Common.Entities;

namespace Shared.Common.Validators
{
    public class ProductionRunSupplyValidator
    {
        private readonly ProductionRunSupplyBatchValidator _productionRunSupplyBatchValidator = new ProductionRunSupplyBatchValidator();

        public ValidationResult Validate(ProductionRunSupply productionRunSupply)
        {
            if(productionRunSupply.LayDate == null)
            {
                return ValidationResult.Fail("Fornecimento: Data de Postura inválida ou vazia");
            }

            if(productionRunSupply.InfeedTypeCode == null)
            {
                return ValidationResult.Fail("Fornecimento: Método Indrodução inválido ou vazio");
            }

            if(productionRunSupply.EggProducerSite == null)
            {
                return ValidationResult.Fail("Fornecimento: Estabelecimento de Posturo inválida ou vazio");
            }

            // The status must be non-null before the active check below reads its Code.
            if(productionRunSupply.ProductionRunSupplyStatus == null)
            {
                return ValidationResult.Fail("Fornecimento: Estado inválido ou vazio");
            }

            if(string.IsNullOrWhiteSpace(productionRunSupply.TracksStr))
            {
                return ValidationResult.Fail("Fornecimento: Zonas inválidas ou vazias");
            }

            // Replacing a null batch list with an empty one on the passed object lets the count
            // below run without a null check.
            if(productionRunSupply.ProductionRunSupplyBatches == null)
            {
                productionRunSupply.ProductionRunSupplyBatches = [];
            }

            // Only the "active" status requires batches, so a supply in any other status with zero
            // batches is accepted.
            if(productionRunSupply.ProductionRunSupplyStatus.Code == "active" && productionRunSupply.ProductionRunSupplyBatches.Count == 0)
            {
                return ValidationResult.Fail("Fornecimento: Lote de Produção vazio ou inválido");
            }

            foreach (var productionRunSupplyBatch in productionRunSupply.ProductionRunSupplyBatches)
            {
                var validationResult = _productionRunSupplyBatchValidator.Validate(productionRunSupplyBatch);
                if(!validationResult.IsValid)
                {
                    return validationResult;
                }
            }
            
            return ValidationResult.Success();
        }
    }
}
