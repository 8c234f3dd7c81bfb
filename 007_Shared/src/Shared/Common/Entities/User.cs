
/*
 * User account with a login name, optional contact fields, a stored password and a PIN. Its
 * nullable text fields still default to empty strings, while IsActive defaults to false.
 */
namespace Shared.Common.Entities;

/// <summary>
/// Represents a user in the system.
/// </summary>
public class User : BaseDbEntity
{
    #region Properties

    public string Username { get; set; } = string.Empty;
    public string? Name { get; set; } = string.Empty;
    public string? Email { get; set; } = string.Empty;
    public string? Password { get; set; } = string.Empty; //  Hashed
    public bool IsActive { get; set; }

    public string? PinCode { get; set; } = string.Empty;

    #endregion Properties
}
