/*
 * Drives the driver edit window, holding one driver at a time in DriverModel. The constructor
 * resolves its services through ServiceLocator and starts loading without awaiting. Loading first
 * fills the employee and vehicle lists, then shows either a blank active driver or the requested
 * one. Save, Duplicate, Delete and the First, Next, Previous and Last commands all finish by
 * putting a new DriverModel in place. That replacement re-checks whether Duplicate and Delete can
 * run, and both need a driver that already has an Id. A load failure shows an error and raises
 * RequestClose.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
    public partial class DriverDetailVM : ObservableObject
    {
        private readonly IMessageDialogService _messageDialogService;
        private readonly IDriverService _driverService;
        private readonly IEmployeeService _employeeService;
        private readonly IVehicleService _vehicleService;

        public Window Window { get; set; }

        /// <summary>
        /// Raised by Cancel and when the initial load fails. Nothing in this class closes Window
        /// itself.
        /// </summary>
        public event Action? RequestClose;

        /// <summary>
        /// Only replacing the whole model re-checks Duplicate and Delete; a change inside it, such
        /// as its Id, does not. Every path that changes the Id therefore assigns a new DriverModel.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        private DriverModel driverModel = new DriverModel();

        public ObservableCollection<Employee> Employees { get; } = [];

        public ObservableCollection<Vehicle> Vehicles { get; } = [];

        public DriverDetailVM(Guid? driverId = null)
        {
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _driverService = ServiceLocator.GetRequiredService<IDriverService>();
            _employeeService = ServiceLocator.GetRequiredService<IEmployeeService>();
            _vehicleService = ServiceLocator.GetRequiredService<IVehicleService>();

            // Not awaited, so the constructor returns before the lists or the driver are loaded.
            // InitializeAsync catches its own errors.
            _ = InitializeAsync(driverId);
        }

        private async Task InitializeAsync(Guid? driverId)
        {
            try
            {
                // The lists are filled first, so the loaded driver's employee and vehicle can be
                // matched to their entries.
                foreach (Employee employee in await _employeeService.GetAllAsync())
                    Employees.Add(employee);
                foreach (Vehicle vehicle in await _vehicleService.GetAllAsync())
                    Vehicles.Add(vehicle);

                // With no id the window starts empty for a new driver; with an id it shows that
                // driver.
                if (driverId == null)
                    PrepareNewDriver();
                else
                    await LoadDriverAsync(driverId.Value);
            }
            catch (Exception ex)
            {
                _messageDialogService.ShowError("Erro ao carregar motorista: " + ex.Message, "Erro");
                // On any load error the window is asked to close instead of showing a half-filled
                // form.
                RequestClose?.Invoke();
            }
        }

        private void PrepareNewDriver()
        {
            // The new model has no Id, so Duplicate and Delete become unavailable until the driver
            // is saved.
            DriverModel = new DriverModel()
            {
                IsActive = true
            };
        }

        /// <summary>
        /// All other fields are kept. For example, a driver named "X" becomes "X (copia)" with an
        /// empty code. Validate then refuses to save it until a new code is typed.
        /// </summary>
        protected void DuplicateDriver()
        {
            Driver driver = DriverModel.GetEntity();
            // Without an Id the next save creates a new record; the code must be unique.
            driver.Id = null;
            driver.Code = string.Empty;
            driver.Name = driver.Name + " (copia)";
            DriverModel = new DriverModel(driver);
        }

        private async Task LoadDriverAsync(Guid driverId)
        {
            // The service is asked to include Employee and Vehicle. Both are then replaced below
            // by the matching entries of the lists.
            Driver? driver = await _driverService.FindByIdAsync(driverId, [nameof(Driver.Employee), nameof(Driver.Vehicle)]);
            if (driver is null)
            {
                // In InitializeAsync this ends in the close request. In Save it is caught and
                // shown with its inner messages.
                throw new Exception("Motorista não encontrado");
            }
            // FirstOrDefault returns null when the id is not in the list. The ! only silences the
            // compiler warning.
            driver.Employee = Employees.FirstOrDefault(e => e.Id == driver.EmployeeId)!;
            driver.Vehicle = Vehicles.FirstOrDefault(v => v.Id == driver.VehicleId)!;
            DriverModel = new DriverModel(driver);
        }

        /// <summary>
        /// Checks run in order: code, then name, then a lookup for a clash. The first failure shows
        /// one message and returns false, so at most one error appears per save.
        /// </summary>
        protected async Task<bool> Validate()
        {
            if (string.IsNullOrWhiteSpace(DriverModel.Code))
            {
                _messageDialogService.Show("Código inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(DriverModel.Name))
            {
                _messageDialogService.Show("Nome inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            Driver? driverToFind = await _driverService.FindByCodeAsync(DriverModel.Code);
            // A match on the record's own Id is not a clash; a new driver has a null Id.
            if (driverToFind != null && driverToFind.Id != DriverModel.Id)
            {
                _messageDialogService.Show("Código já existe", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }
            return true;
        }

        [RelayCommand]
        public async Task Save()
        {
            if (!await Validate())
            {
                return;
            }

            // The message is chosen before saving, because the saved entity would always have an
            // Id afterwards.
            Driver driver = DriverModel.GetEntity();
            string message = driver.Id.HasValue ? "Registo Atualizado!" : "Registo Criado!";

            try
            {
                Guid savedId = await _driverService.SaveAsync(driver);
                // The driver is reloaded by the returned id, so a new driver gets its Id and the
                // Duplicate and Delete commands become available.
                await LoadDriverAsync(savedId);
                _messageDialogService.Show(message, "Successo", MessageDialogButton.OK, MessageDialogIcon.Information);
            }
            catch (Exception ex)
            {
                // Collects the message of the exception and of each inner exception, one per line,
                // outermost first.
                var message1 = new StringBuilder();
                Exception? e = ex;
                while (e != null)
                {
                    message1.AppendLine(e.Message);
                    e = e.InnerException;
                }
                _messageDialogService.ShowError("Erro: " + message1, "Erro");
            }
        }

        [RelayCommand]
        public void Cancel() => RequestClose?.Invoke();

        [RelayCommand]
        private void New() => PrepareNewDriver();

        [RelayCommand(CanExecute = nameof(CanDuplicate))]
        private void Duplicate() => DuplicateDriver();

        private bool CanDuplicate() => DriverModel.Id.HasValue;

        [RelayCommand(CanExecute = nameof(CanDelete))]
        private async Task Delete()
        {
            // Nothing is deleted unless the user answers Yes.
            MessageDialogResult result = _messageDialogService.Show("Tem a certeza que quer apagar este motorista?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Warning);
            if (result != MessageDialogResult.Yes)
            {
                return;
            }

            try
            {
                await _driverService.DeleteAsync(DriverModel.GetEntity());
                // After a delete the form switches to a blank new driver, since the shown record
                // no longer exists.
                PrepareNewDriver();
            }
            catch (Exception ex)
            {
                _messageDialogService.Show("Erro ao apagar motorista: " + ex.Message, "Apagar Motorista", MessageDialogButton.OK, MessageDialogIcon.Error);
            }
        }

        private bool CanDelete() => DriverModel.Id.HasValue;

        [RelayCommand]
        private async Task First()
        {
            Driver? driverFound = await _driverService.GetFirstAsync();
            // When the first driver is already shown, nothing is reloaded.
            if (driverFound == null || driverFound.Id == DriverModel.Id)
            {
                return;
            }
            await LoadDriverAsync(driverFound.Id!.Value);
        }

        [RelayCommand]
        private async Task Next()
        {
            // Next and Previous need a saved driver to move from. On a new, unsaved driver they do
            // nothing.
            if (DriverModel.Id == null)
            {
                return;
            }
            var driverFound = await _driverService.GetNextAsync(DriverModel.Id.Value);
            if (driverFound == null || driverFound.Id == DriverModel.Id)
            {
                return;
            }
            await LoadDriverAsync(driverFound.Id!.Value);
        }

        [RelayCommand]
        private async Task Previous()
        {
            if (DriverModel.Id == null)
            {
                return;
            }
            var driverFound = await _driverService.GetPreviousAsync(DriverModel.Id.Value);
            if (driverFound == null || driverFound.Id == DriverModel.Id)
            {
                return;
            }
            await LoadDriverAsync(driverFound.Id!.Value);
        }

        [RelayCommand]
        private async Task Last()
        {
            // As in First, showing the last driver again is skipped.
            Driver? driverFound = await _driverService.GetLastAsync();
            if (driverFound == null || driverFound.Id == DriverModel.Id)
            {
                return;
            }
            await LoadDriverAsync(driverFound.Id!.Value);
        }
    }
}
