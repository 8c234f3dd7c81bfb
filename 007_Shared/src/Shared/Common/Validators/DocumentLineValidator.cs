/*
 * Validates a document line, then each of its allocations through DocumentLineAllocationValidator,
 * and returns the first failure. Header lines pass without any check. Egg input component lines
 * skip the line-level product and unit checks, but their allocations are still validated.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.ValueObjects;

namespace Shared.Common.Validators;

public class DocumentLineValidator
{
    private readonly DocumentLineAllocationValidator _documentLineAllocationValidator = new();

    public ValidationResult Validate(
        DocumentLine documentLine, DocumentType documentType, DocumentStatus documentStatus)
    {
        // Null allocations are treated as an empty list, so a line without allocations passes once
        // its own fields are valid.
        var allocations = documentLine.DocumentLineAllocations ?? new List<DocumentLineAllocation>();
        //Header
        if (documentLine.DocumentLineType == DocumentLineType.Header)
        {
            // Returns before the allocation loop, so a header line's allocations are never
            // validated.
            return ValidationResult.Success();
        }

        //else, Default
        if (documentLine.DocumentLineType != DocumentLineType.EggInputComponent)
        {
            // Product is checked here before Product.ProductType is read further down, so that
            // read never dereferences a null product.
            if (documentLine.Product == null)
            {
                return ValidationResult.Fail("Existem linhas sem produto");
            }
            if (documentLine.UOM == null)
            {
                return ValidationResult.Fail("Existem linhas sem unidade");
            }
            // Same rule as for allocations: numerator and denominator must both be greater than
            // zero.
            if (documentLine.UOMToMainNumerator <= 0 ||
                documentLine.UOMToMainDenominator <= 0)
            {
                return ValidationResult.Fail("Existem linhas com fator de unidade inválido");
            }
            if (documentLine.Product.ProductType == null)
            {
                return ValidationResult.Fail("Existem linhas com produto sem tipo");
            }
        }

        // Each allocation is validated against the document type only; the first failing
        // allocation ends the loop.
        foreach (var allocation in allocations)
        {
            ValidationResult result = _documentLineAllocationValidator.Validate(
            allocation, documentType);
            if (!result.IsValid)
            {
                return result;
            }
        }
        return ValidationResult.Success();
    }
}
