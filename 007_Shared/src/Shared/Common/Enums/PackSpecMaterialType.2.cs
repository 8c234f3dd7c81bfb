/*
 * Two material kinds with fixed values; Main, being 0, is the default.
 */
namespace Shared.Common.Enums;

public enum PackSpecMaterialType
{
    Main = 0,
    Auxiliary = 1
}
