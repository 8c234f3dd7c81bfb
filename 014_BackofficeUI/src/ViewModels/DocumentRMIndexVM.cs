/*
 * Backs a paged, searchable grid of the documents whose type has code "RM", optionally narrowed to
 * one series. Loading follows a fixed order: first the document type is resolved, then the series
 * choices are built, then a page of documents is fetched, because the page query needs the
 * resolved type's Id. Paging, search and refresh commands change CurrentPage or SearchQuery and
 * rerun that whole sequence. A series selection change or a Document change event reloads just the
 * page. Add and edit open a modal detail window, and label printing sends the selected document to
 * a pallet-label report.
 */
using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Backoffice.UI.Views;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Events.Interfaces;
using Shared.Events;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;
using Reporting.Interfaces;

namespace Backoffice.UI.ViewModels;

public partial class DocumentRMIndexVM : BaseEntityIndexVM<Document>
{
    private readonly DocumentPrintingService _documentPrintingService;
    private readonly IDocumentService _documentService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IReportFileService _reportFileService;
    private readonly ISeriesService _seriesService;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Set by RefreshDocumentTypesAsync; RefreshDataAsync dereferences its Id, so that lookup must
    /// complete before any page is fetched.
    /// </summary>
    private DocumentType _rmDocumentType = null!;

    /// <summary>
    /// The first entry has a null key, so choosing it leaves SelectedSeriesId null and a null
    /// series id is passed to the page query.
    /// </summary>
    [ObservableProperty]
    public partial List<KeyValuePair<Guid?, string>> SeriesOptions { get; set; } = [];

    [ObservableProperty]
    public partial Guid? SelectedSeriesId { get; set; }

    /// <summary>
    /// Each change re-evaluates CanExecute of the four listed commands, so the edit, delete and
    /// print buttons follow the selection.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    [NotifyCanExecuteChangedFor(nameof(PrintDocumentCommand))]
    [NotifyCanExecuteChangedFor(nameof(PrintLabelsCommand))]
    public partial Document? SelectedItem { get; set; }

    public ObservableCollection<Document> Items { get; }

    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    public DocumentRMIndexVM(
        DocumentPrintingService documentPrintingService,
        IDocumentService documentService,
        IDocumentTypeService documentTypeService,
        IEntityEventStore entityEventStore,
        IReportFileService reportFileService,
        ISeriesService seriesService,
        IUIThreadHelper uiThreadHelper)
    {
        _documentPrintingService = documentPrintingService;
        _documentService = documentService;
        _documentTypeService = documentTypeService;
        _entityEventStore = entityEventStore;
        _reportFileService = reportFileService;
        _seriesService = seriesService;
        _uiThreadHelper = uiThreadHelper;

        Items = [];

        // Binding strings are property paths on Document. The status badge reads
        // DocumentStatus.Description and DocumentStatus.Color, and RefreshDataAsync requests
        // DocumentStatus as an included property.
        ColumnDefinitions =
        [
            new TextDataGridColumnModel
            {
                Header = "Documento",
                Width = "110",
                Binding = nameof(Document.Barcode)
            },
            new TextDataGridColumnModel
            {
                Header = "Data",
                Width = "100",
                Binding = nameof(Document.Date),
                StringFormat = "dd/MM/yyyy"
            },
            new TextDataGridColumnModel
            {
                Header = "Fornecedor",
                Width = "*",
                Binding = nameof(Document.SupplierName)
            },
            new TextDataGridColumnModel
            {
                Header = "Armazém Destino",
                Width = "*",
                Binding = nameof(Document.DestinationLocationName)
            },
            new BadgeDataGridColumnModel
            {
                Header = "Estado",
                Width = "140",
                Binding = $"{nameof(Document.DocumentStatus)}.{nameof(DocumentStatus.Description)}",
                Background = $"{nameof(Document.DocumentStatus)}.{nameof(DocumentStatus.Color)}",
                Foreground = "White"
            }
        ];

        // A series change rebuilds just the filter options, while a Document change reloads the
        // current page with the existing filter, page and search. Both calls are started without
        // being awaited.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Series, Guid>>(evt =>
        {
            _ = RefreshSeriesOptionsAsync();
        });
        _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt =>
        {
            _ = RefreshDataAsync();
        });

        // The initial load is started but not awaited, so the constructor returns before any data
        // arrives.
        _ = LoadDataAsync();
    }

    [ObservableProperty]
    public partial int CurrentPage { get; set; } = 1;

    [ObservableProperty]
    public partial int TotalPages { get; set; } = 1;

    [ObservableProperty]
    public partial int PageSize { get; set; } = 250;

    [ObservableProperty]
    public partial string SearchQuery { get; set; } = string.Empty;

    /// <summary>
    /// Every paging and search command reruns all three steps, not just the page fetch.
    /// </summary>
    private async Task LoadDataAsync()
    {
        await RefreshDocumentTypesAsync();
        await RefreshSeriesOptionsAsync();
        await RefreshDataAsync();
    }

    private async Task RefreshDocumentTypesAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var documentTypes = await _documentTypeService.GetAllAsync();
            // First throws InvalidOperationException if no type has code "RM", which stops the
            // rest of LoadDataAsync.
            _rmDocumentType = documentTypes.First(t => t.Code == "RM");
        });
    }

    private async Task RefreshSeriesOptionsAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var series = await _seriesService.GetAllAsync();

            List<KeyValuePair<Guid?, string>> seriesOptions = [new KeyValuePair<Guid?, string>(null, "Todas")];

            seriesOptions.AddRange(series.Select(pt => new KeyValuePair<Guid?, string>(pt.Id, pt.Name)));

            SeriesOptions = seriesOptions;
        });
    }

    private async Task RefreshDataAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var includesProperties = new[]
            {
                nameof(Document.DestinationLocation),
                nameof(Document.OriginLocation),
                nameof(Document.DocumentStatus)
            };

            // Passes the requested page; the result carries the page actually returned, which
            // overwrites CurrentPage below.
            var items = await _documentService.GetPaginatedOfTypeAndSeriesAsync(_rmDocumentType.Id!.Value, SelectedSeriesId, CurrentPage, PageSize, SearchQuery, includesProperties);

            // Items is cleared and refilled in place rather than replaced, so the grid bound to
            // this collection keeps the same instance.
            Items.Clear();
            CurrentPage = items.CurrentPage;
            TotalPages = items.TotalPages;
            foreach (var item in items.Items)
                Items.Add(item);
        });
    }

    /// <summary>
    /// Reloads without resetting CurrentPage, so the previously requested page number is sent with
    /// the new series filter.
    /// </summary>
    partial void OnSelectedSeriesIdChanged(Guid? oldValue, Guid? newValue)
    {
        _ = RefreshDataAsync();
    }

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        // A null id opens the detail window for a new document. ShowDialog blocks until the window
        // closes, and the list is not reloaded here.
        var detailsWindow = new DocumentRMDetailWindow(null)
        {
            Owner = Window
        };
        detailsWindow.ShowDialog();
        await Task.CompletedTask;
    }
    protected bool CanAdd()
    {
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        if (SelectedItem is null)
            return;

        // Opens the same modal window, passing the selected document's id.
        var detailsWindow = new DocumentRMDetailWindow(SelectedItem.Id)
        {
            Owner = Window
        };
        detailsWindow.ShowDialog();
        await Task.CompletedTask;
    }
    protected bool CanEdit()
    {
        return SelectedItem is not null;
    }

    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        await Task.CompletedTask;
    }
    protected bool CanDelete()
    {
        return SelectedItem is not null;
    }

    [RelayCommand(CanExecute = nameof(CanPrintDocument))]
    public async Task PrintDocument()
    {
        await Task.CompletedTask;
    }
    protected bool CanPrintDocument()
    {
        return false;
    }

    [RelayCommand(CanExecute = nameof(CanPrintLabels))]
    public async Task PrintLabels()
    {
        if (SelectedItem is null)
            return;

        var reports = await _reportFileService.GetByTypeIdAsync("palletlabels");
        var report = reports.First();

        // Uses the first report found for "palletlabels" and a fixed printer name. First throws if
        // no such report exists, and Id!.Value throws if the document has no id.
        await _documentPrintingService.PrintPalletLabels(SelectedItem.Id!.Value, "CITIZEN CT-S310II", report.Id, 1);
    }
    protected bool CanPrintLabels()
    {
        return SelectedItem is not null;
    }

    [RelayCommand]
    public async Task GoFirst()
    {
        CurrentPage = 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoLast()
    {
        // The value -1 goes to the query as is; CurrentPage then takes whatever page number the
        // result reports.
        CurrentPage = -1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoPrevious()
    {
        // There is no bounds check here: from page 1 this requests page 0, and the result's
        // CurrentPage then replaces it.
        CurrentPage--;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoNext()
    {
        CurrentPage++;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoPage(object page)
    {
        // The command parameter must be a boxed int; any other type makes the cast throw
        // InvalidCastException.
        CurrentPage = (int)page;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task Refresh()
    {
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GridDoubleClick()
    {
        // Reuses Edit, which returns without effect when nothing is selected.
        await Edit();
        await Task.CompletedTask;
    }

    [RelayCommand]
    public async Task Search()
    {
        // Keeps CurrentPage as is, so a new search is sent with the current page number.
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        // Setting SearchQuery does not trigger a reload here, so the explicit load follows.
        SearchQuery = string.Empty;
        await LoadDataAsync();
    }
}
