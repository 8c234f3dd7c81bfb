/*
 * Checks logins by username and password or by PIN code through the user service and returns an
 * AuthLoginResult holding the user and a token string, or null. Both public entry points share the
 * same shape: the private check returns a user or null, and a token is built only when a user was
 * found.
 */
using Shared.Common.Entities;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.DB;

namespace Shared.DB.Services;

public class DBAuthService : IAuthService
{
    private readonly IUserService _userService;

    public DBAuthService(IUserService userService, IEntityEventStore entityEventStore)
    {
        _userService = userService;
    }

    public async Task<AuthLoginResult?> Login(string username, string password)
    {
        User? user = await AuthenticateUser(username, password);
        if (user != null)
        {
            string token = GenerateJwtToken(user.Username);
            return new AuthLoginResult(user, token);
        }
        return null;
    }

    public async Task<AuthLoginResult?> LoginWithPinCode(string pinCode)
    {
        User? user = await AuthenticateUserWithPinCode(pinCode);
        if (user != null)
        {
            string token = GenerateJwtToken(user.Username);
            return new AuthLoginResult(user, token);
        }
        return null;
    }

    private async Task<User?> AuthenticateUserWithPinCode(string pinCode)
    {
        if (string.IsNullOrWhiteSpace(pinCode))
        {
            return null;
        }

        return await _userService.FindByPinCodeAsync(pinCode);
    }

    /// <summary>
    /// Each failed check returns null, so callers cannot tell a blank input, an unknown user, a
    /// missing stored hash and a wrong password apart. The blank check comes first so that empty
    /// input never reaches the user lookup.
    /// </summary>
    private async Task<User?> AuthenticateUser(string username, string password)
    {
        if (string.IsNullOrWhiteSpace(username) || string.IsNullOrWhiteSpace(password))
        {
            return null;
        }

        var user = await _userService.FindByUsernameAsync(username);
        if (user == null)
        {
            return null;
        }

        // A user without a stored password hash can never log in by password, though the PIN path
        // does not look at this field.
        if (string.IsNullOrEmpty(user!.Password))
        {
            return null;
        }

        // BCrypt.Verify hashes the plain password with the salt held in the stored hash and
        // compares the results.
        if (!BCrypt.Net.BCrypt.Verify(password, user!.Password))
        {
            return null;
        }

        return user;
    }
    private string GenerateJwtToken(string username)
    {
        return username;
    }
}
