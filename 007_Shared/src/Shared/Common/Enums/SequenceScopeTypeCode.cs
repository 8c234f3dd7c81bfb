/*
 * Three scope codes with fixed values 0 to 2; Lot is the default.
 */
namespace Shared.Common.Enums;

public enum SequenceScopeTypeCode
{
    Lot = 0,
    Sscc = 1,
    Lpn = 2
}
