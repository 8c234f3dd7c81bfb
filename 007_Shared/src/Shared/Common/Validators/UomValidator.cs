/*
 * Validates a unit of measure. Every unit needs a name and an abbreviation. A base unit also needs
 * a category and a positive conversion factor, and any other unit type needs a base unit to refer
 * to.
 */
using Shared.Common.Entities;

namespace Shared.Common.Validators
{
    public class UomValidator
    {
        public ValidationResult Validate(UOM uom)
        {
            if(string.IsNullOrWhiteSpace(uom.Name))
            {
                return ValidationResult.Fail("Nome inválido ou vazio");
            }

            if(string.IsNullOrWhiteSpace(uom.Abbreviation))
            {
                return ValidationResult.Fail("Abreviatura inválida ou vazia");
            }

            // Category and Factor are checked only for base units, and BaseUom only for the other
            // types.
            if(uom.UomType == Data.Entities.Enums.UomType.Base)
            {
                if(uom.Category == null)
                {
                    return ValidationResult.Fail("Categoria inválida ou vazia");
                }

                if(uom.Factor <= 0 )
                {
                    return ValidationResult.Fail("Fator de Conversão inválido ou vazio");
                }
            }
            else
            {
                if(uom.BaseUom == null)
                {
                    return ValidationResult.Fail("Unidade Base inválida ou vazia");
                }
            }

            return ValidationResult.Success();
        }
    }
}
