/*
 * Two policies; None is zero, the default of unset fields.
 */
namespace Shared.Common.Enums;

public enum BatchConfirmationPolicy
{
    None,
    Terminal
}
