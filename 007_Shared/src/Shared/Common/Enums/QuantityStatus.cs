/*
 * Quantity state with explicit values; None is 0, so it is the default.
 */
namespace Shared.Common.Enums;

public enum QuantityStatus
{
    None = 0,
    UnderOrdered = 1,
    Complete = 2,
}
