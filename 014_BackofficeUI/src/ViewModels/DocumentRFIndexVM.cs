/*
 * Lists supplier receipt documents (type code "RF") in a paged, searchable grid that can be
 * filtered by series, and opens a detail dialog to add or edit one. LoadDataAsync runs three steps
 * in order: it finds the RF document type, rebuilds the series dropdown, then fetches one page of
 * documents. The page fetch needs the type found in the first step. Paging, search and refresh
 * commands all set the paging or search state first and then rerun that chain. Changing the
 * series, or a change event for a document or series, reruns only the matching step.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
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

namespace Backoffice.UI.ViewModels
{
    /// <summary>
    /// ViewModel para listagem de documentos RF (Receção de Fornecedor).
    /// </summary>
    public partial class DocumentRFIndexVM : BaseEntityIndexVM<Document>
    {
        private readonly IDocumentService _documentService;
        private readonly IDocumentTypeService _documentTypeService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly ISeriesService _seriesService;
        private readonly IUIThreadHelper _uiThreadHelper;
        /// <summary>
        /// Set by RefreshDocumentTypesAsync. RefreshDataAsync reads its Id without a null check, so
        /// the type lookup must have finished before any page is fetched.
        /// </summary>
        private DocumentType? _rfDocumentType;

        // Opções para o dropdown de série
        [ObservableProperty]
        private List<KeyValuePair<Guid?, string>> seriesOptions = new();

        /// <summary>
        /// Null stands for the "Todas" option. Setting this property calls
        /// OnSelectedSeriesIdChanged, which reloads the grid.
        /// </summary>
        [ObservableProperty]
        private Guid? selectedSeriesId;

        /// <summary>
        /// Item selecionado na grid.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(EditCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        private Document? selectedItem;

        // Propriedades de paginação
        [ObservableProperty]
        private int currentPage = 1;

        /// <summary>
        /// Filled in from the service's paginated result after each fetch, not computed here.
        /// </summary>
        [ObservableProperty]
        private int totalPages = 1;

        /// <summary>
        /// Number of documents asked for per page. It is sent as the page size on every fetch.
        /// </summary>
        [ObservableProperty]
        private int pageSize = 250;

        /// <summary>
        /// Changing this text does not reload anything by itself. It is read on the next fetch,
        /// which the Search command or any other reload starts.
        /// </summary>
        [ObservableProperty]
        private string searchQuery = string.Empty;

        /// <summary>
        /// Coleção de documentos RF.
        /// </summary>
        public ObservableCollection<Document> Items { get; } = new();

        /// <summary>
        /// Definições de colunas da grid.
        /// </summary>
        public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

        public DocumentRFIndexVM(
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
            // Each Binding is a property path on Document. The badge column uses dotted paths into
            // DocumentStatus, so its text and background come from the related status, which
            // RefreshDataAsync loads through its includes.
            ColumnDefinitions = new()
            {
                new TextDataGridColumnModel{
                    Header = "Documento",
                    Width = "110",
                    Binding = nameof(Document.Barcode)
                },
                new TextDataGridColumnModel{
                    Header = "Data",
                    Width = "100",
                    Binding = nameof(Document.Date),
                    StringFormat = "dd/MM/yyyy"
                },
                new TextDataGridColumnModel{
                    Header = "Fornecedor",
                    Width = "*",
                    Binding = nameof(Document.SupplierName)
                },
                new BadgeDataGridColumnModel{
                    Header = "Estado",
                    Width = "140",
                    Binding = nameof(Document.DocumentStatus)+"."+nameof(DocumentStatus.Description),
                    Background = nameof(Document.DocumentStatus) + "." + nameof(DocumentStatus.Color),
                    Foreground = "White"
                }
            };

            // A change to any Series only rebuilds the dropdown. The grid itself is not refetched.
            _entityEventStore.RegisterHandler<EntityChangedEvent<Series, Guid>>(evt => RefreshSeriesOptionsAsync());
            // A change to any Document refetches the current page with the current series and
            // search.
            _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt => RefreshDataAsync());
            // The task is discarded, so the constructor returns before any data has loaded.
            _ = LoadDataAsync();
        }

        /// <summary>
        /// Carrega os dados dos documentos RF.
        /// </summary>
        private async Task LoadDataAsync()
        {
            // The order matters. RefreshDataAsync needs _rfDocumentType, and the dropdown is
            // rebuilt before the documents that it filters are fetched.
            await RefreshDocumentTypesAsync();
            await RefreshSeriesOptionsAsync();
            await RefreshDataAsync();
        }

        private async Task RefreshDocumentTypesAsync()
        {
            // The fetch and the field assignment both run inside the delegate that is passed to
            // the UI thread helper.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var allTypes = await _documentTypeService.GetAllAsync();
                // First throws InvalidOperationException if no type has the code "RF", and the
                // load then stops before series or documents are fetched.
                _rfDocumentType = allTypes.First(t => t.Code == "RF");
            });
        }

        private async Task RefreshSeriesOptionsAsync()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var series = await _seriesService.GetAllAsync();
                var options = new List<KeyValuePair<Guid?, string>>
                {
                    new(null, "Todas")
                };
                // For example, two series A and B give the list [(null,"Todas"), (A.Id,A.Name),
                // (B.Id,B.Name)].
                options.AddRange(series.Select(pt => new KeyValuePair<Guid?, string>(pt.Id, pt.Name)));
                // A new list is assigned, not the old one mutated, so the generated setter sees a
                // new reference and raises the change notification.
                SeriesOptions = options;
            });
        }

        private async Task RefreshDataAsync()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var includes = new[] { nameof(Document.DocumentStatus), nameof(Document.DestinationLocation), nameof(Document.OriginLocation) };
                // The null-forgiving operator only silences the compiler. A null SelectedSeriesId,
                // from "Todas", is passed to the service as is.
                var paginatedItems = await _documentService.GetPaginatedOfTypeAndSeriesAsync(
                    documentTypeId: _rfDocumentType!.Id!.Value,
                    seriesId: SelectedSeriesId!,
                    pageNumber: CurrentPage,
                    pageSize: PageSize,
                    search: SearchQuery,
                    includes: includes);
                Items.Clear();
                // The page requested, such as -1 from GoLast, is replaced by the page number the
                // service reports it returned.
                CurrentPage = paginatedItems.CurrentPage;
                TotalPages = paginatedItems.TotalPages;
                foreach (var item in paginatedItems.Items)
                {
                    Items.Add(item);
                }
            });
        }

        /// <summary>
        /// Recarrega os documentos quando a série selecionada muda.
        /// </summary>
        partial void OnSelectedSeriesIdChanged(Guid? oldValue, Guid? newValue)
        {
            // Only the documents are refetched, at the current CurrentPage, and the task is not
            // awaited.
            _ = RefreshDataAsync();
        }

        #region Propriedades de UI

        protected bool CanAdd() => true;
        /// <summary>
        /// SelectedItem's attributes re-evaluate this and CanDelete whenever the selection changes,
        /// which enables or disables the Edit and Delete commands.
        /// </summary>
        protected bool CanEdit() => SelectedItem != null;
        protected bool CanDelete() => SelectedItem != null;

        #endregion

        #region Comandos

        /// <summary>
        /// Adiciona um novo documento RF.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanAdd))]
        public async Task Add()
        {
            // A null id opens the dialog for a new document. The view model's Window becomes its
            // owner.
            var window = new DocumentRFDetailWindow(null)
            {
                Owner = Window
            };
            // ShowDialog blocks until the dialog closes. This method does not reload the list
            // afterwards.
            window.ShowDialog();
            await Task.CompletedTask;
        }

        /// <summary>
        /// Edita o documento RF selecionado.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanEdit))]
        public async Task Edit()
        {
            if (SelectedItem == null) return;
            // The dialog gets only the document's Id, not the Document object.
            var window = new DocumentRFDetailWindow(SelectedItem.Id)
            {
                Owner = Window
            };
            window.ShowDialog();
            await Task.CompletedTask;
        }

        /// <summary>
        /// Elimina o documento RF selecionado.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanDelete))]
        public async Task Delete()
        {
            await Task.CompletedTask;
        }

        /// <summary>
        /// Navega para a primeira página dos documentos.
        /// </summary>
        [RelayCommand]
        public async Task GoFirst()
        {
            CurrentPage = 1;
            await LoadDataAsync();
        }

        /// <summary>
        /// Navega para a última página dos documentos.
        /// </summary>
        [RelayCommand]
        public async Task GoLast()
        {
            // The value -1 is sent to the service as the page number. The page that is actually
            // shown comes back in the result and overwrites it.
            CurrentPage = -1;
            await LoadDataAsync();
        }

        /// <summary>
        /// Navega para a página anterior.
        /// </summary>
        [RelayCommand]
        public async Task GoPrevious()
        {
            // The value is decremented without clamping. The fetch then sets CurrentPage to the
            // page the service returns.
            CurrentPage--;
            await LoadDataAsync();
        }

        /// <summary>
        /// Navega para a próxima página.
        /// </summary>
        [RelayCommand]
        public async Task GoNext()
        {
            CurrentPage++;
            await LoadDataAsync();
        }

        /// <summary>
        /// Navega para a página indicada.
        /// </summary>
        /// <param name="page">Número da página.</param>
        [RelayCommand]
        public async Task GoPage(object page)
        {
            // The command parameter must be a boxed int. Any other type makes this unboxing cast
            // throw InvalidCastException.
            CurrentPage = (int)page;
            await LoadDataAsync();
        }

        /// <summary>
        /// Atualiza a listagem de documentos.
        /// </summary>
        [RelayCommand]
        public async Task Refresh()
        {
            // Reruns the whole chain, so the document type and series list are fetched again along
            // with the page.
            await LoadDataAsync();
        }

        /// <summary>
        /// Processa o duplo clique na grid, abrindo o documento para edição.
        /// </summary>
        [RelayCommand]
        public async Task GridDoubleClick()
        {
            // Edit is awaited directly, so it runs even when EditCommand's CanExecute is false,
            // and it does nothing if SelectedItem is null.
            await Edit();
            await Task.CompletedTask;
        }

        /// <summary>
        /// Executa a pesquisa com o texto indicado.
        /// </summary>
        [RelayCommand]
        public async Task Search()
        {
            // The page is not reset, so the search is fetched at the current CurrentPage.
            await LoadDataAsync();
        }

        /// <summary>
        /// Limpa a pesquisa e recarrega todos os dados.
        /// </summary>
        [RelayCommand]
        public async Task ClearSearch()
        {
            // The text is cleared before the reload so that the fetch sends an empty search.
            SearchQuery = string.Empty;
            await LoadDataAsync();
        }

        #endregion
    }
}
