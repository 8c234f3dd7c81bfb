/*
 * Lets an operator pick a printer, a packaging-label report and a copy count, and hands them back
 * as a PrintOptions in Result when confirmed. The constructor resolves its services, binds the
 * view to the dialog itself and starts loading. RefreshData first looks up the current terminal
 * from the session, then fills Reports and Printers at the same time. The initial selection
 * follows the terminal's stored packaging-label printer and report, or falls back to the first
 * entries when no terminal was found. Confirm validates the choices and closes with DialogResult
 * true, while Cancel closes with false.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Reporting.Interfaces;
using Shared.Client.Managers;
using Shared.Common.Dtos.Print;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.Collections.ObjectModel;

namespace Shared.Client.Wpf.TerminalDialogs
{
    [ObservableObject]
    public partial class PrintPackagingLabelDialog : Shared.Wpf.Components.TerminalDialog
    {
        private readonly IMessageDialogService _messageDialogService;
        private readonly IPrintingService _printingService;
        private readonly IReportFileService _reportFileService;
        private readonly SessionManager _sessionManager;
        private readonly ITerminalService _terminalService;
        private readonly IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// Set only by RefreshData when the session holds a terminal id; while it stays null,
        /// InitializeAsync falls back to the first list entries.
        /// </summary>
        private Common.Entities.Terminal _terminal;
        /// <summary>
        /// Stays null until Confirm passes validation, so callers should read it only after the
        /// dialog closed with DialogResult true.
        /// </summary>
        public PrintOptions Result { get; private set; }
        [ObservableProperty] protected ObservableCollection<Common.Entities.ReportFile> reports = [];
        [ObservableProperty] protected ObservableCollection<string> printers = [];
        [ObservableProperty] protected ReportFile selectedReport;
        [ObservableProperty] protected string selectedPrinter;
        [ObservableProperty] protected int numCopies = 1;

        public PrintPackagingLabelDialog()
        {
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _printingService = ServiceLocator.GetRequiredService<IPrintingService>();
            _reportFileService = ServiceLocator.GetRequiredService<IReportFileService>();
            _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
            _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            InitializeComponent();

            // Binding to the dialog itself exposes the generated observable properties and the
            // CancelCommand and ConfirmCommand relay commands to the XAML.
            DataContext = this;

            // The returned task is not awaited, so the constructor returns before the lists are
            // filled and the selections appear once loading completes.
            InitializeAsync();
        }

        private async Task InitializeAsync()
        {
            try
            {
                await RefreshData();

                if (_terminal is not null)
                {
                    // The printer is matched by exact name; if the stored printer is no longer
                    // listed, the selection stays null and Validate blocks Confirm until one is
                    // chosen.
                    SelectedPrinter = Printers.FirstOrDefault(p => p == _terminal.PackagingLabelPrinter);
                    SelectedReport = Reports.FirstOrDefault(p => p.Id == _terminal.PackagingLabelReport);
                }
                else
                {
                    // pré-selecionar primeira opção válida (opcional)
                    SelectedPrinter = Printers.FirstOrDefault();
                    SelectedReport = Reports.FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                _messageDialogService.Show(ex.Message);
                // A loading failure shows the exception message and closes the dialog as
                // cancelled.
                DialogResult = false;
            }
        }

        protected async Task RefreshData()
        {
            if (_sessionManager.TerminalId.HasValue)
                _terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId.Value);

            // The terminal lookup finishes before both list loads start; the reports and printers
            // then load concurrently.
            await Task.WhenAll(RefreshReports(), RefreshPrinters());
        }

        protected async Task RefreshReports()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var reports = await _reportFileService.GetByTypeIdAsync("packaginglabels");
                // The id is captured before the list is rebuilt because the reloaded items are new
                // objects, so the previous choice is found again by Id, or becomes null if that
                // report is gone.
                var selectedReportId = SelectedReport?.Id;

                Reports.Clear();
                foreach (var report in reports)
                    Reports.Add(report);

                SelectedReport = selectedReportId == null
                    ? null
                    : Reports.FirstOrDefault(r => r.Id == selectedReportId);
            });
        }

        protected async Task RefreshPrinters()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                var printers = _printingService.GetPrinters();
                // The same reselection pattern as for reports, keyed by the printer name string.
                var selectedPrinter = SelectedPrinter;

                Printers.Clear();
                foreach (var printer in printers)
                    Printers.Add(printer);

                SelectedPrinter = selectedPrinter == null
                    ? null
                    : Printers.FirstOrDefault(p => p == selectedPrinter);
            });
        }

        private bool Validate()
        {
            if (SelectedPrinter is null)
            {
                _messageDialogService.Show("Impressora inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }
            if (SelectedReport is null)
            {
                _messageDialogService.Show("Relatório inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }
            // NumCopies starts at 1, so only values of zero or below (for example 0 or -2) are
            // rejected here.
            if (NumCopies < 1)
            {
                _messageDialogService.Show("Nº Cópias inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            return true;
        }

        [RelayCommand]
        private void Cancel() => DialogResult = false;

        [RelayCommand]
        private void Confirm()
        {
            if (Validate() is false)
                return;

            // The printer type is fixed to PDF whichever printer is selected, and the report is
            // passed by its Id rather than as the entity.
            Result = new PrintOptions(
                Common.ValueObjects.PrinterType.PDF,
                SelectedPrinter,
                null,
                SelectedReport.Id,
                NumCopies
            );

            DialogResult = true;
        }
    }
}
