/*
 * Two address kinds; Fiscal is zero, the default when unset.
 */
namespace Shared.Common.Enums;

public enum CustomerAddressTypeCode
{
    Fiscal,
    Shipping
}
