/*
 * Defines two handling-unit identifier schemes, Lpn and Sscc, as an enum.
 */
namespace Shared.Common.Enums
{
    public enum HandlingUnitIdentifierScheme
    {
        Lpn,
        Sscc
    }
}
