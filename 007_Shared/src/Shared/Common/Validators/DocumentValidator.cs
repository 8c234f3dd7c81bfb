using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Common.Validators;

/// <summary>
/// Header and lines are checked separately so a screen can check the header before the lines
/// exist; Validate runs both and returns the first failure.
/// </summary>
public class DocumentValidator
{
    private readonly DocumentLineValidator _documentLineValidator = new();

    public ValidationResult Validate(Document document)
    {
        var header = ValidateHeader(document);
        return header.IsValid ? ValidateLines(document) : header;
    }

    /// <summary>
    /// Type, status and series are required. The header locations are required as the document
    /// screens copy them onto the allocations: internal and external movements need both,
    /// incoming needs the destination and outgoing the origin.
    /// </summary>
    public ValidationResult ValidateHeader(Document document)
    {
        if (document.DocumentType == null)
        {
            return ValidationResult.Fail("Documento - Tipo de documento inválido ou vazio");
        }
        if (document.DocumentStatus == null)
        {
            return ValidationResult.Fail("Documento - Estado inválido ou vazio");
        }
        if (document.Series == null)
        {
            return ValidationResult.Fail("Documento - Série inválida ou vazia");
        }
        var operationType = document.DocumentType.OperationType;
        if (operationType == OperationType.Outgoing ||
            operationType == OperationType.Internal ||
            operationType == OperationType.External)
        {
            if (document.OriginLocation == null)
            {
                return ValidationResult.Fail("Documento - Origem inválida ou vazia");
            }
        }
        if (operationType == OperationType.Incoming ||
            operationType == OperationType.Internal ||
            operationType == OperationType.External)
        {
            if (document.DestinationLocation == null)
            {
                return ValidationResult.Fail("Documento - Destino inválido ou vazio");
            }
        }
        return ValidationResult.Success();
    }

    /// <summary>
    /// Each line is checked with its allocations; the header must be valid, since the line checks
    /// read its type and status. A null line list passes.
    /// </summary>
    public ValidationResult ValidateLines(Document document)
    {
        foreach (var documentLine in document.DocumentLines ?? [])
        {
            var result = _documentLineValidator.Validate(documentLine, document.DocumentType!, document.DocumentStatus!);
            if (!result.IsValid)
            {
                return result;
            }
        }
        return ValidationResult.Success();
    }
}
