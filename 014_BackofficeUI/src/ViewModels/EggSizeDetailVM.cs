/*
 * A WPF detail view model for one egg size record. It gets the egg size service and the dialog
 * service from the service locator, loads the record by id when constructed, and offers commands
 * to save the record and to move to the first, next, previous or last record. Every load goes
 * through LoadEggSizeAsync, which replaces the whole EggSizeModel so that bound controls and the
 * Duplicate and Delete command states refresh. A failed first load shows an error and raises
 * RequestClose, and a failed save shows each message in its exception chain. New, Duplicate and
 * Delete are always disabled.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.Text;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
    public partial class EggSizeDetailVM : ObservableObject
    {

        private readonly Shared.Interfaces.IEggSizeService _eggSizeService;
        private readonly IMessageDialogService _messageDialogService;
        public Window? Window { get; set; }

        public event Action? RequestClose;

        /// <summary>
        /// Each assignment to the generated EggSizeModel property re-queries CanExecute for
        /// Duplicate and Delete.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        private EggSizeModel eggSizeModel = new EggSizeModel();

        public EggSizeDetailVM(Guid eggSizeId)
        {

            _eggSizeService = ServiceLocator.GetRequiredService<Shared.Interfaces.IEggSizeService>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();

            // The task is not awaited, so the constructor returns before the record arrives, and
            // until then EggSizeModel is the empty default model.
            InitializeAsync(eggSizeId);
        }
        private async Task InitializeAsync(Guid eggSizeId)
        {
            try
            {
                await LoadEggSizeAsync(eggSizeId);
            }
            catch (Exception ex)
            {
                _messageDialogService.Show($"Erro ao carregar o tamanho de ovo: {ex.Message}",
                    "Erro",
                    MessageDialogButton.OK,
                    MessageDialogIcon.Error);
                // Lets the owning view close itself when the record cannot be loaded at startup.
                RequestClose?.Invoke();
            }
        }

        private async Task LoadEggSizeAsync(Guid eggSizeId)
        {
            string[] includes = [];
            // A missing record becomes an exception, so callers handle not-found the same way as a
            // service failure.
            var entity = await _eggSizeService.FindByIdAsync(eggSizeId, includes) ?? throw new Exception("Tamanho de Ovo não encontrado");

            EggSizeModel = new EggSizeModel(entity);
        }


        protected bool Validate()
        {
            if (string.IsNullOrWhiteSpace(EggSizeModel.Code))
            {
                _messageDialogService.ShowError("Código inválido ou vazio", "Erro Validação");
                return false;
            }
            if (string.IsNullOrWhiteSpace(EggSizeModel.Name))
            {
                _messageDialogService.Show("Nome inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            return true;
        }
        [RelayCommand()]
        public async Task Save()
        {
            if (!Validate())
                return;

            var entity = EggSizeModel.GetEntity();
            // The message is chosen before saving: a null Id marks a record that has not been
            // stored yet.
            var successMsg = entity.Id == null ? "Registo Criado!" : "Registo Atualizado!";
            
            try
            {
                var savedEntityId = await _eggSizeService.SaveAsync(entity);

                // Reloads by the id that SaveAsync returns, so a newly created record is shown
                // with the id the service assigned.
                await LoadEggSizeAsync(savedEntityId);

                _messageDialogService.Show(successMsg, "Successo", MessageDialogButton.OK, MessageDialogIcon.Information);
            }
            catch (Exception e)
            {

                StringBuilder message = new();

                // Walks the InnerException chain and adds one line per level, so a wrapped inner
                // error appears beneath the outer message.
                while (e != null)
                {
                    message.AppendLine(e.Message);
                    e = e.InnerException;
                }
                _messageDialogService.ShowError("Erro: " + message, "Erro");

            }
        }

        [RelayCommand(CanExecute = nameof(CanNew))]
        private void New()
        {

        }
        bool CanNew()
            => false;

        [RelayCommand(CanExecute = nameof(CanDuplicate))]
        private void Duplicate()
        {

        }
        protected bool CanDuplicate()
            => false;

        [RelayCommand(CanExecute = nameof(CanDelete))]
        private async Task Delete()
        {
            await Task.CompletedTask;
        }
        protected bool CanDelete()
            => false;
        [RelayCommand()]
        private async Task First()
        {

            var firstEntity = await _eggSizeService.GetFirstAsync(null, null);
            // Skips the reload when there are no records or the first one is already shown.
            if (firstEntity == null || firstEntity.Id == EggSizeModel.Id)
                return;

            await LoadEggSizeAsync(firstEntity.Id!.Value);


        }
        [RelayCommand()]
        private async Task Next()
        {
            // Next and Previous need a current id to move from, so a model with no id does
            // nothing.
            if (EggSizeModel.Id == null)
                return;


            var nextEntity = await _eggSizeService.GetNextAsync(EggSizeModel.Id.Value, (List<OrderCriterion<EggSize>>?)null, null);
            // A null result or the current record itself leaves the view unchanged.
            if (nextEntity == null || EggSizeModel.Id == nextEntity.Id)
                return;

            await LoadEggSizeAsync(nextEntity.Id!.Value);


        }
        [RelayCommand()]
        private async Task Previous()
        {
            if (EggSizeModel.Id == null)
                return;

            var previousEntity = await _eggSizeService.GetPreviousAsync(EggSizeModel.Id.Value, (List<OrderCriterion<EggSize>>?)null, null);
            if (previousEntity == null || EggSizeModel.Id == previousEntity.Id)
                return;

            await LoadEggSizeAsync(previousEntity.Id!.Value);


        }
        [RelayCommand()]
        private async Task Last()
        {
            var lastEntity = await _eggSizeService.GetLastAsync(null, null);
            // Skips the reload when there are no records or the last one is already shown.
            if (lastEntity == null || lastEntity.Id == EggSizeModel.Id)
                return;

            await LoadEggSizeAsync(lastEntity.Id!.Value);


        }



    }
}
