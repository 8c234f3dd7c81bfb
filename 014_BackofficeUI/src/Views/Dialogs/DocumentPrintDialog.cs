/*
 * Shows a WPF dialog where the user picks a printer and a report file, then prints the document
 * whose id was passed in. The constructor resolves its services, binds the window to itself and
 * starts loading printer names and "documents" report files at the same time into observable
 * collections on the UI thread. Changing either selection re-checks whether Confirm may run.
 * Confirm hands the document id, printer name and report id to the printing service, while Cancel
 * closes the dialog with a false result.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Reporting.Interfaces;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views.Dialogs;

[ObservableObject]
public partial class DocumentPrintDialog : BackofficeWindow
{
    public string? Result;

    private readonly IPrintingService _printingService;
    private readonly DocumentPrintingService _documentPrintingService;
    private readonly IReportFileService _reportFileService;
    private readonly IUIThreadHelper _uiThreadHelper;

    private readonly Guid _documentId;

    public DocumentPrintDialog(Guid documentId)
    {
        InitializeComponent();

        // Bindings resolve against this window, so they reach the generated Printers, Reports and
        // selection properties.
        DataContext = this;

        _printingService = ServiceLocator.GetRequiredService<IPrintingService>();
        _documentPrintingService = ServiceLocator.GetRequiredService<DocumentPrintingService>();
        _reportFileService = ServiceLocator.GetRequiredService<IReportFileService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        this._documentId = documentId;

        // Not awaited, so the constructor returns before the lists are filled and they populate
        // afterwards.
        RefreshDataAsync();
    }

    protected async Task RefreshDataAsync()
    {
        // Both loads run concurrently, and the task finishes only when both have finished.
        await Task.WhenAll([
            RefreshPrintersAsync(),
            RefreshReportsAsync()
        ]);
    }

    /// <summary>
    /// The generated setter raises CanExecuteChanged, so the Confirm button enables as soon as both
    /// selections are set.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    private string? selectedPrinter;

    [ObservableProperty]
    private ObservableCollection<string> printers = [];

    protected async Task RefreshPrintersAsync()
    {
        // Clearing and refilling the bound collection updates the list in place, and doing it on
        // the UI thread keeps collection-change events off background threads.
        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            var availablePrinters = _printingService.GetPrinters();

            Printers.Clear();

            foreach (var printer in availablePrinters)
            {
                Printers.Add(printer);
            }
        });
    }

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    private ReportFile? selectedReport;

    [ObservableProperty]
    private ObservableCollection<ReportFile> reports = [];

    protected async Task RefreshReportsAsync()
    {
        var reports = await _reportFileService.GetByTypeIdAsync("documents", false);

        _uiThreadHelper.RunOnUIThread(() =>
        {
            // The local variable shadows the property, so the property is reached through this.
            this.Reports.Clear();

            foreach (var reportFile in reports)
            {
                this.Reports.Add(reportFile);
            }
        });
    }

    [RelayCommand]
    private void Cancel()
    {
        DialogResult = false;
    }

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    private async Task Confirm()
    {
        // These checks repeat CanConfirm because the command can still be invoked while a
        // selection is empty.
        if (string.IsNullOrWhiteSpace(SelectedPrinter))
        {
            return;
        }

        if (SelectedReport == null)
        {
            return;
        }

        // Always one copy; the dialog stays open afterwards.
        await _documentPrintingService.PrintDocument(_documentId, SelectedPrinter, SelectedReport.Id, numCopies: 1);
    }

    private bool CanConfirm()
    {
        if (string.IsNullOrWhiteSpace(SelectedPrinter))
        {
            return false;
        }

        if (SelectedReport == null)
        {
            return false;
        }

        return true;
    }
}
