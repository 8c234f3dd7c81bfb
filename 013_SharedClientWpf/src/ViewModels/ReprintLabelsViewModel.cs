/*
 * Loads the documents of the given type whose destination is the selected warehouse and whose date
 * is the selected day, newest number first, and reloads whenever the warehouse or the date
 * changes. Print sends the selected document's pallet labels to the printer and report passed in,
 * with IsBusy set while it runs and any error shown in a dialog. Close raises RequestClose with
 * true.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Interfaces;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// Lists the documents of one type that went into a warehouse on a day and prints the pallet labels of the chosen one
/// again on the terminal's label printer, for ReprintLabelsDialog.
/// </summary>
public partial class ReprintLabelsViewModel : ObservableObject
{
    private readonly IDocumentService _documentService;
    private readonly DocumentPrintingService _documentPrintingService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly DocumentType _documentType;
    private readonly string _printer;
    private readonly string _report;

    public event Action<bool>? RequestClose;

    public List<Location> Warehouses { get; }

    [ObservableProperty] private Location selectedWarehouse;
    [ObservableProperty] private DateTime date = DateTime.Today;
    [ObservableProperty] private bool isBusy;

    public ObservableCollection<Document> Documents { get; } = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(PrintCommand))]
    private Document? selectedDocument;

    public ReprintLabelsViewModel(DocumentType documentType, string printer, string report, List<Location> warehouses, Location selectedWarehouse)
    {
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _documentPrintingService = ServiceLocator.GetRequiredService<DocumentPrintingService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _documentType = documentType;
        _printer = printer;
        _report = report;
        Warehouses = warehouses;
        // Picks the list's own instance with the same Id so the selection is one of Warehouses'
        // items; if none matches, the passed location is used. Setting the field, not the
        // property, skips OnSelectedWarehouseChanged, so only the load below runs.
        this.selectedWarehouse = warehouses.FirstOrDefault(w => w.Id == selectedWarehouse.Id) ?? selectedWarehouse;

        _ = RefreshDocumentsAsync();
    }

    partial void OnSelectedWarehouseChanged(Location value) => _ = RefreshDocumentsAsync();

    partial void OnDateChanged(DateTime value) => _ = RefreshDocumentsAsync();

    private async Task RefreshDocumentsAsync()
    {
        var filter = new DocumentFilter
        {
            DocumentTypeId = _documentType.Id,
            DestinationLocationId = SelectedWarehouse.Id,
            Date = Date.Date,
        };
        var documents = await _documentService.GetAllAsync(filter: filter);

        Documents.Clear();
        foreach (var document in documents.OrderByDescending(d => d.Number))
            Documents.Add(document);

        // The highest number is selected first; null when the day has no documents, which disables
        // Print.
        SelectedDocument = Documents.FirstOrDefault();
    }

    [RelayCommand(CanExecute = nameof(CanPrint))]
    private async Task Print()
    {
        if (SelectedDocument is null) return;

        IsBusy = true;
        try
        {
            await _documentPrintingService.PrintPalletLabels(SelectedDocument.Id!.Value, _printer, _report, 1);
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro impressão");
        }
        finally
        {
            // Reset in finally so a failed print still clears the busy flag.
            IsBusy = false;
        }
    }

    private bool CanPrint() => SelectedDocument is not null;

    [RelayCommand]
    private void Close() => RequestClose?.Invoke(true);
}
