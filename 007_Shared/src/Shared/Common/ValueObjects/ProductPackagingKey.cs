/*
 * Pairs a product with an optional packaging; record-struct value equality makes it usable as a
 * lookup key.
 */
namespace Shared.Common.ValueObjects;

public readonly record struct ProductPackagingKey(
    Guid ProductId,
    Guid? PackagingId
    );
