/*
 * Checks one product packaging against the units its product allows, stopping at the first failed
 * rule and returning its message. Order matters: the UOM null check must come before the lookup
 * that reads its Id, and the GTIN is checked before the packaging material lines.
 */
using Shared.Common.Entities;
using Shared.Util;

namespace Shared.Common.Validators
{
    public class ProductPackagingValidator
    {
        /// <summary>
        /// productUoms is the list of allowed units, matched only by Id; an empty list rejects
        /// every packaging at the unit check.
        /// </summary>
        public ValidationResult Validate(List<UOM> productUoms, ProductPackaging productPackaging)
        {
            if(string.IsNullOrWhiteSpace(productPackaging.Name))
            {
                return ValidationResult.Fail("Nome inválido ou vazio");
            }

            if(productPackaging.UOM == null)
            {
                return ValidationResult.Fail("Unidade inválida ou vazia");
            }

            // validate if uom is valid options
            if(productUoms.Any(x => x.Id == productPackaging.UOM.Id) == false)
            {
                return ValidationResult.Fail("Unidade inválida");
            }

            if(productPackaging.Quantity <= 0)
            {
                return ValidationResult.Fail("Quantidade inválida ou vazia");
            }

            if(!GtinUtil.Validate(productPackaging.GTIN))
            {
                return ValidationResult.Fail("GTIN inválido: " + productPackaging.GTIN);
            }
            
            // A null line list counts as empty, so both null and zero lines fail here.
            if((productPackaging.ProductPackagingLines?.Count ?? 0) == 0)
            {
                return ValidationResult.Fail("Sem Materiais de Embalamento");
            }            
                        
            return ValidationResult.Success();
        }
    }
}
