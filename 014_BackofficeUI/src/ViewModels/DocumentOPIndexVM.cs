/*
 * Shows a paged, searchable grid of documents whose type has the code "OP", and opens a detail
 * window to add or edit one. The constructor builds the column layout, registers handlers so that
 * changes to Document or ProductionRun entities reload the current page, and starts a first load.
 * Each paging, search and refresh command first sets CurrentPage or SearchQuery and then calls
 * LoadDataAsync. That method looks up the "OP" type again before RefreshDataAsync queries the
 * service. Results are applied on the UI thread, where the page number and total reported by the
 * service replace the local values.
 */
using System.Collections.ObjectModel;
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;

namespace Backoffice.UI.ViewModels;

public partial class DocumentOPIndexVM : BaseEntityIndexVM<Document>
{
    private readonly IDocumentService _documentService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Set by LoadDataAsync. RefreshDataAsync reads its Id with the null-forgiving operator, so the
    /// type must be resolved before a refresh runs.
    /// </summary>
    private DocumentType? _documentType;

    #region Propriedades

    /// <summary>
    /// Bound to the grid's selected row. Edit does nothing while this is null.
    /// </summary>
    [ObservableProperty]
    private Document? selectedItem;

    #endregion

    #region Tabela

    public ObservableCollection<Document> Items { get; }
    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    /// <summary>
    /// Sent as the requested page. After each refresh it is overwritten with the page the service
    /// reports. For example, GoNext on page 3 of 3 requests page 4, and the grid then shows
    /// whatever page comes back.
    /// </summary>
    [ObservableProperty]
    private int currentPage = 1;

    [ObservableProperty]
    private int totalPages = 1;

    /// <summary>
    /// Number of rows requested per page.
    /// </summary>
    [ObservableProperty]
    private int pageSize = 250;

    [ObservableProperty]
    private string searchQuery = string.Empty;

    #endregion

    public DocumentOPIndexVM(IDocumentService documentService, IDocumentTypeService documentTypeService,
        IEntityEventStore entityEventStore, IUIThreadHelper uiThreadHelper)
    {
        Items = [];

        _documentService = documentService;
        _documentTypeService = documentTypeService;
        _entityEventStore = entityEventStore;
        _uiThreadHelper = uiThreadHelper;

        // Each Binding is a property path on Document. Nested paths such as Product.Name or
        // DocumentStatus.Color rely on the related entities listed in RefreshDataAsync.
        ColumnDefinitions =
        [
            new TextDataGridColumnModel
            {
                Header = "Documento",
                Width = "110",
                Binding = "Barcode"
            },
            new TextDataGridColumnModel
            {
                Header = "Data",
                Width = "100",
                Binding = "Date",
                StringFormat = "dd/MM/yyyy"
            },
            new TextDataGridColumnModel
            {
                Header = "Data Produção",
                Width = "100",
                Binding = "ProductionDate",
                StringFormat = "dd/MM/yyyy"
            },         
            new TextDataGridColumnModel
            {
                Header = "Produto",
                Width = "2*",
                Binding = "Product.Name"
            },
            new TextDataGridColumnModel
            {
                Header = "Ficha Técnica",
                Width = "*",
                Binding = "BOM.Name",
            },
            new TextDataGridColumnModel
            {
                Header = "Embalagem",
                Width = "*",
                Binding = "ProductPackaging.Name"
            },
            new TextDataGridColumnModel
            {
                Header = "Planeada",
                Width = "80",
                Binding = "QuantityPlanned",
                StringFormat = "N0",             
            },
            new TextDataGridColumnModel
            {
                Header = "Produzida",
                Width = "80",
                Binding = "QuantityProduced",
                StringFormat = "N0",             
            },
            new BadgeDataGridColumnModel
            {
                Header = "Estado",
                Width = "140",
                Binding = "DocumentStatus.Description",
                Background = "DocumentStatus.Color",
                Foreground = "White"
            }
        ];

        // The handlers ignore the event's content and re-query with the current page and search
        // text. They skip LoadDataAsync, so they do not look up the document type again.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt => RefreshDataAsync());
        _entityEventStore.RegisterHandler<EntityChangedEvent<ProductionRun, Guid>>(evt => RefreshDataAsync());

        // Carrega os dados iniciais da tabela
        _ = LoadDataAsync();
    }

    #region Métodos Auxiliares

    private async Task LoadDataAsync()
    {
        var documentTypes = await _documentTypeService.GetAllAsync();
        // First throws when no type has the code "OP", and the refresh after it then never runs.
        _documentType = documentTypes.First(t => t.Code == "OP");

        await RefreshDataAsync();
    }

    private async Task RefreshDataAsync()
    {
        // Obtém todos os registos para a página atual da tabela
        var relatedEntities = new string[]
        {
            nameof(Document.BOM),
            nameof(Document.DestinationLocation),
            nameof(Document.DocumentStatus),
            nameof(Document.OriginLocation),
            nameof(Document.Product),
            nameof(Document.ProductPackaging)
        };

        // Passes the type id, no series, the page, the page size, the search text and the related
        // entities to include.
        var paginatedResults = await _documentService.GetPaginatedOfTypeAndSeriesAsync(
            _documentType!.Id,
            null,
            CurrentPage,
            PageSize,
            SearchQuery,
            relatedEntities);

        // Items is bound to the view, so the collection is cleared and refilled on the UI thread.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // Limpa os resultados
            Items.Clear();

            // Atualiza as propriedades para calcular o total de páginas
            CurrentPage = paginatedResults.CurrentPage;
            // The page values are updated before the rows are added, so the pager and the grid
            // change together.
            TotalPages = paginatedResults.TotalPages;

            // Adiciona os registos à tabela
            foreach (var item in paginatedResults.Items)
            {
                Items.Add(item);
            }
        });
    }

    #endregion

    #region Comandos

    [RelayCommand]
    public async Task Add()
    {
        // A null id opens the window for a new document. ShowDialog blocks until the window
        // closes. No reload happens here; the grid changes only through the event handlers or a
        // later command.
        var window = new DocumentOPDetailWindow(null)
        {
            Owner = Window
        };
        window.ShowDialog();

        // Keeps the method awaitable for the generated command, although no real asynchronous work
        // is done.
        await Task.CompletedTask;
    }

    [RelayCommand]
    public async Task Edit()
    {
        if (SelectedItem is null) return;

        // Passes the selected document's id so the window opens that record.
        var window = new DocumentOPDetailWindow(SelectedItem.Id)
        {
            Owner = Window
        };
        window.ShowDialog();

        await Task.CompletedTask;
    }

    #region Paginação

    [RelayCommand]
    public async Task GoFirst()
    {
        CurrentPage = 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoLast()
    {
        // -1 is sent to the service as the page number, and the page reported back replaces it.
        CurrentPage = -1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoPrevious()
    {
        // No bounds are checked here. The page the service returns replaces this value after the
        // reload.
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
        // The command parameter must be a boxed int; any other type makes the cast throw.
        CurrentPage = (int)page;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task Refresh()
    {
        await LoadDataAsync();
    }

    #endregion

    [RelayCommand]
    public async Task GridDoubleClick()
    {
        // Double-clicking a row behaves exactly like the Edit command.
        await Edit();

        await Task.CompletedTask;
    }

    #region Filtro

    [RelayCommand]
    public async Task Search()
    {
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        // Only the search text is reset. CurrentPage keeps its value for the reload.
        SearchQuery = string.Empty;
        await LoadDataAsync();
    }

    #endregion

    [RelayCommand]
    public async Task Delete()
    {
        await Task.CompletedTask;
    }

    #endregion
}
