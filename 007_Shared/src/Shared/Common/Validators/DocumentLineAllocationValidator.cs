/*
 * Validates one allocation of a document line against its document type. It checks product data,
 * the unit conversion factor, and the origin and destination locations, which are required by
 * operation type. For documents whose code is "OP" it also checks the production batch and lot.
 * Checks run in order and the first failure is returned. Lot details are passed to LotValidator
 * together with the product's type.
 */
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Common.Models;

namespace Shared.Common.Validators;

public class DocumentLineAllocationValidator
{
    private readonly EggProducerCodeValidator _eggProducerCodeValidator = new();
    private readonly LotValidator _lotValidator = new();

    public ValidationResult Validate(
        DocumentLineAllocation documentLineAllocation, DocumentType documentType)
    {
        // The operation type decides below which of the two locations are mandatory.
        var operationType = documentType.OperationType;
        if (documentLineAllocation.Product == null)
        {
            return ValidationResult.Fail("Existem detalhes de linha sem produto");
        }
        // Product StockTracking type Get
        var stockTrackingType = documentLineAllocation.Product.StockTrackingType;
        if (stockTrackingType == null)
        {
            return ValidationResult.Fail("Existem detalhes de linha com produto sem tipo de rastreabilitdade");
        }
        // Product ProductType Get
        var productType = documentLineAllocation.Product.ProductType;
        if (productType == null)
        {
            return ValidationResult.Fail("Existem detalhes de linha com produto sem tipo de produto");
        }
        if (documentLineAllocation.UOM == null)
        {
            return ValidationResult.Fail("Existem detalhes de linha sem unidade");
        }        
        // Both parts of the unit-to-main fraction must be positive: a numerator of 12 over a
        // denominator of 1 passes, while a zero or negative value in either part fails.
        if (documentLineAllocation.UOMToMainNumerator <= 0 ||
            documentLineAllocation.UOMToMainDenominator <= 0)
        {
            return ValidationResult.Fail("Existem detalhes de linha com fator de unidade inválido");
        }
        // Hatchery, Outgoing, Internal and External need an origin; Incoming does not.
        if (operationType == OperationType.Hatchery ||
            operationType == OperationType.Outgoing ||
            operationType == OperationType.Internal ||
            operationType == OperationType.External)
        {
            if (documentLineAllocation.OriginLocation == null)
            {
                return ValidationResult.Fail("Existem detalhes de linha com origem inválida ou vazia");
            }
        }
        // Hatchery, Incoming, Internal and External need a destination, and Outgoing does not, so
        // Hatchery, Internal and External need both locations.
        if (operationType == OperationType.Hatchery ||
            operationType == OperationType.Incoming ||
            operationType == OperationType.Internal ||
            operationType == OperationType.External)
        {
            if (documentLineAllocation.DestinationLocation == null)
            {
                return ValidationResult.Fail("Existem detalhes de linha com destino inválido ou vazio");
            }
        }
        // The comparison is ordinal and case-sensitive, so a code of "op" does not take this
        // branch.
        if (documentType.Code == "OP")
        {
            if (documentLineAllocation.ProductionBatch == null)
            {
                return ValidationResult.Fail("Existem detalhes de linha sem Batch");
            }
            // StockTrackingType is known to be non-null here from the earlier check; only products
            // whose tracking code is exactly "lot" require a lot.
            if (documentLineAllocation.Product.StockTrackingType.Code == "lot")
            {
                if (documentLineAllocation.Lot == null)
                {
                    return ValidationResult.Fail("Existem detalhes de linha sem Lote");
                }
                // A failing lot result is returned as is; a valid lot falls through to success.
                ValidationResult lotValidationResult = _lotValidator.Validate(
                    documentLineAllocation.Lot, documentLineAllocation.Product.ProductType);
                if (!lotValidationResult.IsValid)
                {
                    return lotValidationResult;
                }
            }
        }
        return ValidationResult.Success();
    }
}
