namespace Shared.Auth;

/// <summary>
/// The credentials posted to the server's login endpoint.
/// </summary>
public class LoginModel
{
    public string Username { get; set; } = string.Empty;

    public string Password { get; set; } = string.Empty;
}
