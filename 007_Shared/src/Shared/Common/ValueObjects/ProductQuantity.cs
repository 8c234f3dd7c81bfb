/*
 * Quantity of a product, optionally per packaging, compared by value.
 */
namespace Shared.Common.ValueObjects;

public readonly record struct ProductQuantity(
    Guid ProductId,
    Guid? ProductPackagingId,
    decimal Quantity);
