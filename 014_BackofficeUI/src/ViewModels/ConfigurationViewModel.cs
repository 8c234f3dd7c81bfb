/*
 * Loads the saved connection settings into bindable fields when constructed and writes them back
 * on Save. Save validates first and keeps the dialog open with a warning when the host is blank,
 * the port is not positive or the terminal id is not a Guid. The host and the terminal id are
 * trimmed before saving. Save raises RequestClose with true, and Cancel raises it with false
 * without writing anything.
 */
using Backoffice.Configuration;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Enums;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// Edits the connection settings (server host and port, this terminal's id) and the start mode,
/// and saves them through the settings manager.
/// </summary>
public partial class ConfigurationViewModel : ObservableObject
{
    private readonly SettingsManager _settingsManager;
    private readonly IMessageDialogService _messageDialogService;

    /// <summary>
    /// True only after a successful save, false on cancel.
    /// </summary>
    public event Action<bool>? RequestClose;

    [ObservableProperty]
    private string apiHost;

    [ObservableProperty]
    private int apiPort;

    [ObservableProperty]
    private string terminalId;

    [ObservableProperty]
    private ApplicationMode applicationMode;

    /// <summary>
    /// Offers every ApplicationMode value as a choice for the start mode.
    /// </summary>
    public ApplicationMode[] ApplicationModes { get; } = Enum.GetValues<ApplicationMode>();

    public ConfigurationViewModel(SettingsManager settingsManager, IMessageDialogService messageDialogService)
    {
        _settingsManager = settingsManager;
        _messageDialogService = messageDialogService;

        // The fields are set directly rather than through the properties, so the constructor
        // raises no change notifications.
        var settings = _settingsManager.LoadSettings();
        apiHost = settings.ApiHost;
        apiPort = settings.ApiPort;
        terminalId = settings.TerminalId;
        applicationMode = settings.ApplicationMode;
    }

    [RelayCommand]
    private void Save()
    {
        if (string.IsNullOrWhiteSpace(ApiHost) || ApiPort <= 0)
        {
            _messageDialogService.Show("Indique o servidor e a porta", "Configuração", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return;
        }

        // The check runs on the untrimmed text, but the value saved is trimmed.
        if (!Guid.TryParse(TerminalId, out _))
        {
            _messageDialogService.Show("Identificador de terminal inválido", "Configuração", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return;
        }

        // A host such as " srv " passes the blank check and is saved as "srv".
        _settingsManager.SaveSettings(new AppSettings
        {
            ApiHost = ApiHost.Trim(),
            ApiPort = ApiPort,
            TerminalId = TerminalId.Trim(),
            ApplicationMode = ApplicationMode
        });
        // Closing is requested only after the settings were written.
        RequestClose?.Invoke(true);
    }

    [RelayCommand]
    private void Cancel()
    {
        RequestClose?.Invoke(false);
    }
}
