/*
 * Backs a detail window for one series record: it opens either a blank active record or a stored
 * one found by id, then lets the user save, delete, duplicate and step through records. Every
 * load, reset or duplicate replaces SeriesModel with a new SeriesModel instance instead of editing
 * it in place. Replacing it raises change notification and makes the Duplicate and Delete commands
 * re-check whether they can run. Both services are taken from the service locator in the
 * constructor. Failures are shown through the message dialog service and are not passed on to the
 * caller.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace Backoffice.UI.ViewModels
{

    public partial class SeriesDetailVM : ObservableObject
    {
        private readonly ISeriesService _seriesService;
        private readonly IMessageDialogService _messageDialogService;
        public Window Window { get; set; }

        /// <summary>
        /// The generated SeriesModel property re-queries CanDuplicate and CanDelete only when the
        /// whole model is replaced, not when fields inside it change.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        public SeriesModel seriesModel = new SeriesModel();

        public SeriesDetailVM(Guid? seriesId =null)
        {
            _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            // InitializeAsync is not awaited, so the constructor returns before loading ends and
            // the field's initial empty SeriesModel is shown until then; exceptions are handled
            // inside InitializeAsync.
            InitializeAsync(seriesId);
        }
        #region Async Methods

        private async Task InitializeAsync(Guid? seriesId)
        {
            try
            {
                 // A null id starts a new active record; an id with no stored series makes
                 // LoadSeriesAsync throw, and the catch below shows that message.
                 if(seriesId == null)
                 {
                    PrepareNewSeries();
                    return;
                }
                await LoadSeriesAsync(seriesId!.Value);
            }
            catch(Exception e)
            {
                _messageDialogService.Show(e.Message);
            }
        }
        protected  void PrepareNewSeries()
        {
            SeriesModel = new SeriesModel { IsActive = true };

        }
        protected void DuplicateSeries()
        {
            // The copy gets a null Id so that saving creates a new record, and an empty Code so
            // that Validate rejects it until a new code is typed. For example, the name "Norte"
            // becomes "Norte (copia)". With the Id cleared, Duplicate and Delete are disabled.
            var seriesbase= SeriesModel.GetSeries();
            seriesbase.Id = null;
            seriesbase.Code = string.Empty;
            seriesbase.Name = seriesbase.Name + " (copia)";
            SeriesModel = new SeriesModel(seriesbase);
        }

        protected  async Task LoadSeriesAsync(Guid seriesId)
        {
            var series = await _seriesService.FindByIdAsync(seriesId);
            if (series == null)
            {
                throw new Exception("Serie não encontrada");
            }
            SeriesModel = new SeriesModel(series);
        }

        protected bool Validate()
        {
            // Checks run in order and stop at the first failure, so only one message is shown.
            if (string.IsNullOrWhiteSpace(SeriesModel.Code))
            {
                _messageDialogService.ShowError("Código inválido ou vazio", "Erro Validação");
                return false;
            }
            // The length is not trimmed, so "AB" passes, while "ABCD" and "AB  " (four characters)
            // fail.
            if(SeriesModel.Code.Length > 3)
            {
                _messageDialogService.Show("Código inválido, max 3 dígitos", "Erro Validação", icon: MessageDialogIcon.Warning);
                return false;
            }
            if (string.IsNullOrWhiteSpace(SeriesModel.Name))
            {
                _messageDialogService.Show("Nome inválido ou vazio", "Erro Validação", icon: MessageDialogIcon.Warning);
                return false;
            }

            return true;
        }
        protected async Task<bool> ValidateDatabase()
        {

            // A record found with the same code and a different Id is a clash. For a new record
            // the Id is null, so any match rejects it, while an edited record that finds itself
            // passes.
            var dbSeries = await _seriesService.FindByCodeAsync(SeriesModel.Code);
            if (dbSeries != null && dbSeries.Id != SeriesModel.Id)
            {
                _messageDialogService.Show("Código já existe", "Erro Validação", icon: MessageDialogIcon.Warning);
                return false;
            }
            return true;
        }
        #endregion

        #region Command methods
        [RelayCommand]
        public async Task Save()
        {
            // Cheap local checks run first, so the database lookup only happens for well-formed
            // input.
            if (!Validate())
            {
                return;
            }

            if (!await ValidateDatabase())
            {
                return;
            }
            var series = SeriesModel.GetSeries();
            // The message is chosen before saving, while a null Id still marks the record as new.
            string message = series.Id==null ? "Registo Criado!" : "Registo Atualizado!";
            try
            {
                var Seriesid = await _seriesService.SaveAsync(series);
                // Reloading by the returned id shows the stored state, including a new Id, which
                // enables Duplicate and Delete.
                await LoadSeriesAsync(Seriesid);
                _messageDialogService.Show( message!, "Successo", icon: MessageDialogIcon.Information);
            }
            catch (Exception e)
            {
                var sb = new System.Text.StringBuilder();
                // Walks the InnerException chain and writes one line per message, outermost first;
                // a failed reload after saving also ends up here.
                for (Exception? ex = e; ex != null; ex = ex.InnerException)
                {
                    sb.AppendLine(ex.Message);
                }
                _messageDialogService.ShowError("Erro: " + sb, "Erro");
            }
        }
        [RelayCommand]
        private void New()
        {
            PrepareNewSeries();
        }

        [RelayCommand(CanExecute = nameof(CanDuplicate))]
        private void Duplicate()
        {
            DuplicateSeries();
        }

        [RelayCommand(CanExecute = nameof(CanDelete))]
        private async Task Delete()
        {
            // Any answer other than Yes cancels the delete.
            if (_messageDialogService.Show("Tem a certeza que quer apagar esta série?", "Confirmação", button: MessageDialogButton.YesNo, icon: MessageDialogIcon.Question)
                != MessageDialogResult.Yes)
            {
                return;
            }

            try
            {
                await _seriesService.DeleteAsync(SeriesModel.GetSeries());
                // After deleting, the form resets to a blank active record.
                PrepareNewSeries();
            }
            catch(Exception e)
            {
                _messageDialogService.Show("Erro ao apagar série: "+ e.Message, "Apagar Série", icon: MessageDialogIcon.Warning);
            }
        }

        [RelayCommand]
        private async Task First()
        {
            var first = await _seriesService.GetFirstAsync();
            // Nothing is reloaded when no record exists or the first record is already shown; Last
            // does the same.
            if (first == null || first.Id == SeriesModel.Id)
            {
                return;
            }
            await LoadSeriesAsync(first.Id.Value);
        }
        [RelayCommand]
        private async Task Next()
        {
            // Next and Previous move relative to a stored Id, so an unsaved record stays as it is.
            if (SeriesModel.Id == null)
            {
                return;
            }
            var next = await _seriesService.GetNextAsync(SeriesModel.Id.Value);
            // A null result or the same Id means there is no further record in that direction.
            if (next == null || next.Id == SeriesModel.Id)
            {
                return;
            }
            await LoadSeriesAsync(next.Id.Value);
        }
        [RelayCommand]
        private async Task Previous()
        {
            if (SeriesModel.Id == null)
            {
                return;
            }
            var previous = await _seriesService.GetPreviousAsync(SeriesModel.Id.Value);
            if (previous == null || previous.Id == SeriesModel.Id)
            {
                return;
            }
            await LoadSeriesAsync(previous.Id.Value);
        }
        [RelayCommand]
        private async Task Last()
        {
            var last = await _seriesService.GetLastAsync();
            if (last == null || last.Id == SeriesModel.Id)
            {
                return;
            }
            await LoadSeriesAsync(last.Id.Value);
        }
        #endregion

        /// <summary>
        /// Only a stored record (one with an Id) can be duplicated.
        /// </summary>
        protected bool CanDuplicate() => SeriesModel.Id != null;

        /// <summary>
        /// Only a stored record (one with an Id) can be deleted.
        /// </summary>
        protected bool CanDelete() => SeriesModel.Id != null;
    }
}
