using Shared.Common.Entities;

namespace Shared.Common.Validators;

/// <summary>
/// Header and lines are checked separately so a screen can report each step; Validate runs both and
/// returns the first failure. Validate, the Server's check, takes a shipment with no lines or with
/// lines not yet picked, as the handheld creates it before scanning into it; only the edit page's
/// ValidateLines asks for lines with quantities.
/// </summary>
public class OfflineShipmentValidator
{
    public ValidationResult Validate(OfflineShipment offlineShipment)
    {
        var header = ValidateHeader(offlineShipment);
        return header.IsValid ? ValidateLines(offlineShipment, false) : header;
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

    public ValidationResult ValidateLines(OfflineShipment offlineShipment) => ValidateLines(offlineShipment, true);

    private ValidationResult ValidateLines(OfflineShipment offlineShipment, bool picked)
    {
        if (picked && (offlineShipment.OfflineShipmentLines == null || offlineShipment.OfflineShipmentLines.Count == 0))
        {
            return ValidationResult.Fail("Expedição - Sem linhas");
        }
        foreach (var line in offlineShipment.OfflineShipmentLines ?? [])
        {
            if (line.ProductId == null)
            {
                return ValidationResult.Fail($"Linha {line.LineNumber} - Produto inválido ou vazio");
            }
            if (line.UOMId == null)
            {
                return ValidationResult.Fail($"Linha {line.LineNumber} - Unidade inválida ou vazia");
            }
            if (picked && line.Quantity <= 0)
            {
                return ValidationResult.Fail($"Linha {line.LineNumber} - Quantidade inválida");
            }
        }
        return ValidationResult.Success();
    }
}
