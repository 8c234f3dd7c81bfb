/*
 * Validation attribute that looks up the named sibling by reflection on the validated object and
 * fails the marked member only when that sibling is set and the member itself is null or blank.
 */
using System.ComponentModel.DataAnnotations;

namespace QR.Shared.Entities.Validations;

/// <summary>
/// The marked member is required once the named other member holds a value (not null, not empty).
/// </summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public sealed class RequiredIfSetAttribute(string otherPropertyName) : ValidationAttribute
{
    public string OtherPropertyName { get; } = otherPropertyName;

    protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
    {
        // Only a public property is looked up, so a name that matches nothing or names a field
        // gives null here, and the rule then passes.
        var other = validationContext.ObjectType.GetProperty(OtherPropertyName)?.GetValue(validationContext.ObjectInstance);
        if (other is null || other is string { Length: 0 })
            return ValidationResult.Success;
        // A whitespace-only string fails the marked member, while for the other member only an
        // empty string counts as unset.
        if (value is null || value is string s && string.IsNullOrWhiteSpace(s))
            return new ValidationResult(ErrorMessage ?? $"{validationContext.MemberName} is required when {OtherPropertyName} is set.",
                validationContext.MemberName is null ? null : [validationContext.MemberName]);
        return ValidationResult.Success;
    }
}
