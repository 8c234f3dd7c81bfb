/*
 * Logs in either by username and password or by PIN code alone.
 */
namespace Shared.Interfaces;

public interface IAuthService
{
    Task<AuthLoginResult> Login(string username, string password);
    Task<AuthLoginResult> LoginWithPinCode(string pinCode);
}
