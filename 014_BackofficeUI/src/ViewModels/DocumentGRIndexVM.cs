/*
 * Lists documents whose type code is "GR" in a WPF grid, with a series filter, a text search and
 * paging. A full load resolves the GR document type, then rebuilds the series options, then
 * fetches one page of documents, each step run through the UI thread helper. Events from the
 * entity event store reload the series list when a series changes and the grid when a document
 * changes. Every paging, search and refresh command changes its inputs and then reruns that full
 * load sequence, and the page number the service reports back replaces the one that was requested.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// Index view model for documents of type GR.
/// </summary>
public partial class DocumentGRIndexVM : BaseEntityIndexVM<Document>
{
  private readonly IDocumentService _documentService;
  private readonly IDocumentTypeService _documentTypeService;
  private readonly IEntityEventStore _entityEventStore;
  private readonly ISeriesService _seriesService;
  private readonly IUIThreadHelper _uiThreadHelper;

  /// <summary>
  /// Set only by RefreshDocumentTypesAsync and null until then, so it must be resolved before
  /// RefreshDataAsync reads its Id.
  /// </summary>
  private DocumentType _grDocumentType = null!;

  /// <summary>
  /// First entry has a null key labelled "Todas", meaning no series filter, followed by one entry
  /// per series; the list is replaced as a whole so the generated setter raises a change
  /// notification.
  /// </summary>
  [ObservableProperty]
  private List<KeyValuePair<Guid?, string>> seriesOptions = [];

  public ObservableCollection<Document> Items { get; } = [];

  /// <summary>
  /// The Estado column binds its text and background to nested DocumentStatus properties, which is
  /// why RefreshDataAsync asks the service to include DocumentStatus.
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
      Header = "Data Postura",
      Width = "100",
      Binding = nameof(Document.LayDate),
      StringFormat = "dd/MM/yyyy",
    },
    new TextDataGridColumnModel
    {
      Header = "Pavilhao Origem",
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
      Binding = nameof(Document.DocumentStatus) + "." + nameof(DocumentStatus.Description),
      Background = nameof(Document.DocumentStatus) + "." + nameof(DocumentStatus.Color),
      Foreground = "White",
    },
  ];

  /// <summary>
  /// Selected series id, null means all series.
  /// </summary>
  [ObservableProperty] private Guid? selectedSeriesId;

  /// <summary>
  /// Currently selected item in the grid.
  /// </summary>
  [ObservableProperty]
  [NotifyCanExecuteChangedFor(nameof(EditCommand))]
  [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
  private Document? selectedItem;

  /// <summary>
  /// Sent to the service as the requested page and then overwritten with the page the result
  /// reports.
  /// </summary>
  [ObservableProperty] private int currentPage = 1;

  [ObservableProperty] private int totalPages = 1;

  [ObservableProperty] private int pageSize = 250;

  [ObservableProperty] private string searchQuery = string.Empty;

  /// <summary>
  /// Initializes a new instance of the <see cref="DocumentGRIndexVM" /> class.
  /// </summary>
  public DocumentGRIndexVM(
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

    // Handlers discard the returned tasks, so a reload runs without the event source waiting for
    // it.
    _entityEventStore.RegisterHandler<EntityChangedEvent<Series, Guid>>(evt => _ = RefreshSeriesOptionsAsync());
    _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt => _ = RefreshDataAsync());

    // Fire-and-forget from the constructor; a failed load is shown.
    LoadInitialData(LoadDataAsync);
  }

  /// <summary>
  /// Reloads with the current page and search; CurrentPage is not reset when the series changes.
  /// </summary>
  partial void OnSelectedSeriesIdChanged(Guid? oldValue, Guid? newValue)
  {
    _ = RefreshDataAsync();
  }

  private async Task LoadDataAsync()
  {
    // Must run first because the document query needs the GR type's id.
    await RefreshDocumentTypesAsync();
    await RefreshSeriesOptionsAsync();
    await RefreshDataAsync();
  }

  private async Task RefreshDocumentTypesAsync()
  {
    await _uiThreadHelper.RunOnUIThreadAsync(async () =>
    {
      var documentTypes = await _documentTypeService.GetAllAsync();
      // First throws if no type has code "GR", which makes the whole load fail.
      _grDocumentType = documentTypes.First(t => t.Code == "GR");
    });
  }

  private async Task RefreshSeriesOptionsAsync()
  {
    await _uiThreadHelper.RunOnUIThreadAsync(async () =>
    {
      var series = await _seriesService.GetAllAsync(null, false);
      List<KeyValuePair<Guid?, string>> options = [new(null, "Todas")];
      options.AddRange(series.Select(pt => new KeyValuePair<Guid?, string>(pt.Id, pt.Name)));

      SeriesOptions = options;
    });
  }

  private async Task RefreshDataAsync()
  {
    await _uiThreadHelper.RunOnUIThreadAsync(async () =>
    {
      // Navigation properties the grid columns display by name.
      string[] includes =
      [
        nameof(Document.DestinationLocation),
        nameof(Document.OriginLocation),
        nameof(Document.DocumentStatus),
      ];

      var result = await _documentService.GetPaginatedOfTypeAndSeriesAsync(
        _grDocumentType.Id!.Value,
        SelectedSeriesId,
        CurrentPage,
        PageSize,
        SearchQuery,
        includes);

      // The same collection instance is cleared and refilled so existing bindings to Items stay
      // attached.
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
  /// Adds the command should be executed.
  /// </summary>
  [RelayCommand(CanExecute = nameof(CanAdd))]
  public async Task Add()
  {
    // A null id opens the detail window for a new document; ShowDialog blocks until it closes, and
    // this method does not reload the grid itself.
    var window = new DocumentGRDetailWindow(null);
    window.Owner = Window;
    window.ShowDialog();
    await Task.CompletedTask;
  }

  protected bool CanAdd()
  {
    return true;
  }

  /// <summary>
  /// Edits the command should be executed.
  /// </summary>
  [RelayCommand(CanExecute = nameof(CanEdit))]
  public async Task Edit()
  {
    if (SelectedItem == null)
    {
      return;
    }

    var window = new DocumentGRDetailWindow(SelectedItem.Id);
    window.Owner = Window;
    window.ShowDialog();
    await Task.CompletedTask;
  }

  /// <summary>
  /// Determines whether the entity can be edited.
  /// </summary>
  protected bool CanEdit()
  {
    // Re-evaluated whenever SelectedItem changes, through the NotifyCanExecuteChangedFor
    // attributes.
    return SelectedItem != null;
  }

  [RelayCommand(CanExecute = nameof(CanDelete))]
  public async Task Delete()
  {
    await Task.CompletedTask;
  }

  /// <summary>
  /// Determines whether the entity can be deleted.
  /// </summary>
  protected bool CanDelete()
  {
    return SelectedItem != null;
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
    // -1 is passed to the service as the requested page; the grid shows whatever page the result
    // reports.
    CurrentPage = -1;
    await LoadDataAsync();
  }

  [RelayCommand]
  public async Task GoPrevious()
  {
    // No bound is checked here, so from page 1 the request is for page 0; the page the service
    // reports back replaces it.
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
    // The command parameter must be a boxed int, otherwise the cast throws InvalidCastException.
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
    // Edit returns without opening anything when no row is selected.
    await Edit();
  }

  [RelayCommand]
  public async Task Search()
  {
    // The page is not reset, so a new search asks for the current page number.
    await LoadDataAsync();
  }

  [RelayCommand]
  public async Task ClearSearch()
  {
    // Clearing the query before reloading makes the next request unfiltered by text.
    SearchQuery = string.Empty;
    await LoadDataAsync();
  }
}
