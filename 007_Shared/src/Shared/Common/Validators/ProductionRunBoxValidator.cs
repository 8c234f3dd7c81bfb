/*
 * Validates one production box by its code alone. The box code must be exactly nine characters
 * long, and a null code fails with an empty code in the message.
 */
using Shared.Common.Entities;

namespace Shared.Common.Validators
{
    public class ProductionRunBoxValidator
    {
        public ValidationResult Validate(ProductionRunBox productionRunBox)
        {
            if(productionRunBox.BoxCode == null || productionRunBox.BoxCode.Length != 9)
            {
                return ValidationResult.Fail("Caixa de Produção: Código único inválido ou vazio: " + productionRunBox.BoxCode);
            }

            return ValidationResult.Success();
        }
    }
}
