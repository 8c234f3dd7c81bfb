/*
 * Shows a paged, searchable grid of documents of the type whose code is "DF", optionally filtered
 * by series, and opens a modal detail window to add or edit them. Every load goes through
 * LoadDataAsync, which resolves the DF document type, rebuilds the series options and then fetches
 * one page, all on the UI thread. Entity-change events for series and documents trigger targeted
 * refreshes. Paging commands change CurrentPage and reload, and the service's reply then sets the
 * final page values.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;
using Shared.Wpf.Interfaces;
using System.Collections.ObjectModel;

namespace Backoffice.UI.ViewModels;

public partial class DocumentDFIndexVM : BaseEntityIndexVM<Document>
{
    private readonly IDocumentService _documentService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly ISeriesService _seriesService;
    private readonly IUIThreadHelper _uiThreadHelper;
    /// <summary>
    /// Set by RefreshDocumentTypesAsync and read by RefreshDataAsync, so document types must be
    /// loaded before any page is fetched.
    /// </summary>
    private DocumentType _dfDocumentType = null!;

    [ObservableProperty]
    private List<KeyValuePair<Guid?, string>> seriesOptions = new();

    [ObservableProperty]
    private Guid? selectedSeriesId;

    /// <summary>
    /// Changing the selection re-queries CanEdit and CanDelete, which enables or disables the Edit
    /// and Delete commands.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private Document? selectedItem;

    [ObservableProperty]
    private int currentPage = 1;

    [ObservableProperty]
    private int totalPages = 1;

    /// <summary>
    /// Sent to the service as the page size and never changed within this class.
    /// </summary>
    [ObservableProperty]
    private int pageSize = 250;

    [ObservableProperty]
    private string searchQuery = string.Empty;

    public ObservableCollection<Document> Items { get; } = new();
    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    public DocumentDFIndexVM(
        IDocumentService documentService,
        IDocumentTypeService documentTypeService,
        IEntityEventStore entityEventStore,
        ISeriesService seriesService,
        IUIThreadHelper uiThreadHelper)
    {
        _documentService = documentService;
        _documentTypeService = documentTypeService;
        _entityEventStore = entityEventStore;
        _seriesService = seriesService;
        _uiThreadHelper = uiThreadHelper;

        // Binding and Background are property paths into Document. The badge column shows the
        // status description on the status colour.
        ColumnDefinitions = new ObservableCollection<DataGridColumnModel>
        {
            new TextDataGridColumnModel { Header = "Documento", Width = "110", Binding = nameof(Document.Barcode) },
            new TextDataGridColumnModel { Header = "Data", Width = "100", Binding = nameof(Document.Date), StringFormat = "dd/MM/yyyy" },
            new TextDataGridColumnModel { Header = "Data Postura", Width = "100", Binding = nameof(Document.LayDate), StringFormat = "dd/MM/yyyy" },
            new TextDataGridColumnModel { Header = "Pavilhao Origem", Width = "*", Binding = "OriginLocationName" },
            new TextDataGridColumnModel { Header = "Armazém Destino", Width = "*", Binding = "DestinationLocationName" },
            new BadgeDataGridColumnModel
            {
                Header = "Estado",
                Width = "140",
                Binding = $"{nameof(Document.DocumentStatus)}.{nameof(DocumentStatus.Description)}",
                Background = $"{nameof(Document.DocumentStatus)}.{nameof(DocumentStatus.Color)}",
                Foreground = "White"
            }
        };

        // A series change rebuilds only the dropdown options. A document change reloads only the
        // current page.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Series, Guid>>(_ => RefreshSeriesOptionsAsync());
        _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(_ => RefreshDataAsync());

        // Not awaited; the constructor returns before data arrives, and a failed load is shown.
        LoadInitialData(LoadDataAsync);
    }

    private async Task LoadDataAsync()
    {
        // The order matters: RefreshDataAsync dereferences _dfDocumentType.Id, which is unset
        // until this call completes.
        await RefreshDocumentTypesAsync();
        await RefreshSeriesOptionsAsync();
        await RefreshDataAsync();
    }

    private async Task RefreshDocumentTypesAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var types = await _documentTypeService.GetAllAsync();
            // First throws if no type has code "DF", which makes the whole load fail.
            _dfDocumentType = types.First(t => t.Code == "DF");
        });
    }

    private async Task RefreshSeriesOptionsAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var series = await _seriesService.GetAllAsync(includes: null, includeDeleted: false);

            var options = new List<KeyValuePair<Guid?, string>>
            {
                new((Guid?)null, "Todas")
            };
            options.AddRange(series.Select(pt => new KeyValuePair<Guid?, string>(pt.Id, pt.Name)));

            SeriesOptions = options;
        });
    }

    private async Task RefreshDataAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var includes = new[] {
                nameof(Document.DestinationLocation),
                nameof(Document.OriginLocation),
                nameof(Document.DocumentStatus),
            };

            // The Document type id is forced with the null-forgiving operator and .Value, so a
            // null Id throws here.
            var paginatedResult = await _documentService.GetPaginatedOfTypeAndSeriesAsync(
                _dfDocumentType.Id!.Value,
                SelectedSeriesId,
                CurrentPage,
                PageSize,
                SearchQuery,
                includes);

            Items.Clear();
            // The requested page is replaced by the page the result reports. For example, GoLast
            // sends -1, and whatever page comes back is what the pager then shows.
            CurrentPage = paginatedResult.CurrentPage;
            TotalPages = paginatedResult.TotalPages;

            // Items is cleared and refilled one item at a time inside the UI-thread callback,
            // because the grid is bound to this collection.
            foreach (var item in paginatedResult.Items)
            {
                Items.Add(item);
            }
        });
    }

    #region Commands

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        // ShowDialog blocks until the window closes, with Window as owner. The list is not
        // reloaded here.
        var detailWindow = new Backoffice.UI.Views.DocumentGRDetailWindow(null, DocumentType.DFCode);
        detailWindow.Owner = Window;
        detailWindow.ShowDialog();

        await Task.CompletedTask;
    }

    protected bool CanAdd() => true;

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        if (SelectedItem is null) return;
        // The selected document's Id is passed so the detail window opens that record in DF mode.
        var detailWindow = new Backoffice.UI.Views.DocumentGRDetailWindow(SelectedItem.Id, DocumentType.DFCode);
        detailWindow.Owner = Window;
        detailWindow.ShowDialog();

        await Task.CompletedTask;
    }

    protected bool CanEdit() => SelectedItem is not null;

    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        await Task.CompletedTask;
    }

    protected bool CanDelete() => SelectedItem is not null;

    [RelayCommand]
    public async Task GoFirst()
    {
        CurrentPage = 1;
        // Like every paging command, this reloads document types and series options as well as the
        // page.
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoLast()
    {
        CurrentPage = -1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoPrevious()
    {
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
        // The command parameter must be a boxed int. Any other type throws InvalidCastException.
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
        // Reuses Edit, so a double click with nothing selected does nothing.
        await Edit();
    }

    [RelayCommand]
    public async Task Search()
    {
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        SearchQuery = string.Empty;
        await LoadDataAsync();
    }

    #endregion

    partial void OnSelectedSeriesIdChanged(Guid? oldValue, Guid? newValue)
    {
        // This is fire-and-forget, so exceptions are not observed here. CurrentPage is kept when
        // the series filter changes.
        _ = RefreshDataAsync();
    }
}
