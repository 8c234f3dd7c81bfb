/*
 * Drives a customer detail window: it loads the country list, then either starts a blank customer
 * or loads an existing one with its country and addresses. It also exposes commands to edit
 * shipping addresses, check a VAT number against VIES, validate and save, duplicate, delete and
 * step through records. All edits go through the single CustomerModel property. Replacing that
 * property unsubscribes and disposes the previous model and hooks the new one, so the Save command
 * follows its IsChanged flag. RequestClose asks the view to close the window, after a failed
 * initial load or on Cancel.
 */
using Backoffice.Services;
using Microsoft.Extensions.Logging;
using Backoffice.UI.ViewModels;
using Backoffice.UI.Views;
using Backoffice.UI.Views.Dialogs;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
    public partial class CustomerDetailVM : ObservableObject
    {
        private readonly ICustomerService _customerService;
        private readonly ICountryService _countryService;
        private readonly ILogger<CustomerDetailVM> _logger;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IToastManager _toastManager;
        private readonly IUIThreadHelper _uiThreadHelper;
        private readonly VIESService _viesService;
        /// <summary>
        /// Used as the Owner of the VIES confirmation and shipping-address dialogs opened here.
        /// </summary>
        public Window? Window { get; set; }
        /// <summary>
        /// Raised from InitializeAsync when loading fails and from Cancel.
        /// </summary>
        public event Action? RequestClose;

        private readonly CustomerValidator _customerValidator = new CustomerValidator();

        /// <summary>
        /// Replacing the model re-evaluates Delete, Duplicate and Save, which depend on its Id or
        /// IsChanged; edits inside the same model reach Save through CustomerModel_PropertyChanged
        /// instead.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
        [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
        private CustomerModel customerModel = new();

        [ObservableProperty]
        public ObservableCollection<Country> countries = new();

        /// <summary>
        /// The selected grid row is the target of Edit and Remove, so both commands re-check
        /// whether they can run whenever it changes.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(EditCustomerShippingAddressCommand))]
        [NotifyCanExecuteChangedFor(nameof(RemoveCustomerShippingAddressCommand))]
        private CustomerAddressModel? selectedCustomerShippingAddress;

        public CustomerDetailVM(Guid? customerId = null)
        {
            _customerService = ServiceLocator.GetRequiredService<ICustomerService>();
            _countryService = ServiceLocator.GetRequiredService<ICountryService>();
            _logger = ServiceLocator.GetRequiredService<ILogger<CustomerDetailVM>>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
            _viesService = ServiceLocator.GetRequiredService<VIESService>();


            // A constructor cannot await, so loading starts here and InitializeAsync catches and
            // reports its own failures.
            _ = InitializeAsync(customerId);
        }

        private async Task InitializeAsync(Guid? customerId)
        {
            try
            {
                // Countries are loaded first because PrepareNewCustomer picks its default country
                // from Countries.
                await RefreshDataAsync();

                if (customerId == null)
                {
                    PrepareNewCustomer();
                }
                else
                {
                    await LoadCustomerAsync(customerId.Value);
                }
            }
            catch (Exception ex)
            {
                // Any failure lands here, including the missing-customer exception from
                // LoadCustomerAsync; it is logged and shown, and then the window is asked to
                // close.
                _logger.LogError(ex, "Erro ao carregar cliente");
                _messageDialogService.ShowError("Erro ao carregar cliente: " + ex.Message, "Erro");
                RequestClose?.Invoke();
            }
        }

        private async Task RefreshDataAsync()
        {
            // WhenAll waits for every refresh in the array and rethrows a failure into
            // InitializeAsync's catch.
            var tasks = new[]
            {
                RefreshCountriesAsync()
            };

            await Task.WhenAll(tasks);
        }

        private async Task RefreshCountriesAsync()
        {
            var countries = await _countryService.GetAllAsync();

            // The service call runs first; only the clear-and-refill of the observable collection
            // goes through the UI thread helper.
            _uiThreadHelper.RunOnUIThread(() =>
            {
                Countries.Clear();
                foreach (var c in countries)
                    Countries.Add(c);
            });
        }

        private void PrepareNewCustomer()
        {
            // A new customer starts active and takes the country whose Iso2 is PT, or null if no
            // such country was loaded.
            CustomerModel = new CustomerModel(new Customer()
            {
                Country = Countries.FirstOrDefault(x => x.Iso2 == "PT"),
                IsActive = true
            });
        }

        private void DuplicateCustomer()
        {
            // Id, Code and VAT number are cleared and every address loses its Id, so Save treats
            // the copy as a new record; e.g. a customer named Acme becomes "Acme (copia)".
            var entity = CustomerModel.GetEntity();

            entity.Id = null;
            entity.Name = $"{entity.Name} (copia)";
            entity.Code = string.Empty;
            entity.VatNumber = string.Empty;

            // A null address list is treated as empty.
            foreach (var address in entity.CustomerAddresses ?? new List<CustomerAddress>())
            {
                address.Id = null;
            }

            CustomerModel = new CustomerModel(entity);
        }

        private async Task LoadCustomerAsync(Guid customerId)
        {
            // Include paths for the query: the customer's country, its addresses, and each
            // address's country in dotted form.
            var requiredFields = new[]
            {
                nameof(Customer.Country),
                $"{nameof(Customer.CustomerAddresses)}",
                $"{nameof(Customer.CustomerAddresses)}.{nameof(CustomerAddress.Country)}"
            };

            var fullCustomer = await _customerService.FindByIdAsync(customerId, requiredFields);
            // On the first load this propagates to InitializeAsync, and inside Save it is caught
            // by Save's handler.
            if (fullCustomer == null)
                throw new Exception("Cliente não encontrado");

            CustomerModel = new CustomerModel(fullCustomer);
        }

        /// <summary>
        /// Detaches and disposes the replaced model so it no longer raises events into this view
        /// model, then subscribes to the new one.
        /// </summary>
        partial void OnCustomerModelChanged(CustomerModel? oldValue, CustomerModel newValue)
        {
            if (oldValue != null)
            {
                oldValue.PropertyChanged -= CustomerModel_PropertyChanged;
                ((IDisposable)oldValue).Dispose();
            }

            if (newValue != null)
            {
                newValue.PropertyChanged += CustomerModel_PropertyChanged;
            }
        }

        private void CustomerModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Only IsChanged matters here, because CanSave reads nothing else.
            if (e.PropertyName == nameof(BaseEntityModel<Customer>.IsChanged))
            {
                SaveCommand.NotifyCanExecuteChanged();
            }
        }

        [RelayCommand]
        private async Task VatCheckVies()
        {
            // Without a country there is no ISO code to query VIES with, so the check does
            // nothing.
            if (CustomerModel.Country == null)
            {
                return;
            }
            // Asks VIES for up to five attempts; a null response is treated as a failed lookup.
            var response = await _viesService.TryCheckVatAsync(CustomerModel.Country.Iso2, CustomerModel.VatNumber, numberOfTries: 5);

            if (response == null)
            {
                _messageDialogService.ShowError("Ocurreu um erro ao tentar obter os dados", "Erro VIES");
                return;
            }

            // A name of "---" is read as an invalid taxpayer number and an empty name as no data
            // available, and neither changes the customer.
            if (response.Name == "---")
            {
                _messageDialogService.Show("Contribuinte inválido", "Dados VIES", MessageDialogButton.OK, MessageDialogIcon.Information);
                return;
            }

            if (string.IsNullOrWhiteSpace(response.Name))
            {
                _messageDialogService.Show("Dados não disponíveis no VIES", "Dados VIES", MessageDialogButton.OK, MessageDialogIcon.Information);
                return;
            }

            // The user sees the VIES number, name and address on three lines, and the customer is
            // overwritten only if they confirm.
            var result = new ViesConfirmationDialog(response.VatNumber, response.Name, $"{response.Address}{Environment.NewLine}{response.City}{Environment.NewLine}{response.PostalCode}")
            {
                Owner = Window
            }.ShowDialog();

            if (result != true)
            {
                return;
            }

            // Only the name and the fiscal address's street, city and postal code are taken from
            // VIES.
            CustomerModel.Name = response.Name;
            CustomerModel.FiscalAddress.Address = response.Address;
            CustomerModel.FiscalAddress.City = response.City;
            CustomerModel.FiscalAddress.PostalCode = response.PostalCode;
        }

        /// <summary>
        /// Returns null when the dialog is cancelled or confirmed without a result, and callers
        /// then leave the list untouched.
        /// </summary>
        protected CustomerAddress? ShowCustomerShippingAddressDetailDialog(CustomerAddress? customerShippingAddress = null)
        {
            CustomerShippingAddressDetailDialog dialog = new CustomerShippingAddressDetailDialog(customerShippingAddress) { Owner = Window };

            bool? resultDialog = dialog.ShowDialog();
            if (resultDialog != true || dialog.Result == null)
            {
                return null;
            }

            return dialog.Result;
        }

        [RelayCommand]
        protected void AddCustomerShippingAddress()
        {
            // The new address is preset to the Shipping type and the customer's country, and it is
            // appended only when the dialog returns one.
            CustomerAddress? customerShippingAddress = ShowCustomerShippingAddressDetailDialog(new CustomerAddress { CustomerAddressTypeCode = CustomerAddressTypeCode.Shipping, Country = CustomerModel.Country! });
            if (customerShippingAddress == null)
            {
                return;
            }
            CustomerModel.CustomerAddresses.Add(new CustomerAddressModel(customerShippingAddress));
        }

        [RelayCommand]
        protected void CustomerShippingAddressGridDoubleClick()
        {
            // Reuses Edit, which itself returns when nothing is selected.
            EditCustomerShippingAddress();
        }

        [RelayCommand(CanExecute = nameof(CanEditCustomerShippingAddress))]
        protected void EditCustomerShippingAddress()
        {
            if (SelectedCustomerShippingAddress == null)
            {
                return;
            }

            // The dialog receives the result of GetClone on the selected entity, and the list
            // entry is replaced only after the dialog returns an address.
            CustomerAddress? customerShippingAddress = ShowCustomerShippingAddressDetailDialog(SelectedCustomerShippingAddress.GetEntity().GetClone());
            if (customerShippingAddress == null)
            {
                return;
            }

            // The row is swapped in place by index; if the selection is no longer in the list
            // (index -1), the edit is dropped.
            int index = CustomerModel.CustomerAddresses.IndexOf(SelectedCustomerShippingAddress);
            if (index != -1)
                CustomerModel.CustomerAddresses[index] = new CustomerAddressModel(customerShippingAddress);
        }

        protected bool CanEditCustomerShippingAddress()
        {
            if (SelectedCustomerShippingAddress == null)
            {
                return false;
            }
            return true;
        }

        [RelayCommand(CanExecute = nameof(CanRemoveCustomerShippingAddress))]
        protected void RemoveCustomerShippingAddress()
        {
            if (SelectedCustomerShippingAddress == null)
            {
                return;
            }
            CustomerModel.CustomerAddresses.Remove(SelectedCustomerShippingAddress);
            // Clearing the selection disables Edit and Remove through the property's
            // notifications.
            SelectedCustomerShippingAddress = null;
        }

        protected bool CanRemoveCustomerShippingAddress()
        {
            if (SelectedCustomerShippingAddress == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies the field rules of CustomerValidator and shows its reason on the first failure.
        /// </summary>
        protected bool ValidateInputs(Customer customer)
        {
            var result = _customerValidator.Validate(customer);
            if (!result.IsValid)
            {
                _messageDialogService.ShowError(result.Reason, "Erro Validação");
                return false;
            }
            return true;
        }

        /// <summary>
        /// A code match with the same Id is the record itself and passes; for a new customer the Id
        /// is null, so any match with that code rejects the save.
        /// </summary>
        protected async Task<bool> ValidateDatabase(Customer customer)
        {
            // Verificar se já existe outro cliente com o mesmo código
            var existingByCode = await _customerService.FindByCodeAsync(customer.Code);
            if (existingByCode != null && existingByCode.Id != customer.Id)
            {
                _messageDialogService.ShowError("Código já existe", "Erro Validação");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs field rules, then the code uniqueness check, then saves and reloads by the returned
        /// Id, which replaces the model with the stored data.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanSave))]
        public async Task Save()
        {
            var customer = CustomerModel.GetEntity();

            if (!ValidateInputs(customer))
            {
                return;
            }

            if (!await ValidateDatabase(customer))
            {
                return;
            }

            // Chosen before saving, because a null Id is what marks the record as new.
            string toastMessage = customer.Id == null ? "Registo Criado!" : "Registo Atualizado!";

            try
            {
                Guid idOperation = await _customerService.SaveAsync(customer);
                await LoadCustomerAsync(idOperation);
                _toastManager.Show(toastMessage, "Successo", "WindowArea");
            }
            catch (Exception ex)
            {

                // Walks the exception chain from outermost to innermost, one message per line, so
                // nested errors are shown too.
                var sb = new StringBuilder();
                while (ex != null)
                {
                    sb.AppendLine(ex.Message);
                    ex = ex.InnerException!;
                }
                _messageDialogService.ShowError($"Erro: {sb}", "Erro");
            }


        }

        private bool CanSave()
        {
            // Save is enabled only while the model reports unsaved changes.
            return CustomerModel.IsChanged;
        }

        [RelayCommand]
        public void Cancel()
        {
            // Leaves closing the window to whoever handles RequestClose.
            RequestClose?.Invoke();
        }

        [RelayCommand]
        private void New()
        {
            // Starts a blank customer the same way as opening the window without an id.
            PrepareNewCustomer();
        }

        [RelayCommand(CanExecute = nameof(CanDuplicate))]
        private void Duplicate()
        {
            DuplicateCustomer();
        }

        [RelayCommand(CanExecute = nameof(CanDelete))]
        private async Task Delete()
        {
            // Nothing is deleted unless the user answers OK.
            var result = _messageDialogService.Show(
                "Tem a certeza que quer apagar este cliente?",
                "Confirmação",
                MessageDialogButton.OKCancel,
                MessageDialogIcon.Question);

            if (result != MessageDialogResult.OK)
                return;

            try
            {
                await _customerService.DeleteAsync(CustomerModel.GetEntity());
                // After a successful delete the form switches to a blank new customer, which also
                // disables Delete and Duplicate.
                PrepareNewCustomer();
            }
            catch (Exception ex)
            {
                // The error is shown and the current customer stays loaded.
                _messageDialogService.ShowError("Erro ao apagar cliente: " + ex.Message, "");
            }
        }

        [RelayCommand]
        private async Task First()
        {
            // Does nothing when there are no records or the first one is already shown.
            var firstRecord = await _customerService.GetFirstAsync();
            if (firstRecord == null || firstRecord.Id == CustomerModel.Id) return;
            await LoadCustomerAsync(firstRecord.Id!.Value);
        }

        [RelayCommand]
        private async Task Next()
        {
            // Next and Previous need a stored Id as their anchor, so they do nothing for an
            // unsaved new customer.
            if (!CustomerModel.Id.HasValue) return;
            var nextRecord = await _customerService.GetNextAsync(CustomerModel.Id.Value);
            if (nextRecord == null || nextRecord.Id == CustomerModel.Id) return;
            await LoadCustomerAsync(nextRecord.Id!.Value);
        }

        [RelayCommand]
        private async Task Previous()
        {
            if (!CustomerModel.Id.HasValue) return;
            var previousRecord = await _customerService.GetPreviousAsync(CustomerModel.Id.Value);
            if (previousRecord == null || previousRecord.Id == CustomerModel.Id) return;
            await LoadCustomerAsync(previousRecord.Id!.Value);
        }

        [RelayCommand]
        private async Task Last()
        {
            // Does nothing when there are no records or the last one is already shown.
            var lastRecord = await _customerService.GetLastAsync();
            if (lastRecord == null || lastRecord.Id == CustomerModel.Id) return;
            await LoadCustomerAsync(lastRecord.Id!.Value);
        }



        /// <summary>
        /// Only a stored record (one with an Id) can be duplicated.
        /// </summary>
        protected bool CanDuplicate() => CustomerModel.Id != null;

        /// <summary>
        /// Only a stored record (one with an Id) can be deleted.
        /// </summary>
        protected bool CanDelete() => CustomerModel.Id != null;
    }
}
