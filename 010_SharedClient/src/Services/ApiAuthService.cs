/*
 * Forwards username/password and PIN-code logins to the API client's hub and returns its
 * AuthLoginResult unchanged, with no local validation or state.
 */
using Shared.Client.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services
{
	public class ApiAuthService : IAuthService
	{
		private readonly IApiClient _apiClient;

		public ApiAuthService(IApiClient apiClient)
		{
			this._apiClient = apiClient;
		}

		public async Task<AuthLoginResult> Login(string username, string password)
		{
			return await _apiClient.Hub.Auth_Login(username, password);
		}

		public async Task<AuthLoginResult> LoginWithPinCode(string pinCode)
		{
			return await _apiClient.Hub.Auth_LoginWithPinCode(pinCode);
		}
	}
}
