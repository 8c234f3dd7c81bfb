/*
 * Backs a vehicle detail window by keeping one editable VehicleModel, filling it with a blank
 * active record or with a vehicle loaded through IVehicleService. Commands let the user save,
 * start a new record, duplicate, delete and move to the first, previous, next or last record. Each
 * load or reset replaces VehicleModel with a new instance, so Duplicate and Delete re-check
 * whether the model has an Id. Save runs local field checks, then a license-plate uniqueness
 * lookup, and finally reloads the stored record by the Id the service returns.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
    public partial class VehicleDetailVM : ObservableObject
    {
        /// <summary>
        /// Both services are resolved once in the constructor from the service locator and never
        /// reassigned.
        /// </summary>
        private readonly IMessageDialogService _messageDialogService;
        private readonly IVehicleService _vehicleService;

        public Window Window { get; set; }
        #region Observable Properties
        /// <summary>
        /// The generated setter raises CanExecuteChanged on DuplicateCommand and DeleteCommand only
        /// when the whole model is replaced, not when fields of the same instance change.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        private VehicleModel vehicleModel = new VehicleModel();
        #endregion

        public VehicleDetailVM(Vehicle? vehicle = null)
        {
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _vehicleService = ServiceLocator.GetRequiredService<IVehicleService>();

            // The task is not awaited: in add mode the blank record is set before the constructor
            // returns, while a load may finish later and any exception it throws stays on the
            // returned task.
            InitializeAsync(vehicle?.Id);
        }

        private async Task InitializeAsync(Guid? vehicleId)
        {
            if (vehicleId == null)
            {
                // Vehicle is null, Add mode
                PrepareNewVehicle();

            }
            else
            {
                await LoadVehicleAsync(vehicleId.Value);
            }
            await Task.CompletedTask;
        }

        private void PrepareNewVehicle()
        {
            // A new instance, rather than clearing fields, makes the setter fire so Duplicate and
            // Delete re-evaluate their CanExecute.
            VehicleModel = new VehicleModel()
            {
                IsActive = true
            };
        }

        protected void DuplicateVehicle()
        {
            // Clearing Id makes Save report the copy as a creation, and the blank plate must be
            // filled in before Validate passes; a model "Clio" becomes "Clio (copia)".
            Vehicle vehicle = VehicleModel.GetEntity();
            vehicle.Id = null;
            vehicle.LicensePlate = string.Empty;
            vehicle.Model = vehicle.Model + " (copia)";
            VehicleModel = new VehicleModel(vehicle);
        }

        private async Task LoadVehicleAsync(Guid vehicleId)
        {
            string?[] includesPath = { };
            Vehicle? vehicle = await _vehicleService.FindByIdAsync(vehicleId, includesPath);
            // Throwing leaves the current model untouched; inside Save this lands in the catch and
            // is shown as an error.
            if (vehicle is null)
            {
                throw new Exception("Viatura não encontrada");
            }
            VehicleModel = new VehicleModel(vehicle);
        }

        #region Validations
        protected async Task<bool> Validate()
        {
            // Checks stop at the first failure, so only one message is shown; a whitespace-only
            // value such as "  " counts as empty.
            if (string.IsNullOrWhiteSpace(VehicleModel.Model))
            {
                // Mostra uma messagem de erro ao utilizador
                _messageDialogService.Show("Modelo inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(VehicleModel.LicensePlate))
            {
                // Mostra uma messagem de erro ao utilizador
                _messageDialogService.Show("Matrícula inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }
            return await Task.FromResult(true);
        }

        protected async Task<bool> ValidateDatabase()
        {
            // A plate match is accepted only when it is the record being edited (same Id); when
            // the model's Id is null, any match rejects the save.
            Vehicle? vehicleToFind = await _vehicleService.FindByLicensePlateAsync(VehicleModel.LicensePlate);
            if (vehicleToFind != null && vehicleToFind.Id != VehicleModel.Id)
            {
                _messageDialogService.Show("Matrículas já existe", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }
            return true;
        }
        #endregion

        #region RelayCommands
        [RelayCommand]
        public async Task Save()
        {
            // Local checks run first, so the database is never queried with an empty plate.
            if (!await Validate())
            {
                return;
            }

            if (!await ValidateDatabase())
            {
                return;
            }

            Vehicle vehicle = VehicleModel.GetEntity();
            // The message is chosen before saving because the reload afterwards gives the model an
            // Id in both cases.
            string message = vehicle.Id.HasValue ? "Registo Atualizado!" : "Registo Criado!";

            try
            {
                Guid savedId = await _vehicleService.SaveAsync(vehicle);
                // Reloading by the returned Id replaces the model with the stored state, which
                // also gives a new record its Id and re-enables Duplicate and Delete.
                await LoadVehicleAsync(savedId);
                _messageDialogService.Show(message, "Successo", MessageDialogButton.OK, MessageDialogIcon.Information);
            }
            catch (Exception ex)
            {
                var message1 = new StringBuilder();
                Exception? e = ex;
                // Walks the InnerException chain, adding one line per message, so a wrapper
                // exception and its inner cause are both shown.
                while (e != null)
                {
                    message1.AppendLine(e.Message);
                    e = e.InnerException;
                }
                _messageDialogService.ShowError("Erro: " + message1, "Erro");
            }
        }

        [RelayCommand]
        private void New() => PrepareNewVehicle();

        [RelayCommand(CanExecute = nameof(CanDuplicate))]
        private void Duplicate() => DuplicateVehicle();

        [RelayCommand(CanExecute = nameof(CanDelete))]
        private async Task Delete()
        {
            // Only an explicit Yes proceeds; any other result cancels the delete.
            MessageDialogResult result = _messageDialogService.Show("Tem a certeza que quer apagar esta viatura?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Warning);
            if (result != MessageDialogResult.Yes)
            {
                return;
            }

            try
            {
                await _vehicleService.DeleteAsync(VehicleModel.GetEntity());
                // After a successful delete the form resets to a blank record, so Duplicate and
                // Delete re-check and see no Id.
                PrepareNewVehicle();
            }
            catch (Exception ex)
            {
                _messageDialogService.Show("Erro ao apagar viatura: " + ex.Message, "Apagar Viatura", MessageDialogButton.OK, MessageDialogIcon.Error);
            }
        }

        [RelayCommand]
        private async Task First()
        {
            Vehicle? vehicleFound = await _vehicleService.GetFirstAsync();
            // Nothing is reloaded when no vehicle exists or the one found is already shown.
            if (vehicleFound == null || vehicleFound.Id == VehicleModel.Id)
            {
                return;
            }
            await LoadVehicleAsync(vehicleFound.Id.Value);
        }

        [RelayCommand]
        private async Task Next()
        {
            // Next needs a stored Id as its anchor, so it does nothing on an unsaved record,
            // whereas First and Last work from any state.
            if (VehicleModel.Id == null)
            {
                return;
            }
            var vehicleFound = await _vehicleService.GetNextAsync(VehicleModel.Id.Value);
            // A result with the current Id is treated like no result, so the model is not
            // replaced.
            if (vehicleFound == null || vehicleFound.Id == VehicleModel.Id)
            {
                return;
            }
            await LoadVehicleAsync(vehicleFound.Id.Value);
        }

        [RelayCommand]
        private async Task Previous()
        {
            // Like Next, Previous can only step from a record that already has an Id.
            if (VehicleModel.Id == null)
            {
                return;
            }
            var vehicleFound = await _vehicleService.GetPreviousAsync(VehicleModel.Id.Value);
            if (vehicleFound == null || vehicleFound.Id == VehicleModel.Id)
            {
                return;
            }
            await LoadVehicleAsync(vehicleFound.Id.Value);
        }

        [RelayCommand]
        private async Task Last()
        {
            Vehicle? vehicleFound = await _vehicleService.GetLastAsync();
            if (vehicleFound == null || vehicleFound.Id == VehicleModel.Id)
            {
                return;
            }
            await LoadVehicleAsync(vehicleFound.Id.Value);
        }
        #endregion

        /// <summary>
        /// Only a stored record (one with an Id) can be duplicated.
        /// </summary>
        protected bool CanDuplicate() => VehicleModel.Id != null;

        /// <summary>
        /// Only a stored record (one with an Id) can be deleted.
        /// </summary>
        protected bool CanDelete() => VehicleModel.Id != null;
    }
}
