/*
 * Edits one shipping address held in a CustomerAddressModel, or a new address of the Shipping type
 * when none is given. The country list loads in the background after construction, and the
 * address's country is then matched to the loaded instance. Save builds the entity, validates it
 * and returns it through RequestClose; it saves nothing itself. A failed validation shows the
 * reason and keeps the dialog open, and Cancel returns false and null.
 */
using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// Edits one shipping address of a customer; the edited address goes back to the caller, which
/// stores it with the customer.
/// </summary>
public partial class CustomerShippingAddressDetailVM : ObservableObject
{
    private readonly ICountryService _countryService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;
    /// <summary>
    /// Validates the entity built from the model, not the model itself.
    /// </summary>
    private readonly CustomerAddressValidator _customerAddressValidator = new();

    public Window? Window { get; set; }

    public event Action<bool, CustomerAddress?>? RequestClose;

    public ObservableCollection<Country> Countries { get; } = [];

    [ObservableProperty]
    private CustomerAddressModel customerAddressModel;

    public CustomerShippingAddressDetailVM(CustomerAddress? customerShippingAddress = null)
    {
        _countryService = ServiceLocator.GetRequiredService<ICountryService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        // A new address starts as the Shipping type so it lands in the right list of the customer.
        customerAddressModel = new CustomerAddressModel(customerShippingAddress ?? new CustomerAddress { CustomerAddressTypeCode = CustomerAddressTypeCode.Shipping });

        // The load is not awaited, so Countries can be empty when the window first appears.
        _ = RefreshCountriesAsync();
    }

    private async Task RefreshCountriesAsync()
    {
        var countries = await _countryService.GetAllAsync();
        // The id is read after the list arrives, so a country chosen while the list was loading is
        // the one kept.
        var selectedCountryId = CustomerAddressModel.Country?.Id;

        _uiThreadHelper.RunOnUIThread(() =>
        {
            Countries.Clear();
            foreach (var country in countries)
                Countries.Add(country);

            // The address's country is swapped for the listed instance so the selector shows it.
            if (selectedCountryId != null)
                CustomerAddressModel.Country = Countries.FirstOrDefault(c => c.Id == selectedCountryId)!;
        });
    }

    [RelayCommand]
    private void Save()
    {
        CustomerAddress customerAddress = CustomerAddressModel.GetEntity();
        var result = _customerAddressValidator.Validate(customerAddress);
        if (!result.IsValid)
        {
            // The dialog stays open so the user can correct the address.
            _messageDialogService.ShowError(result.Reason, "Erro Validação");
            return;
        }

        // Returns the entity to the caller without saving it.
        RequestClose?.Invoke(true, customerAddress);
    }

    [RelayCommand]
    private void Cancel() => RequestClose?.Invoke(false, null);
}
