/*
 * Lists documents of one document type in a paginated WPF grid, filtered by series and search
 * text. The constructor registers event handlers so that series changes rebuild the series
 * dropdown and document changes reload the page. It then hands LoadDataAsync to the base class for
 * the initial load. LoadDataAsync resolves the document type by code, then the series options,
 * then the page, and the page query depends on the resolved type. Paging, search and refresh
 * commands set CurrentPage or SearchQuery and rerun that sequence, while add and edit open a modal
 * window from an overridable factory.
 */
using System.Collections.ObjectModel;
using System.Windows;
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;

namespace Backoffice.UI.ViewModels;

public partial class DocumentMSIndexVM : BaseEntityIndexVM<Document>
{
    private readonly IDocumentService _documentService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly ISeriesService _seriesService;
    private readonly IUIThreadHelper _uiThreadHelper;
    /// <summary>
    /// Null until RefreshDocumentTypesAsync runs; RefreshDataAsync dereferences it with the
    /// null-forgiving operator, so a page load before the type load throws.
    /// </summary>
    private DocumentType? _msDocumentType;

    [ObservableProperty]
    private List<KeyValuePair<Guid?, string>> seriesOptions = [];

    [ObservableProperty]
    private Guid? selectedSeriesId;

    public ObservableCollection<Document> Items { get; } = [];

    /// <summary>
    /// The attributes re-evaluate whether Edit and Delete can run whenever the selection changes.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private Document? selectedItem;

    /// <summary>
    /// The page to request; after each load it is overwritten with the page the service reports.
    /// </summary>
    [ObservableProperty]
    private int currentPage = 1;

    [ObservableProperty]
    private int totalPages = 1;

    [ObservableProperty]
    private int pageSize = 250;

    [ObservableProperty]
    private string searchQuery = string.Empty;

    /// <summary>
    /// Bindings are property paths; the status badge takes its text from DocumentStatus.Description
    /// and its background from DocumentStatus.Color.
    /// </summary>
    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; } =
    [
        new TextDataGridColumnModel
        {
            Header = "Documento",
            Width = "110",
            Binding = nameof(Document.Barcode),
        },
        new TextDataGridColumnModel
        {
            Header = "Data",
            Width = "100",
            Binding = nameof(Document.Date),
            StringFormat = "dd/MM/yyyy",
        },
        new TextDataGridColumnModel
        {
            Header = "Armazém Origem",
            Width = "*",
            Binding = nameof(Document.OriginLocationName),
        },
        new TextDataGridColumnModel
        {
            Header = "Armazém Destino",
            Width = "*",
            Binding = nameof(Document.DestinationLocationName),
        },
        new BadgeDataGridColumnModel
        {
            Header = "Estado",
            Width = "140",
            Binding = nameof(Document.DocumentStatus) + "." + nameof(Document.DocumentStatus.Description),
            Background = nameof(Document.DocumentStatus) + "." + nameof(Document.DocumentStatus.Color),
            Foreground = "White",
        },
    ];

    public DocumentMSIndexVM(
        IDocumentService documentService,
        IDocumentTypeService documentTypeService,
        IEntityEventStore entityEventStore,
        ISeriesService seriesService,
        IUIThreadHelper uiThreadHelper
    )
    {
        _documentService = documentService;
        _documentTypeService = documentTypeService;
        _entityEventStore = entityEventStore;
        _seriesService = seriesService;
        _uiThreadHelper = uiThreadHelper;

        // Any Series change rebuilds the filter options, and any Document change reloads the
        // current page with the current filters; neither reload is awaited.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Series, Guid>>(evt =>
        {
            RefreshSeriesOptionsAsync();
        });

        _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt =>
        {
            RefreshDataAsync();
        });

        LoadInitialData(LoadDataAsync);
    }

    /// <summary>
    /// The order matters because RefreshDataAsync needs _msDocumentType, which only
    /// RefreshDocumentTypesAsync sets.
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
            // First throws when no type has this code, so the load fails instead of leaving the
            // field null.
            _msDocumentType = documentTypes.First(t => t.Code == DocumentTypeCode);
        });
    }

    private async Task RefreshSeriesOptionsAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var series = await _seriesService.GetAllAsync();
            var options = new List<KeyValuePair<Guid?, string>>
            {
                new(null, "Todas"),
            };
            // A new list instance is assigned, so the property setter sees a different reference
            // and raises the change.
            options.AddRange(series.Select(pt => new KeyValuePair<Guid?, string>(pt.Id, pt.Name)));
            SeriesOptions = options;
        });
    }

    private async Task RefreshDataAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // The related entities are loaded with each document so the grid's status badge path
            // can resolve.
            string[] includes =
            {
                nameof(Document.DestinationLocation),
                nameof(Document.OriginLocation),
                nameof(Document.DocumentStatus),
            };

            var result = await _documentService.GetPaginatedOfTypeAndSeriesAsync(
                documentTypeId: _msDocumentType!.Id!.Value,
                seriesId: SelectedSeriesId,
                pageNumber: CurrentPage,
                pageSize: PageSize,
                search: SearchQuery,
                includes: includes
            );

            // The grid is emptied before the new page is added, so rows from the previous page
            // never remain. For example, GoNext from page 3 requests page 4, and the grid shows
            // whatever page number result.CurrentPage returns.
            Items.Clear();
            CurrentPage = result.CurrentPage;
            TotalPages = result.TotalPages;

            foreach (var item in result.Items)
            {
                Items.Add(item);
            }
        });
    }

    /// <summary>
    /// Code of the document type listed; the GT and SI lists share this screen.
    /// </summary>
    protected virtual string DocumentTypeCode => "MS";

    /// <summary>
    /// Derived screens override this together with DocumentTypeCode to reuse the list for another
    /// document type.
    /// </summary>
    protected virtual Window CreateDetailWindow(Guid? documentId) => new DocumentMSDetailWindow(documentId);

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        var detailWindow = CreateDetailWindow(null);
        // With the owner set, ShowDialog stays modal over this view until the detail window
        // closes.
        detailWindow.Owner = Window;
        detailWindow.ShowDialog();
        await Task.CompletedTask;
    }

    protected bool CanAdd()
    {
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        if (SelectedItem == null)
        {
            return;
        }

        var detailWindow = CreateDetailWindow(SelectedItem.Id);
        detailWindow.Owner = Window;
        detailWindow.ShowDialog();
        await Task.CompletedTask;
    }

    protected bool CanEdit()
    {
        return SelectedItem != null;
    }

    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        await Task.CompletedTask;
    }

    protected bool CanDelete()
    {
        return SelectedItem != null;
    }

    [RelayCommand]
    public async Task GoFirst()
    {
        // Every paging command goes through LoadDataAsync, which also refetches document types and
        // series before the page.
        CurrentPage = 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoLast()
    {
        // The page that is shown afterwards is the one result.CurrentPage reports, not -1.
        CurrentPage = -1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoPrevious()
    {
        // No bound is checked here; from page 1 this requests page 0, and the reported page is
        // shown.
        CurrentPage -= 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoNext()
    {
        CurrentPage += 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoPage(object page)
    {
        // The cast throws InvalidCastException unless the command parameter is a boxed int.
        CurrentPage = (int)page;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task Refresh()
    {
        await LoadDataAsync();
    }

    partial void OnSelectedSeriesIdChanged(Guid? oldValue, Guid? newValue)
    {
        // The current page number is kept when the series changes.
        RefreshDataAsync();
    }

    [RelayCommand]
    public async Task GridDoubleClick()
    {
        // Edit returns without opening anything when no row is selected.
        await Edit();
        await Task.CompletedTask;
    }

    [RelayCommand]
    public async Task Search()
    {
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        // Only the query is reset; CurrentPage stays as it was.
        SearchQuery = string.Empty;
        await LoadDataAsync();
    }
}
