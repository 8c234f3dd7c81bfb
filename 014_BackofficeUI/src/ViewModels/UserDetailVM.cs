/*
 * A WPF view model that shows one user record and lets the user create, duplicate, save, delete
 * and page through records via ApiUserService. Save runs local checks first, then server checks
 * for a taken username or PIN. It then hashes any typed password with BCrypt, saves the record and
 * reloads it by the returned Id. UserModel is always replaced rather than edited in place, so each
 * load or reset re-evaluates whether Duplicate and Delete are enabled.
 */
using Backoffice.UI.Views;
using BCrypt.Net;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;
using System.Windows;

namespace Backoffice.UI.ViewModels;

public partial class UserDetailVM : ObservableObject
{
    readonly IMessageDialogService _messageDialogService;
    /// <summary>
    /// Does all server lookups, saves, deletes and first/next/previous/last navigation.
    /// </summary>
    private readonly ApiUserService _userService;

    /// <summary>
    /// Assigning a new UserModel re-raises CanExecute for Duplicate and Delete, whose availability
    /// depends on its Id.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    UserModel userModel = new UserModel();

    /// <summary>
    /// Holds the plain-text password apart from UserModel; Save writes a hash into the entity only
    /// when this is non-blank.
    /// </summary>
    [ObservableProperty]
    public string password = "";

    public Window? Window { get; set; }
    /// <summary>
    /// A null userId opens a blank new user; otherwise that user is loaded.
    /// </summary>
    public UserDetailVM(Guid? userId = null)
    {
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _userService = ServiceLocator.GetRequiredService<ApiUserService>();

        // Not awaited, so the constructor returns before loading ends; InitializeAsync shows its
        // own load errors in a dialog.
        InitializeAsync(userId);
    }

    private async Task InitializeAsync(Guid? userId)
    {
        if (userId == null)
            PrepareNewUser();
        else {
            try {
                await LoadUserAsync(userId.Value);
            }
            catch (Exception ex) {
                _messageDialogService.ShowError("Erro: " + ex.Message, "Erro");
            }
        }
    }

    private void PrepareNewUser()
    {
        // New records start active and with no Id, which disables Duplicate and Delete.
        UserModel = new UserModel { IsActive = true };
    }

    private void DuplicateUser()
    {
        User copy = this.UserModel.GetEntity();
        // Clearing Id makes the next Save create a record instead of updating the source.
        copy.Id = null;
        // Username must be unique and non-empty, so the copy forces the user to enter a new one
        // before saving.
        copy.Username = string.Empty;
        copy.Name = copy.Name + " (copia)";

        UserModel = new UserModel(copy);
    }

    private async Task LoadUserAsync(Guid userId)
    {
        string[] includedProperties = [];
        User? user = await _userService.FindByIdAsync(userId, includedProperties);

        if (user == null) {
            // Callers decide the handling: InitializeAsync and Save catch it, the navigation
            // commands do not.
            throw new Exception("Utilizador não encontrado");
        }
        // Cleared so a password typed for one record does not carry over to the next.
        Password = string.Empty;
        UserModel = new UserModel(user);
    }

    protected bool Validate()
    {
        if (string.IsNullOrWhiteSpace(UserModel.Username)) {
            _messageDialogService.Show($"Nome de utilizador inválido ou vazio", "Erro Validação");
            return false;
        }
        // The username must equal its lowercase form, so "Ana" fails and "ana" passes.
        if (UserModel.Username != UserModel.Username.ToLower()) {
            _messageDialogService.Show($"O nome de utilizador só pode conter letras minúsculas.", "Erro Validação");
            return false;
        }
        if (string.IsNullOrWhiteSpace(UserModel.Name)) {
            _messageDialogService.Show($"Nome inválido ou vazio", "Erro Validação");
            return false;
        }
        // The PIN is optional, but a non-blank value must be exactly 6 characters; "12345" is
        // rejected.
        if (!string.IsNullOrWhiteSpace(UserModel.PinCode) && UserModel.PinCode.Length != 6) {
            _messageDialogService.Show($"O Código PIN tem que ter 6 caracteres", "Erro Validação");
            return false;
        }
        // A password is required only for records not yet stored.
        if (UserModel.Id == null && string.IsNullOrWhiteSpace(Password)) {
            _messageDialogService.Show($"Palavra Passe inválida ou vazia", "Erro Validação");
            return false;
        }

        return true;
    }

    protected async Task<bool> ValidateDatabase() {
        // Verificar se já existe
        User? user = await _userService.FindByUsernameAsync(UserModel.Username, includes: null);
        // A match with the same Id is the record being edited, not a conflict.
        if (user != null && user.Id != UserModel.Id) {
            _messageDialogService.Show($"O Nome de Utilizador já está a ser utilizador por outro utilizador", "Erro Validação");
            return false;
        }
        bool pinExists = await _userService.PinCodeExistsAsync(UserModel.PinCode, UserModel.Id);
        if (pinExists) {
            _messageDialogService.Show($"O Código PIN já está a ser utilizador por outro utilizador", "Erro Validação");
            return false;
        }

        return true;
    }

    [RelayCommand]
    public async Task Save()
    {
        // Local checks run first so the server is not queried with invalid input.
        if (!Validate())
            return;

        if (!await ValidateDatabase())
            return;

        User entity = this.UserModel.GetEntity();
        if (!string.IsNullOrWhiteSpace(Password)) {
            entity.Password = BCrypt.Net.BCrypt.HashPassword(Password);
        }

        // Chosen before saving, while a new entity still has a null Id.
        string message = entity.Id == null ? "Registo Criado!" : "Registo Atualizado!";
        try {
            Guid id = await _userService.SaveAsync(entity);
            // Reloading by the returned Id gives the model its Id, enabling Duplicate and Delete
            // and clearing Password.
            await LoadUserAsync(id);
            _messageDialogService.Show(message, "Successo", icon: Shared.Ui.Enums.MessageDialogIcon.Information);
        }
        catch (Exception ex) {
            var sb = new System.Text.StringBuilder();
            // Collects the message of every exception in the InnerException chain, one per line;
            // an outer plus an inner exception gives two lines.
            while (ex != null) {
                sb.AppendLine(ex.Message);
                ex = ex.InnerException!;
            }
            _messageDialogService.ShowError("Erro: " + sb, "Erro");
        }
    }

    [RelayCommand]
    private void New()
    {
        PrepareNewUser();
    }

    [RelayCommand(CanExecute = nameof(CanDuplicate))]
    private void Duplicate()
    {
        DuplicateUser();
    }

    [RelayCommand(CanExecute = nameof(CanDelete))]
    private async Task Delete()
    {
        // Any answer other than Yes cancels the delete.
        if (_messageDialogService.Show("Tem a certeza que quer apagar este utilizador?", "Confirmação", Shared.Ui.Enums.MessageDialogButton.YesNo, Shared.Ui.Enums.MessageDialogIcon.Question) != Shared.Ui.Enums.MessageDialogResult.Yes)
            return;

        try {
            await _userService.DeleteAsync(this.UserModel.GetEntity());
            // After deleting, the form resets to a blank new user.
            PrepareNewUser();
        }
        catch (Exception ex) {
            _messageDialogService.Show("Erro ao apagar utilizador: " + ex.Message, "Apagar Utilizador");
        }
    }

    [RelayCommand]
    private async Task First()
    {
        User? first = await _userService.GetFirstAsync(null);
        // Skips the reload when that record is already shown.
        if (first != null && first.Id != this.UserModel.Id) {
            await LoadUserAsync(first.Id!.Value);
        }
    }

    [RelayCommand]
    private async Task Next()
    {
        // Next needs a stored Id as its reference point, so it does nothing on an unsaved record.
        if (this.UserModel.Id is null)
            return;
        User? next = await _userService.GetNextAsync(this.UserModel.Id.Value, null);
        if (next != null && next.Id != this.UserModel.Id) {
            await LoadUserAsync(next.Id!.Value);
        }
    }

    [RelayCommand]
    private async Task Previous()
    {
        // Previous likewise needs a stored Id.
        if (this.UserModel.Id is null)
            return;

        User? prev = await _userService.GetPreviousAsync(this.UserModel.Id.Value, null);
        if (prev != null && prev.Id != this.UserModel.Id) {
            await LoadUserAsync(prev.Id!.Value);
        }
    }

    [RelayCommand]
    private async Task Last()
    {
        User? last = await _userService.GetLastAsync(null);
        // As with First, the reload is skipped if the last record is already shown.
        if (last != null && last.Id != this.UserModel.Id) {
            await LoadUserAsync(last.Id!.Value);
        }
    }

    /// <summary>
    /// Only a stored record (one with an Id) can be duplicated.
    /// </summary>
    protected bool CanDuplicate() => UserModel.Id != null;

    /// <summary>
    /// Only a stored record (one with an Id) can be deleted.
    /// </summary>
    protected bool CanDelete() => UserModel.Id != null;
}
