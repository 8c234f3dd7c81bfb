/*
 * Three application kinds; Server is zero, so unset fields read Server.
 */
namespace Shared.Common.Enums;

public enum ApplicationType
{
    Server,
    Frontoffice,
    BarnEntry
}
