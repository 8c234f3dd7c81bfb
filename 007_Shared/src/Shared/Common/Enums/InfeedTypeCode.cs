/*
 * Five infeed kinds; Accumulator is zero, the default when unset.
 */
namespace Shared.Common.Enums;

public enum InfeedTypeCode
{
    Accumulator,
    Loader,
    Direct,
    Directo,
    Ovoscopia
}
