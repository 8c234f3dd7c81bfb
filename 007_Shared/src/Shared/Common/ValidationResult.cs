/*
 * Outcome of a check: Success carries an empty reason, and Fail carries the reason it is given.
 */
namespace Shared.Common;

public record ValidationResult(bool IsValid, string Reason)
{
    public static ValidationResult Success() => new(true, string.Empty);
    public static ValidationResult Fail(string reason) => new(false, reason);
}
