/*
 * Two carrier kinds; Internal is zero, the default when unset.
 */
namespace Shared.Common.Enums;

public enum CarrierTypeCode
{
    Internal,
    External
}
