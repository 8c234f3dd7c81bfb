/*
 * Lets the user pick a printer, a label report layout and a set of products, then sends them to
 * product label printing. The window is its own binding source and gets its services from the
 * service locator. The constructor starts loading printers and "productlabellist" reports together
 * without waiting for them. Products come from a child multi-select window. Any change to printer,
 * report or products re-checks whether Confirm may run.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Reporting.Interfaces;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;
using Shared.Wpf.Components;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Backoffice.UI.Views.Dialogs;

[ObservableObject]
public partial class ProductLabelsPrintDialog : BackofficeWindow
{
    public string? Result;

    private readonly IMessageDialogService _messageDialogService;
    private readonly IPrintingService _printingService;
    private readonly ProductPrintingService _productPrintingService;
    private readonly IReportFileService _reportFileService;
    private readonly IUIThreadHelper _uiThreadHelper;

    [ObservableProperty]
    private ObservableCollection<string> printers = [];

    [ObservableProperty]
    private ObservableCollection<ReportFile> reports = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    private string? selectedPrinter;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    private ReportFile? selectedReport;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    [NotifyPropertyChangedFor(nameof(SelectedProductsCount))]
    private List<Guid>? selectedProductIds;

    /// <summary>
    /// Empty text when there is no list or it is empty; with three ids it reads "3 Produtos
    /// Selecionados".
    /// </summary>
    public string SelectedProductsCount => SelectedProductIds?.Any() == true ? $"{SelectedProductIds.Count} Produtos Selecionados" : string.Empty;

    public ProductLabelsPrintDialog()
    {
        InitializeComponent();

        // Bindings in the XAML resolve against the generated observable properties and commands of
        // this class.
        DataContext = this;

        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _printingService = ServiceLocator.GetRequiredService<IPrintingService>();
        _productPrintingService = ServiceLocator.GetRequiredService<ProductPrintingService>();
        _reportFileService = ServiceLocator.GetRequiredService<IReportFileService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        // Not awaited, so the window can appear before the lists are filled.
        RefreshDataAsync();
    }

    protected async Task RefreshDataAsync()
    {
        // Both loads run concurrently, and this task finishes when both have finished.
        await Task.WhenAll(RefreshPrintersAsync(), RefreshReportsAsync());
    }

    protected async Task RefreshPrintersAsync()
    {
        // The printer lookup runs inside the UI-thread delegate, so the bound collection is
        // changed on that thread.
        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            var printers = _printingService.GetPrinters();

            Printers.Clear();
            foreach (var item in printers)
            {
                Printers.Add(item);
            }
        });
    }

    protected async Task RefreshReportsAsync()
    {
        // Reports are fetched first, then copied into the bound collection on the UI thread.
        var reports = await _reportFileService.GetByTypeIdAsync("productlabellist", false);

        _uiThreadHelper.RunOnUIThread(() =>
        {
            Reports.Clear();
            foreach (var item in reports)
            {
                Reports.Add(item);
            }
        });
    }

    [RelayCommand]
    private void ProductSearch()
    {
        // The current selection is passed in, so the child window can start from it.
        var win = new ProductMultiSelectWindow(SelectedProductIds)
        {
            Owner = this
        };
        var result = win.ShowDialog();
        // Cancelling, or getting no result, leaves the previous selection unchanged.
        if (result == false || win.Result == null)
            return;

        SelectedProductIds = win.Result;
    }

    [RelayCommand]
    private void ProductClear()
    {
        SelectedProductIds = null;
    }

    [RelayCommand]
    private void Cancel()
    {
        DialogResult = false;
    }

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    private async Task Confirm()
    {
        try
        {
            // The null-forgiving operators rely on CanConfirm, which keeps this command disabled
            // until all three selections are present.
            await _productPrintingService.PrintLabels(SelectedProductIds!,
                                                      SelectedPrinter!,
                                                      SelectedReport!.Id,
                                                      1);
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError("Erro ao imprimir: " + ex.Message, "");
        }
        // Also reached after a caught print error, so the dialog closes with a true result either
        // way.
        DialogResult = true;
    }

    private bool CanConfirm()
    {
        // A printer name of only whitespace counts as no printer.
        if (string.IsNullOrWhiteSpace(SelectedPrinter))
            return false;
        if (SelectedReport == null)
            return false;
        if (SelectedProductIds == null || !SelectedProductIds.Any())
            return false;

        return true;
    }
}
