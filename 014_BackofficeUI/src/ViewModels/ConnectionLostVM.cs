using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Client.Interfaces;
using Shared.DI.Infrastructure;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// Shown by the connection lost dialog while the connection to the Server is being restored.
/// </summary>
public partial class ConnectionLostVM : ObservableObject
{
    public string Message { get; } = "Ligação ao servidor perdida. A tentar restabelecer a ligação...";

    public string Server { get; }

    public ConnectionLostVM()
    {
        var apiClient = ServiceLocator.GetRequiredService<IApiClient>();
        Server = $"{apiClient.Domain}:{apiClient.Port}";
    }
}
