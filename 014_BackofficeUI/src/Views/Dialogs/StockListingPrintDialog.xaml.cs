/*
 * A modal dialog where the user picks a printer and a stock-listing report; confirming stores both
 * as PrintOptions in Result and closes with DialogResult true. The constructor resolves its
 * services from the service locator and starts loading without waiting. Printers and reports load
 * at the same time, and the bound collections are refilled on the UI thread. Afterwards the first
 * entry of each list is selected. Changing either selection re-checks the confirm command, which
 * stays disabled until both are set.
 */
namespace Backoffice.UI.Views.Dialogs;

using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Reporting.Interfaces;
using Shared.Client.Services;
using Shared.Common.Dtos.Print;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;
using Shared.Wpf.Components;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;


[ObservableObject]
public partial class StockListingPrintDialog : BackofficeWindow
{
    private readonly IMessageDialogService _messageDialogService;

    private readonly IPrintingService _printingService;
    private readonly ProductPrintingService _productPrintingService;
    private readonly IReportFileService _reportFileService;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Set only by Confirm, so it stays null after a cancel.
    /// </summary>
    public PrintOptions Result { get; private set; }

    [ObservableProperty] private ObservableCollection<string> printers = [];
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    private string selectedPrinter;

    [ObservableProperty] private ObservableCollection<ReportFile> reports = [];
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    private ReportFile selectedReport;

    public StockListingPrintDialog()
    {
        this.InitializeComponent();
        DataContext = this;
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _printingService = ServiceLocator.GetRequiredService<IPrintingService>();
        _productPrintingService = ServiceLocator.GetRequiredService<ProductPrintingService>();
        _reportFileService = ServiceLocator.GetRequiredService<IReportFileService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        // Not awaited, so the window can appear before the lists fill, and an exception from
        // loading does not reach the constructor.
        this.InitializeAsync();
    }

    protected async Task InitializeAsync()
    {
        await RefreshDataAsync();
        // FirstOrDefault gives null on an empty list, which keeps ConfirmCommand disabled.
        SelectedPrinter = Printers.FirstOrDefault();
        SelectedReport = Reports.FirstOrDefault();
    }

    protected async Task RefreshDataAsync()
    {
        await Task.WhenAll(RefreshPrintersAsync(), RefreshReportsAsync());
    }

    protected async Task RefreshPrintersAsync()
    {
        // The printer list is read first; only clearing and refilling the bound collection runs on
        // the UI thread.
        List<string> printers = _printingService.GetPrinters();
        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            Printers.Clear();
            foreach (string printer in printers) Printers.Add(printer);
        });
    }

    protected async Task RefreshReportsAsync()
    {
        List<ReportFile> reports = await _reportFileService.GetByTypeIdAsync("stocklisting");
        _uiThreadHelper.RunOnUIThread(() =>
        {
            Reports.Clear();
            foreach (ReportFile report in reports) Reports.Add(report);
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
        // Repeats the CanConfirm checks, so a call with a missing selection leaves Result unset
        // and the dialog open.
        if (string.IsNullOrWhiteSpace(SelectedPrinter)) return;
        if (SelectedReport == null) return;
        Result = new PrintOptions(
            PrinterType.Backoffice,
            SelectedPrinter,
            null,
            SelectedReport.Id,
            1
        );
        // Setting DialogResult to true closes the window and ends ShowDialog with true, so callers
        // read Result after it returns.
        DialogResult = true;
    }

    /// <summary>
    /// Runs again whenever SelectedPrinter or SelectedReport changes.
    /// </summary>
    private bool CanConfirm()
    {
        if (string.IsNullOrWhiteSpace(SelectedPrinter)) return false;
        if (SelectedReport == null) return false;
        return true;
    }
}
