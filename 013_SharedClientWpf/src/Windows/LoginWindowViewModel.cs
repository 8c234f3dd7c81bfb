using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Enums;
using Shared.Common.Entities;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Shared.Client.Wpf.Windows;

/// <summary>
/// Who signed in and how: a user name and password opens the back office, a PIN code opens the
/// touch terminal.
/// </summary>
public sealed record LoginWindowResult(User User, string Token, ApplicationMode ApplicationMode);

/// <summary>
/// View model of the login window: signs in through the auth service with a user name and
/// password (back office) or with a PIN code (touch terminal) and hands the result to the window.
/// </summary>
public partial class LoginWindowViewModel : ObservableObject
{
    private readonly IAuthService _authService;
    private readonly IMessageDialogService _messageDialogService;

    public event Action<bool, LoginWindowResult>? RequestClose;
    public event Action? ClearPin;
    public event Action? ClearPassword;

    [ObservableProperty]
    private string username = string.Empty;

    /// <summary>
    /// Selects which of the two login panels is shown.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsBackofficeMode))]
    private bool isTouchMode;

    public bool IsBackofficeMode => !IsTouchMode;

    public LoginWindowViewModel(IAuthService authService, IMessageDialogService messageDialogService)
    {
        _authService = authService;
        _messageDialogService = messageDialogService;
    }

    [RelayCommand]
    private void SwitchMode()
    {
        IsTouchMode = !IsTouchMode;
    }

    [RelayCommand]
    private async Task BackofficeLogin(string password)
    {
        if (string.IsNullOrWhiteSpace(Username) || string.IsNullOrEmpty(password))
        {
            _messageDialogService.Show("Utilizador ou palavra-passe vazios", "Erro Login", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return;
        }

        await LoginAsync(() => _authService.Login(Username, password), ApplicationMode.Backoffice, ClearPassword);
    }

    [RelayCommand]
    private async Task TouchLogin(string pinCode)
    {
        if (string.IsNullOrEmpty(pinCode))
        {
            _messageDialogService.Show("Código PIN vazio", "Erro Login", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return;
        }

        await LoginAsync(() => _authService.LoginWithPinCode(pinCode), ApplicationMode.Touch, ClearPin);
    }

    /// <summary>
    /// A refused login shows the error and clears the secret that was typed; the window stays open.
    /// </summary>
    private async Task LoginAsync(Func<Task<AuthLoginResult>> login, ApplicationMode applicationMode, Action? clearSecret)
    {
        try
        {
            var result = await login();
            if (result?.User is null)
            {
                throw new Exception("Credenciais inválidas");
            }

            RequestClose?.Invoke(true, new LoginWindowResult(result.User, result.Token, applicationMode));
        }
        catch (Exception ex)
        {
            clearSecret?.Invoke();
            _messageDialogService.Show(ex.Message, "Erro Login", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }
}
