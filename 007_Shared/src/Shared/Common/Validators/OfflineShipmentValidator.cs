using Shared.Common.Entities;

namespace Shared.Common.Validators;

/// <summary>
/// Header and lines are checked separately so a screen can report each step; Validate runs both and
/// returns the first failure.
/// </summary>
public class OfflineShipmentValidator
{
    public ValidationResult Validate(OfflineShipment offlineShipment)
    {
        var header = ValidateHeader(offlineShipment);
        return header.IsValid ? ValidateLines(offlineShipment) : header;
    }

    public ValidationResult ValidateHeader(OfflineShipment offlineShipment)
    {
        if (offlineShipment.OriginLocationId == null)
        {
            return ValidationResult.Fail("Expedição - Origem inválida ou vazia");
        }
        if (offlineShipment.CustomerId == null)
        {
            return ValidationResult.Fail("Expedição - Cliente inválido ou vazio");
        }
        if (offlineShipment.DeliveryCustomerAddressId == null)
        {
            return ValidationResult.Fail("Expedição - Morada de entrega inválida ou vazia");
        }
        return ValidationResult.Success();
    }

    public ValidationResult ValidateLines(OfflineShipment offlineShipment)
    {
        if (offlineShipment.OfflineShipmentLines == null || offlineShipment.OfflineShipmentLines.Count == 0)
        {
            return ValidationResult.Fail("Expedição - Sem linhas");
        }
        foreach (var line in offlineShipment.OfflineShipmentLines)
        {
            if (line.ProductId == null)
            {
                return ValidationResult.Fail($"Linha {line.LineNumber} - Produto inválido ou vazio");
            }
            if (line.UOMId == null)
            {
                return ValidationResult.Fail($"Linha {line.LineNumber} - Unidade inválida ou vazia");
            }
            if (line.Quantity <= 0)
            {
                return ValidationResult.Fail($"Linha {line.LineNumber} - Quantidade inválida");
            }
        }
        return ValidationResult.Success();
    }
}
