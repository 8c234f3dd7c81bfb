/*
 * Forwards a JalmeRel packaging print settings update request to the hub and returns the hub's
 * result object as it is. It raises no entity event and does no validation or caching on the
 * client.
 */
using CommunityToolkit.Mvvm.Messaging;
using Shared.Client.Interfaces;
using Shared.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services
{
	public class ApiJalmeRelService : IJalmeRelService
	{
		private readonly IApiClient _apiClient;
		private readonly IEntityEventStore _entityEventStore;

		public ApiJalmeRelService(IApiClient apiClient, IEntityEventStore entityEventStore)
		{
			this._apiClient = apiClient;
			this._entityEventStore = entityEventStore;
		}

		public async Task<JalmeRelPackagingPrintSettingsUpdateResult> UpdatePackagingPrintSettingsAsync(JalmeRelPackagingPrintSettingsUpdateRequest request)
		{
			return await _apiClient.Hub.JalmeRel_UpdatePackagingPrintSettingsAsync(request);
		}
	}
}
