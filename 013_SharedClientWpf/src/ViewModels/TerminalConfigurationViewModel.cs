/*
 * Loads and saves the configuration of one terminal for a WPF editing screen. The constructor
 * resolves its services from a service locator and starts InitializeAsync. InitializeAsync fills
 * every lookup list in parallel through RefreshData, then LoadTerminalAsync builds a TerminalModel
 * whose grader, locations and document rules point at instances from those lists. Save validates,
 * persists through the terminal service, reloads the saved record the same way and, when
 * connected, pushes it to the API hub. The lists must be loaded before LoadTerminalAsync runs,
 * because it matches against them.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Reporting.Interfaces;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Shared.Client.Wpf.ViewModels
{
    public partial class TerminalConfigurationViewModel : ObservableObject
    {
        /// <summary>
        /// Every service is resolved once in the constructor and kept for the life of the view
        /// model.
        /// </summary>
        private readonly IApiClient _apiClient;
        private readonly IDocumentTypeService _documentTypeService;
        private readonly IEggGraderService _eggGraderService;
        private readonly ILocationService _locationService;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IPrintingService _printingService;
        private readonly IReportFileService _reportFileService;
        private readonly ITerminalService _terminalService;
        private readonly IUIThreadHelper _uiThreadHelper;
        [ObservableProperty]
        private bool isBusy;

        /// <summary>
        /// Holds active document types that are available in a fixed terminal, filled by
        /// RefreshDocumentTypes. LoadTerminalAsync builds one rule per entry, so an empty list
        /// leaves the terminal with no rules.
        /// </summary>
        private List<DocumentType> _documentTypes = new List<DocumentType>();

        [ObservableProperty]
        private ObservableCollection<EggGrader> eggGraders = new ObservableCollection<EggGrader>();

        [ObservableProperty]
        private ObservableCollection<Location> componentLocations = new ObservableCollection<Location>();

        [ObservableProperty]
        private ObservableCollection<Location> finishedProductLocations = new ObservableCollection<Location>();

        /// <summary>
        /// Replacing TerminalModel also raises a change for IsMainProductionTerminal. Changes made
        /// inside the existing model do not raise it.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsMainProductionTerminal))]
        private TerminalModel terminalModel = new TerminalModel();

        [ObservableProperty]
        public ObservableCollection<string> printers = new ObservableCollection<string>();

        [ObservableProperty]
        public ObservableCollection<ReportFile> documentReports = new ObservableCollection<ReportFile>();

        [ObservableProperty]
        public ObservableCollection<ReportFile> palletLabelReports = new ObservableCollection<ReportFile>();

        [ObservableProperty]
        public ObservableCollection<ReportFile> packagingLabelReports = new ObservableCollection<ReportFile>();

        /// <summary>
        /// This is true when any template screen has the code "production". A missing template, a
        /// missing screen list or no match gives false.
        /// </summary>
        public bool IsMainProductionTerminal =>
            TerminalModel.TerminalTemplate?.TerminalTemplateScreens?.Any(tts => tts.TerminalScreen?.Code == "production") ?? false;

        public TerminalConfigurationViewModel(Guid terminalId)
        {
            _apiClient = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<IApiClient>();
            _documentTypeService = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<IDocumentTypeService>();
            _eggGraderService = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<IEggGraderService>();
            _locationService = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<ILocationService>();
            _messageDialogService = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<IMessageDialogService>();
            _printingService = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<IPrintingService>();
            _reportFileService = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<IReportFileService>();
            _terminalService = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<ITerminalService>();
            _uiThreadHelper = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<IUIThreadHelper>();

       
            // The task is not awaited, so the constructor returns while loading continues. Its
            // exceptions are caught inside InitializeAsync and shown in a dialog.
            InitializeAsync(terminalId);
        }

        #region CommandHandlers     

        private async Task InitializeAsync(Guid terminalId)
        {
            // IsBusy stays true across both loading phases and is reset in finally, even after a
            // failure.
            IsBusy = true;
            try
            {
                // RefreshData must finish first, since LoadTerminalAsync reads _documentTypes and
                // the lookup collections.
                await RefreshData();
                await LoadTerminalAsync(terminalId);
            }
            catch (Exception ex)
            {
                // The title is the prefix followed by the message, and the body is the raw
                // message.
                _messageDialogService.Show(ex.Message, "Erro interno ao iniciar: " + ex.Message);
            }
            finally
            {
                IsBusy = false;
            }
        }

        protected async Task LoadTerminalAsync(Guid terminalId)
        {
            // A missing terminal becomes an exception, which is handled by InitializeAsync or by
            // the catch in Save.
            var terminalDb = await _terminalService.FindByIdAsync(terminalId, Shared.Util.TerminalUtil.EditIncludes) ?? throw new Exception("Terminal não encontrado");
            var terminal = new TerminalModel(terminalDb);
            // Copying the rules before Clear keeps the stored rules searchable after the model's
            // list is emptied.
            var documentTypeRules = terminal.TerminalDocumentTemplateRules.ToList();
            terminal.TerminalDocumentTemplateRules.Clear();

            // The loop rebuilds the rules in _documentTypes order and reuses a stored rule where
            // one exists. For example, with loaded types A and B and stored rules for B and C, the
            // result is a new rule for A plus the stored rule for B, and C is dropped.
            foreach (var documentType in _documentTypes)
            {
                var rule = documentTypeRules.FirstOrDefault(x => x.DocumentTypeId == documentType.Id) ?? new();
                rule.DocumentType = documentType;
                terminal.TerminalDocumentTemplateRules.Add(rule);
            }

            // The stored id is swapped for the instance held in EggGraders so bound selections
            // match by reference. An id that is not in the list yields null.
            if (terminal.EggGraderId != null)
                terminal.EggGrader = EggGraders.FirstOrDefault(l => l.Id == terminal.EggGraderId)!;

            if (terminal.ComponentLocationId != null)
                terminal.ComponentLocation = ComponentLocations.FirstOrDefault(l => l.Id == terminal.ComponentLocationId)!;

            if (terminal.FinishedProductLocationId != null)
                terminal.FinishedProductLocation = FinishedProductLocations.FirstOrDefault(l => l.Id == terminal.FinishedProductLocationId)!;

            // The model is assigned last, so bindings are notified once with the fully built
            // model.
            TerminalModel = terminal;
        }

        protected async Task RefreshData()
        {
            // All eight refreshes run concurrently, and awaiting WhenAll rethrows a failure from
            // any of them.
            await Task.WhenAll(
                RefreshDocumentTypes(),
                RefreshComponentLocations(),
                RefreshDocumentReports(),
                RefreshEggGraders(),
                RefreshFinishedProductLocations(),
                RefreshPalletLabelReports(),
                RefreshPackagingLabelReports(),
                RefreshPrinters()
            );
        }

        protected async Task RefreshDocumentTypes()
        {
            // Only active types are requested, and only those flagged IsAvailableInFixedTerminal
            // are kept.
            var result = await _documentTypeService.GetAllAsync(null, new() { IsActive = true });
            _documentTypes = result.Where(x => x.IsAvailableInFixedTerminal).ToList();
        }

        protected async Task RefreshComponentLocations()
        {
            // The collection is bound to the view, so it is cleared and refilled on the UI thread.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                ComponentLocations.Clear();
                var list = await _locationService.GetAllAsync();

                // The current selection's id is captured and later re-resolved against the new
                // instances. A null id stays null, and an id no longer returned becomes null.
                var selectedComponentLocationId = TerminalModel.ComponentLocation?.Id;

                foreach (var location in list)
                    ComponentLocations.Add(location);

                TerminalModel.ComponentLocation = selectedComponentLocationId == null
                    ? null
                    : ComponentLocations.FirstOrDefault(u => u.Id == selectedComponentLocationId);
            });
        }

        protected async Task RefreshFinishedProductLocations()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                FinishedProductLocations.Clear();
                // The same location service call is made separately from
                // RefreshComponentLocations, so each list gets its own instances.
                var list = await _locationService.GetAllAsync();

                var selectedFinishedLocationId = TerminalModel.FinishedProductLocation?.Id;

                foreach (var location in list)
                    FinishedProductLocations.Add(location);

                TerminalModel.FinishedProductLocation = selectedFinishedLocationId == null
                    ? null
                    : FinishedProductLocations.FirstOrDefault(u => u.Id == selectedFinishedLocationId);
            });
        }

        protected async Task RefreshEggGraders()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // Here the fetch runs before Clear, so the existing graders stay visible while the
                // call is awaited.
                var list = await _eggGraderService.GetAllAsync();

                var selectedEggGraderId = TerminalModel.EggGrader?.Id;

                EggGraders.Clear();

                foreach (var reg in list)
                    EggGraders.Add(reg);

                TerminalModel.EggGrader = selectedEggGraderId == null
                    ? null
                    : EggGraders.FirstOrDefault(eg => eg.Id == selectedEggGraderId);
            });
        }

        protected async Task RefreshPrinters()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                // Printer names are read synchronously and no previous selection is restored.
                var list = _printingService.GetPrinters();

                Printers.Clear();

                foreach (var reg in list)
                    Printers.Add(reg);
            });
        }
        protected async Task RefreshPalletLabelReports()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // Only report files of type "palletlabels" are listed, and they replace the
                // collection wholesale.
                var list = await _reportFileService.GetByTypeIdAsync(typeId: "palletlabels");

                PalletLabelReports.Clear();

                foreach (var reg in list)
                    PalletLabelReports.Add(reg);
            });
        }
        protected async Task RefreshPackagingLabelReports()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var list = await _reportFileService.GetByTypeIdAsync(typeId: "packaginglabels");

                PackagingLabelReports.Clear();

                foreach (var reg in list)
                    PackagingLabelReports.Add(reg);
            });
        }
        protected async Task RefreshDocumentReports()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var list = await _reportFileService.GetByTypeIdAsync(typeId: "documents");

                DocumentReports.Clear();

                foreach (var reg in list)
                    DocumentReports.Add(reg);
            });
        }

        /// <summary>
        /// The generated BrowseFreedotFolderCommand keeps the current folder when the dialog is
        /// cancelled.
        /// </summary>
        [RelayCommand]
        private void BrowseFreedotFolder()
        {
            var selectedPath = Browse(TerminalModel.FreedotFolder);
            if (string.IsNullOrEmpty(selectedPath))
                return;

            TerminalModel.FreedotFolder = selectedPath;
        }

        /// <summary>
        /// The only rule checked is that a pallet label printer is set. The result is wrapped in a
        /// Task so Save can await it.
        /// </summary>
        protected Task<bool> Validate()
        {
            if (TerminalModel.PalletLabelPrinter == null)
            {
                _messageDialogService.Show("Impressora vazia ou inválida", "Erro validação");
                return Task.FromResult(false);
            }
            return Task.FromResult(true);
        }



        [RelayCommand]
        public async Task Save()
        {
            // Validate has already shown its own dialog when it returns false.
            if (await Validate() == false)
                return;
            var terminal = TerminalModel.GetEntity();
            // The message is chosen before saving: a null Id means the record is new.
            var message = (terminal.Id == null ? "Registo Criado!" : "Registo Atualizado!");
            try
            {
                var id = await _terminalService.SaveAsync(terminal);

                // Reloading with the returned id refreshes the model from stored data and
                // re-resolves the lookup instances.
                await LoadTerminalAsync(id);
                _messageDialogService.Show(message, "Successo", icon: MessageDialogIcon.Success);

                // The hub update is sent only when connected, after the success dialog. Its
                // failures are swallowed, so the save is still reported as successful.
                if (_apiClient.IsConnected)
                {
                    try
                    {
                        await _apiClient.Hub.Terminal_UpdateAsync(TerminalModel.GetEntity());
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                StringBuilder sb = new();
                // The loop walks the inner exception chain and writes one message per line. For
                // example, an outer "save failed" wrapping "timeout" shows "Erro: save failed" and
                // then "timeout".
                while (ex != null)
                {
                    sb.AppendLine(ex.Message);
                    ex = ex.InnerException;
                }
                _messageDialogService.ShowError("Erro: " + sb, "Erro");
            }
        }

        #endregion


        #region Utils        

        private string? Browse(string? path)
        {
            // The dialog starts at MyComputer unless the given path is non-blank and exists.
            var inicialPath = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);

            if (!string.IsNullOrWhiteSpace(path))
                if (Directory.Exists(path))
                    inicialPath = path;

            Microsoft.Win32.OpenFolderDialog dialog = new()
            {
                Title = "Selecione a pasta",
                InitialDirectory = inicialPath,
            };
            // ShowDialog returns a nullable bool, and only true yields a folder. Cancel or close
            // returns null.
            if (dialog.ShowDialog() == true)
                return dialog.FolderName;

            return null;
        }
        #endregion       
    }
}
