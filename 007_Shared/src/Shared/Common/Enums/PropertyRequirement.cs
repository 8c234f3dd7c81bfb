namespace Shared.Common.Enums;

/// <summary>
/// Values are ordered by strictness, so numeric comparisons rank requirements.
/// </summary>
public enum PropertyRequirement
{
    None = 0,       // Property does not exist
    Optional = 1,   // Property can be present but is not required
    Required = 2,   // Property must be present
    NotRequired = None,
    NA = None,
    Hidden = None
}
