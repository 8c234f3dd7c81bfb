/*
 * Builds a print-settings dialog that lets the user pick a report file of one report type, a local
 * printer and a copy count. The constructor stores the defaults and starts an asynchronous load
 * that fills both lists in parallel on the UI thread, then applies the defaults. Refreshing a list
 * keeps the current selection only if an item with the same id or name is still present. Confirm
 * checks the inputs, fills Result with local print options and closes the dialog; Cancel closes it
 * and leaves Result null.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Reporting.Interfaces;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

[ObservableObject]
public partial class ReportTypePrintSettingsDialog : TerminalDialog
{
    #region Properties

    [ObservableProperty]
    protected ObservableCollection<ReportFile> reports = [];

    [ObservableProperty]
    protected ObservableCollection<string> printers = [];

    [ObservableProperty]
    protected ReportFile? selectedReport;

    [ObservableProperty]
    protected string? selectedPrinter;

    [ObservableProperty]
    protected int numCopies = 1;

    /// <summary>
    /// Stays null unless Confirm passes validation, so a caller can read null as cancelled or
    /// failed.
    /// </summary>
    public Common.Dtos.Print.PrintOptions? Result { get; private set; }

    #endregion

    #region Fields

    private readonly IMessageDialogService _messageDialogService;
    private readonly IPrintingService _printingService;
    private readonly IReportFileService _reportFileService;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Used to filter the report list; it is passed on with a null-forgiving operator, so a null id
    /// reaches the service as is.
    /// </summary>
    private string? _reportTypeId;
    private string? _defaultPrinter;
    private string? _defaultReportId;

    #endregion

    #region Constructors

    public ReportTypePrintSettingsDialog(string? reportTypeId, string? defaultPrinter, string? defaultReportId)
    {
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _printingService = ServiceLocator.GetRequiredService<IPrintingService>();
        _reportFileService = ServiceLocator.GetRequiredService<IReportFileService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        _reportTypeId = reportTypeId;
        _defaultPrinter = defaultPrinter;
        _defaultReportId = defaultReportId;

        // DataContext is set before the load starts, so bindings see the collections as they fill.
        InitializeComponent();
        DataContext = this;

        // Not awaited, so the constructor returns while the lists are still loading; errors are
        // handled inside InitializeAsync.
        InitializeAsync();
    }

    private async Task InitializeAsync()
    {
        try
        {
            await RefreshData();

            // A default that matches no printer exactly leaves SelectedPrinter null, for example a
            // default "P2" with printers "P1" and "P3"; Validate then rejects Confirm.
            SelectedPrinter = string.IsNullOrWhiteSpace(_defaultPrinter)
                ? Printers.FirstOrDefault()
                : Printers.FirstOrDefault(p => p == _defaultPrinter);

            // Defaults are applied here rather than in the refresh methods, because on the first
            // load there is no earlier selection for them to restore.
            SelectedReport = string.IsNullOrWhiteSpace(_defaultReportId)
               ? Reports.FirstOrDefault()
               : Reports.FirstOrDefault(r => r.Id == _defaultReportId);
        }
        catch (Exception ex)
        {
            _messageDialogService.Show(ex.Message);
            // Setting DialogResult closes the dialog as cancelled when loading fails.
            DialogResult = false;
        }
    }

    #endregion

    #region Methods

    protected async Task RefreshData()
    {
        // Both lists load at the same time; if either task fails, the awaited task throws and
        // InitializeAsync catches it.
        await Task.WhenAll(RefreshReports(), RefreshPrinters());
    }

    protected async Task RefreshReports()
    {
        // Requests the report files without their content, since only their ids and list data are
        // needed here.
        var reports = await _reportFileService.GetByTypeIdAsync(_reportTypeId!, includeContent: false);
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var selectedReportId = SelectedReport?.Id;
            Reports.Clear();
            foreach (var report in reports!)
            {
                Reports.Add(report);
            }
            // Restores the earlier selection by id; a report that is no longer returned clears the
            // selection.
            SelectedReport = selectedReportId is not null
                ? Reports!.FirstOrDefault(r => r.Id == selectedReportId)
                : null;
        });
    }

    protected async Task RefreshPrinters()
    {
        // Fetches the printer names synchronously, before switching to the UI thread to change the
        // bound collection.
        var printers = _printingService.GetPrinters();
        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            var selectedPrinter = SelectedPrinter;
            Printers.Clear();
            foreach (var printer in printers)
            {
                Printers.Add(printer);
            }
            SelectedPrinter = selectedPrinter is not null
                ? Printers!.FirstOrDefault(r => r == selectedPrinter)
                : null;
        });
    }

    private bool Validate()
    {
        // Checks run in order and stop at the first failure, so only one error message is shown
        // per Confirm.
        if (SelectedPrinter is null)
        {
            _messageDialogService.Show("Impressora inválida ou vazia", "Erro Validação", icon: MessageDialogIcon.Error);
            return false;
        }
        if (SelectedReport is null)
        {
            _messageDialogService.Show("Relatório inválido ou vazio", "Erro Validação", icon: MessageDialogIcon.Error);
            return false;
        }
        if (NumCopies < 1)
        {
            _messageDialogService.Show("Nº Cópias inválido ou vazio", "Erro Validação", icon: MessageDialogIcon.Error);
            return false;
        }

        return true;
    }

    #endregion

    #region Commands

    [RelayCommand]
    private void Cancel()
    {
        DialogResult = false;
    }

    [RelayCommand]
    private void Confirm()
    {
        if (!Validate())
        {
            return;
        }

        // Always targets a local printer, so no terminal id is set; the report id is sent as a
        // string.
        Result = new Common.Dtos.Print.PrintOptions
        (
            PrinterType: Common.ValueObjects.PrinterType.Local,
            Printer: SelectedPrinter,
            PrinterTerminalId: null,
            ReportFileId: SelectedReport!.Id.ToString()!,
            NumCopies: NumCopies
        );
        DialogResult = true;
    }

    #endregion
}
