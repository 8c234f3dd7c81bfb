/*
 * Sends a PerfTraceResult to the server through the hub's diagnostics logging call and awaits it.
 * No value comes back and no entity event is raised.
 */
using CommunityToolkit.Mvvm.Messaging;
using Shared.Client.Interfaces;
using static Shared.Common.Diagnostics.PerfTrace;
using Shared.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services
{
	public class ApiDiagnosticsService : IDiagnosticsService
	{
		private readonly IApiClient _apiClient;
		private readonly IEntityEventStore _entityEventStore;

		public ApiDiagnosticsService(IApiClient apiClient, IEntityEventStore entityEventStore)
		{
			this._apiClient = apiClient;
			this._entityEventStore = entityEventStore;
		}

		public async Task LogPerfTraceAsync(PerfTraceResult perfTrace)
		{
			await _apiClient.Hub.Diagnostics_LogPerfTraceAsync(perfTrace);
		}
	}
}
