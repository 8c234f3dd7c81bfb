/*
 * Reads and updates the company through the API client's hub; GetAsync takes no id, UpdateAsync
 * returns the Guid the hub reports, and neither raises events.
 */
using CommunityToolkit.Mvvm.Messaging;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services
{
	public class ApiCompanyService : ICompanyService
	{
		private readonly IApiClient _apiClient;

		public ApiCompanyService(IApiClient apiClient)
		{
			this._apiClient = apiClient;
		}

		public async Task<Company> GetAsync()
		{
			return await _apiClient.Hub.Company_GetAsync();
		}

		public async Task<Guid> UpdateAsync(Company company)
		{
			return await _apiClient.Hub.Company_UpdateAsync(company);
		}
	}
}
