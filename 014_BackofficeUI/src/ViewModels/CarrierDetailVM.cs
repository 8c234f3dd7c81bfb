/*
 * Backs a carrier edit window: the constructor resolves services from the service locator, then
 * loads the country list and either a stored carrier by id or a blank new carrier. The record
 * being edited lives in CarrierModel, and every replacement of it moves the PropertyChanged
 * subscription and re-evaluates the Save, Delete and Duplicate commands. Save runs the validator
 * rules, checks the code against the store, saves, and reloads the stored record. The navigation
 * commands load the first, next, previous or last carrier. RequestClose asks whoever owns the
 * window to close it.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Backoffice.Services;
using Backoffice.UI.Views.Dialogs;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Backoffice.UI.ViewModels;

public partial class CarrierDetailVM : ObservableObject
{
    private readonly VIESService _viesService;
    private readonly ICarrierService _carrierService;
    private readonly ICountryService _countryService;
    private readonly ILogger<CarrierDetailVM> _logger;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IToastManager _toastManager;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Used only by ValidateInputs; it is created per view model rather than resolved from the
    /// locator.
    /// </summary>
    private readonly CarrierValidator _carrierValidator = new();

    /// <summary>
    /// Delete and Duplicate depend on the model's Id and Save on its IsChanged, so each new model
    /// must refresh all three commands.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    private CarrierModel carrierModel = new();

    /// <summary>
    /// Filled in place (cleared, then refilled), so bindings keep the same collection instance.
    /// </summary>
    [ObservableProperty] public ObservableCollection<Country> countries = new();
    [ObservableProperty] public List<CarrierType> carrierTypes;

    /// <summary>
    /// Set by the owner; used as the Owner of the VIES confirmation dialog and may be null.
    /// </summary>
    public Window? Window { get; set; }

    /// <summary>
    /// Raised by Cancel and when the initial load fails; if no handler is attached yet, the
    /// invocation does nothing.
    /// </summary>
    public event Action? RequestClose;

    /// <summary>
    /// A null carrierId opens a new record; otherwise that carrier is loaded.
    /// </summary>
    public CarrierDetailVM(Guid? carrierId = null)
    {
        _carrierService = ServiceLocator.GetRequiredService<ICarrierService>();
        _countryService = ServiceLocator.GetRequiredService<ICountryService>();
        _logger = ServiceLocator.GetRequiredService<ILogger<CarrierDetailVM>>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        _viesService = ServiceLocator.GetRequiredService<VIESService>();

        CarrierTypes = CarrierType.List();

        // Not awaited, so the constructor returns before data is loaded; InitializeAsync handles
        // its own exceptions.
        _ = InitializeAsync(carrierId);
    }

    private async Task InitializeAsync(Guid? carrierId)
    {
        try
        {
            // Countries are requested first because PrepareNewCarrier searches Countries for the
            // PT entry.
            await RefreshDataAsync();
            if (!carrierId.HasValue)
            {
                PrepareNewCarrier();
                return;
            }
            await LoadCarrierAsync(carrierId.Value);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao carregar transportadora");
            _messageDialogService.ShowError($"Erro ao carregar transportadora: {ex.Message}", "Erro");

            RequestClose?.Invoke();
        }
    }

    private async Task RefreshDataAsync()
    {
        // Runs the refresh tasks concurrently with WhenAll; there is currently one.
        Task[] tasks =
        [
            RefreshCountriesAsync()
        ];

        await Task.WhenAll(tasks);
    }

    private async Task RefreshCountriesAsync()
    {
        var countries = await _countryService.GetAllAsync();

        // The returned countries are copied into the bound collection through the UI thread
        // helper.
        _uiThreadHelper.RunOnUIThread(() =>
        {
            Countries.Clear();
            foreach (var country in countries)
            {
                Countries.Add(country);
            }
        });
    }

    private void PrepareNewCarrier()
    {
        // Find the country where Iso2 is PT
        var portugal = Countries.FirstOrDefault(x=>x.Iso2=="PT");
        // The new entity has no Id, is active, and uses the PT country for both country fields, or
        // null for both if no such country was loaded.
        CarrierModel = new CarrierModel(new Carrier
        {
            Country = portugal,
            AddressCountry = portugal,
            IsActive = true
        });
    }

    /// <summary>
    /// Copies the current entity into a new model; the Name gets a suffix (for example "ACME"
    /// becomes "ACME (copia)") and the Code is blanked because ValidateDatabase rejects a code
    /// already used by another carrier.
    /// </summary>
    private void DuplicateCarrier()
    {
        var carrier = CarrierModel.GetEntity();

        // Reset the id so it will be inserted, not updated
        carrier.Id = null;

        carrier.Name += " (copia)";
        carrier.Code = string.Empty;

        // Reset vat number
        carrier.VatNumber = string.Empty;

        // Create a new carrier model with the duplicated entity
        CarrierModel = new CarrierModel(carrier);
    }

    /// <summary>
    /// Requests the Country and AddressCountry navigation properties. A missing carrier throws;
    /// InitializeAsync and Save catch that, but the navigation commands do not.
    /// </summary>
    private async Task LoadCarrierAsync(Guid carrierId)
    {
        string[] includes = ["AddressCountry", "Country"];
        var carrier = await _carrierService.FindByIdAsync(carrierId, includes);
        if (carrier == null)
            throw new Exception("Transportadora não encontrado");
        CarrierModel = new CarrierModel(carrier);
    }

    /// <summary>
    /// Unhooks and disposes the replaced model so it no longer drives SaveCommand, then hooks the
    /// new one.
    /// </summary>
    partial void OnCarrierModelChanged(CarrierModel? oldValue, CarrierModel newValue)
    {
        if (oldValue != null)
        {
            oldValue.PropertyChanged -= CarrierModel_PropertyChanged;
            oldValue?.Dispose();
        }

        if (newValue != null)
            newValue.PropertyChanged += CarrierModel_PropertyChanged;
    }

    /// <summary>
    /// Only IsChanged is relevant because CanSave reads nothing else.
    /// </summary>
    private void CarrierModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == "IsChanged")
            SaveCommand.NotifyCanExecuteChanged();
    }

    /// <summary>
    /// Needs a country for the VIES lookup, since its Iso2 is sent with the VAT number.
    /// </summary>
    [RelayCommand]
    private async Task VatCheckVies()
    {
        if (CarrierModel.Country == null)
            return;

        var checkVatResponse = await _viesService.TryCheckVatAsync(CarrierModel.Country.Iso2, CarrierModel.VatNumber);

        // A null response means the lookup itself failed.
        if (checkVatResponse == null)
        {
            _messageDialogService.ShowError("Ocurreu um erro ao tentar obter os dados", "Erro VIES");
            return;
        }

        // A name of "---" is treated as an invalid VAT number, and a blank name as no data
        // available.
        if (checkVatResponse.Name == "---")
        {
            _messageDialogService.Show("Contribuinte inválido", "Dados VIES", MessageDialogButton.OK,
                MessageDialogIcon.Information);
            return;
        }

        if (string.IsNullOrWhiteSpace(checkVatResponse.Name))
        {
            _messageDialogService.Show("Dados não disponíveis no VIES", "Dados VIES",
                MessageDialogButton.OK, MessageDialogIcon.Information);
            return;
        }

        // Shows the returned number and name, and address, city and postal code on separate lines,
        // for the user to confirm.
        var viesDialog = new ViesConfirmationDialog(
            checkVatResponse.VatNumber,
            checkVatResponse.Name,
            $"{checkVatResponse.Address}{Environment.NewLine}" +
            $"{checkVatResponse.City}{Environment.NewLine}" +
            $"{checkVatResponse.PostalCode}")
        {
            Owner = Window,
        };

        // Fields are overwritten only when the dialog returns true; the VAT number itself is not
        // copied from the response.
        if (viesDialog.ShowDialog() != true)
            return;

        CarrierModel.Name = checkVatResponse.Name;
        CarrierModel.Address = checkVatResponse.Address;
        CarrierModel.City = checkVatResponse.City;
        CarrierModel.PostalCode = checkVatResponse.PostalCode;
    }

    /// <summary>
    /// Shows the validator's reason and returns false when any rule fails.
    /// </summary>
    protected bool ValidateInputs(Carrier carrier)
    {
        var validationResult = _carrierValidator.Validate(carrier);

        if (!validationResult.IsValid)
        {
            _messageDialogService.ShowError(validationResult.Reason, "Erro Validação");
            return false;
        }

        return true;
    }

    /// <summary>
    /// Editing carrier X with code "C1" and finding X itself passes; finding a different carrier
    /// with "C1" fails. A new carrier (null Id) fails on any match.
    /// </summary>
    protected async Task<bool> ValidateDatabase(Carrier carrier)
    {
        // Prevent accidentally inserting an already existing code
        var existing = await _carrierService.FindByCodeAsync(carrier.Code);

        if (existing != null && existing.Id != carrier.Id)
        {
            _messageDialogService.ShowError("Código já existe", "Erro Validação");

            return false;
        }

        return true;
    }

    [RelayCommand(CanExecute = nameof(CanSave))]
    public async Task Save()
    {
        // Perform validations
        var carrier = CarrierModel.GetEntity();
        if (!ValidateInputs(carrier)) return;
        if (!await ValidateDatabase(carrier)) return;

        // The message is chosen before saving, because afterwards the reloaded record always has
        // an Id.
        string message = carrier.Id == default ? "Registo Criado!" : "Registo Atualizado!";

        try
        {
            // Reloads by the id the service returns so the form shows the stored record.
            var newId = await _carrierService.SaveAsync(carrier);
            await LoadCarrierAsync(newId);
            _toastManager.Show(message, "Successo", "WindowArea");
        }
        catch (Exception ex)
        {
            // Joins the messages of the exception and each inner exception, one per line.
            var text = "";
            while (ex != null)
            {
                text += ex.Message + "\r\n";
                ex = ex.InnerException;
            }

            _messageDialogService.ShowError($"Erro: {text}", "Erro");
        }
    }

    private bool CanSave()
    {
        return CarrierModel.IsChanged;
    }

    [RelayCommand]
    public void Cancel()
    {
        RequestClose?.Invoke();
    }

    /// <summary>
    /// Replaces the current record without asking, discarding unsaved edits.
    /// </summary>
    [RelayCommand]
    private void New()
    {
        PrepareNewCarrier();
    }

    [RelayCommand(CanExecute = nameof(CanDuplicate))]
    private void Duplicate()
    {
        DuplicateCarrier();
    }

    /// <summary>
    /// Runs only after a Yes answer; on success the form switches to a new blank record.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanDelete))]
    private async Task Delete()
    {
        string text = $"Confirmação";
        string confirmText = $"Tem a certeza que quer apagar esta transportadora?";

        if (_messageDialogService.Show(confirmText, text, MessageDialogButton.YesNo,
                MessageDialogIcon.Warning) != MessageDialogResult.Yes)
            return;

        // Delete and start a new Carrier
        try
        {
            await _carrierService.DeleteAsync(CarrierModel.GetEntity());
            PrepareNewCarrier();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError($"Erro ao apagar transportadora: {ex.Message}", "");
        }
    }

    /// <summary>
    /// Skips the reload when the first carrier is already shown.
    /// </summary>
    [RelayCommand]
    private async Task First()
    {
        var carrier = await _carrierService.GetFirstAsync();
        if (carrier == null || carrier.Id == CarrierModel.Id)
            return;
        await LoadCarrierAsync(carrier.Id.Value);
    }

    [RelayCommand]
    private async Task Next()
    {
        // A new, unsaved record has no Id, so Next and Previous do nothing for it.
        if (!CarrierModel.Id.HasValue) return;
        var carrier = await _carrierService.GetNextAsync(CarrierModel.Id.Value);
        if (carrier == null || carrier.Id == CarrierModel.Id)
            return;
        await LoadCarrierAsync(carrier.Id.Value);
    }

    [RelayCommand]
    private async Task Previous()
    {
        if (!CarrierModel.Id.HasValue) return;
        var carrier = await _carrierService.GetPreviousAsync(CarrierModel.Id.Value);
        if (carrier == null || carrier.Id == CarrierModel.Id)
            return;
        await LoadCarrierAsync(carrier.Id.Value);
    }

    [RelayCommand]
    private async Task Last()
    {
        var carrier = await _carrierService.GetLastAsync();
        if (carrier == null || carrier.Id == CarrierModel.Id)
            return;
        await LoadCarrierAsync(carrier.Id.Value);
    }

    /// <summary>
    /// Only a stored record (one with an Id) can be duplicated.
    /// </summary>
    protected bool CanDuplicate() => CarrierModel.Id != null;

    /// <summary>
    /// Only a stored record (one with an Id) can be deleted.
    /// </summary>
    protected bool CanDelete() => CarrierModel.Id != null;
}
