/*
 * Loads the single company record and the list of countries, exposes the company as an editable
 * CompanyModel for binding, and saves it back. The constructor resolves the services and starts
 * loading: countries first, then the company, whose country is matched against that list. Save is
 * enabled only while the current model reports IsChanged, which the view model follows by
 * subscribing to each new CompanyModel. After a successful save the company is reloaded into a
 * fresh model. Cancel and a failed initial load both raise RequestClose.
 */
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Microsoft.Extensions.Logging;

using System.Windows;


namespace Backoffice.UI.ViewModels
{
    public partial class CompanyDetailVM : ObservableObject
    {
        private readonly ICompanyService _companyService;
        private readonly ICountryService _countryService;
        private readonly ILogger<CompanyDetailVM> _logger;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IToastManager _toastManager;
        private readonly IUIThreadHelper _uiThreadHelper;

        public Window? Window { get; set; }
        public event Action? RequestClose;

        /// <summary>
        /// One validator instance is reused for every Save, and Validate runs it against the entity
        /// built from the model.
        /// </summary>
        private readonly CompanyValidator _companyValidator = new CompanyValidator();

        [ObservableProperty]
        public partial List<Country> Countries { get; set; } = new List<Country>();

        /// <summary>
        /// Replacing the model re-evaluates SaveCommand, while edits inside the current model reach
        /// the command through CompanyModel_PropertyChanged.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
        public partial CompanyModel CompanyModel { get; set; } = new CompanyModel();

        public CompanyDetailVM()
        {
            _companyService = ServiceLocator.GetRequiredService<ICompanyService>();
            _countryService = ServiceLocator.GetRequiredService<ICountryService>();
            _logger = ServiceLocator.GetRequiredService<ILogger<CompanyDetailVM>>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            // Loading starts here without being awaited, so the constructor returns before data
            // arrives; failures are handled inside InitializeAsync.
            InitializeAsync();
        }

        private async Task InitializeAsync()
        {
            try
            {
                // Countries are fetched before the company because LoadCompanyAsync looks the
                // company's country up in Countries.
                await RefreshDataAsync();
                await LoadCompanyAsync();
            }
            catch (Exception ex)
            {
                // Any load failure is logged and shown to the user, and then the listener is asked
                // to close through RequestClose.
                _logger.LogError(ex, "Erro ao inicializar ProductDetailVM", Array.Empty<object>());
                _messageDialogService.Show(ex.Message, "", MessageDialogButton.OK, MessageDialogIcon.Error);
                RequestClose?.Invoke();
            }
        }

        protected async Task RefreshDataAsync()
        {
            // WhenAll over the array lets further refreshes added here run concurrently; with one
            // task it simply awaits the countries.
            Task[] tasks = [RefreshCountriesAsync()];
            await Task.WhenAll(tasks);
        }

        protected async Task RefreshCountriesAsync()
        {
            List<Country> countries = await _countryService.GetAllAsync(null, false);

            _uiThreadHelper.RunOnUIThread(() =>
            {
                // A new list is assigned instead of mutating the existing one, because
                // List<Country> raises no change notifications and assigning the same reference
                // would not raise PropertyChanged for Countries.
                List<Country> updated = new List<Country>();
                foreach (Country country in countries)
                {
                    updated.Add(country);
                }
                Countries = updated;
            });
        }

        protected async Task LoadCompanyAsync()
        {
            Company tmpCompany = await _companyService.GetAsync();
            if (tmpCompany.Country != null)
            {
                // if we map it into Entity, it will not be in the Country List,
                // so when we map it into Model, the country will not be updated properly
                tmpCompany.Country = Countries.FirstOrDefault(c => c.Id == tmpCompany.CountryId);
            }
            // Assigning the property triggers OnCompanyModelChanged, which unhooks and disposes
            // the previous model and hooks the new one.
            CompanyModel = new CompanyModel(tmpCompany);
        }

        partial void OnCompanyModelChanged(CompanyModel? oldValue, CompanyModel newValue)
        {
            // The old model is unsubscribed before it is disposed, so it can no longer toggle
            // SaveCommand.
            if (oldValue != null)
            {
                oldValue.PropertyChanged -= CompanyModel_PropertyChanged;
                oldValue?.Dispose();
            }
            if (newValue != null)
            {
                newValue.PropertyChanged += CompanyModel_PropertyChanged;
            }
        }

        private void CompanyModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only IsChanged matters here, since CanSave reads nothing else; other property edits
            // leave the command state as it is.
            if (e.PropertyName == nameof(CompanyModel.IsChanged))
            {
                SaveCommand.NotifyCanExecuteChanged();
            }
        }

        protected bool Validate(Company company)
        {
            ValidationResult validationResult = _companyValidator.Validate(company);
            if (!validationResult.IsValid)
            {
                // The validator's Reason is shown, and returning false stops Save before any
                // service call.
                _messageDialogService.ShowError(validationResult.Reason!, "Erro Validação");
                return false;
            }
            return true;
        }

        [RelayCommand(CanExecute = nameof(CanSave))]
        public async Task Save()
        {
            Company company = CompanyModel.GetEntity();

            if (!Validate(company))
            {
                return;
            }

            // The message is chosen before the call: an entity with a null Id, such as a company
            // never saved, gives "Registo Criado!", and any existing Id gives "Registo
            // Atualizado!". UpdateAsync is used in both cases.
            string message = company.Id == null
                    ? "Registo Criado!"
                    : "Registo Atualizado!";

            try
            {
                await _companyService.UpdateAsync(company);
                // Reloading replaces CompanyModel with one built from the stored record, which
                // also re-evaluates SaveCommand.
                await LoadCompanyAsync();
                _toastManager.Show(message, "Successo", "WindowArea");
            }
            catch (Exception ex)
            {
                // On a service error nothing is reloaded, so the user's edits stay in CompanyModel
                // for another attempt.
                _messageDialogService.ShowError("Erro: " + ex.Message, "Erro");
            }
        }

        private bool CanSave()
        {
            return CompanyModel.IsChanged;
        }

        [RelayCommand]
        public void Cancel()
        {
            RequestClose?.Invoke();
        }
    }
}
