/*
 * Shows a paged, searchable grid of documents of the type whose code is "EX". The constructor
 * defines the grid columns, subscribes to Document change events and starts LoadDataAsync.
 * LoadDataAsync resolves the document type and then calls RefreshDataAsync, which fetches one page
 * and refills Items on the UI thread. The paging and search commands change CurrentPage or
 * SearchQuery and rerun that same load.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Wpf.Common;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Backoffice.UI.ViewModels
{
    public partial class DocumentEXIndexVM : BaseEntityIndexVM<Document>
    {
        private readonly IDocumentService _documentService;
        private readonly IDocumentTypeService _documentTypeService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly Shared.Ui.Interfaces.IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// Rows bound to the grid; each refresh clears and refills this one instance rather than
        /// replacing it, so bindings to it stay valid.
        /// </summary>
        public ObservableCollection<Document> Items { get; } = new ObservableCollection<Document>();
        public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

        /// <summary>
        /// Set by LoadDataAsync and read by RefreshDataAsync, which filters by its Id.
        /// </summary>
        private DocumentType _documentType;

        [ObservableProperty] private Document? selectedItem;
        [ObservableProperty] private int currentPage = 1;
        [ObservableProperty] private int totalPages = 1;
        /// <summary>
        /// Sent with every page request together with CurrentPage and SearchQuery, so 250 rows are
        /// asked for at a time.
        /// </summary>
        [ObservableProperty] private int pageSize = 250;
        [ObservableProperty] private string searchQuery = string.Empty;

        public DocumentEXIndexVM(IDocumentService documentService,
                                 IDocumentTypeService documentTypeService,
                                 IEntityEventStore entityEventStore,
                                 Shared.Ui.Interfaces.IUIThreadHelper uiThreadHelper)
        {
            _documentService = documentService;
            _documentTypeService = documentTypeService;
            _entityEventStore = entityEventStore;
            _uiThreadHelper = uiThreadHelper;

            // << define os campos visíveis no DataGridIndex >>
            ColumnDefinitions = new ObservableCollection<DataGridColumnModel>
            {
                new TextDataGridColumnModel {
                    // Binding paths use nameof, so they follow renamed Document properties; a
                    // Width of "*" gives the column a share of the leftover width.
                    Header = "Documento", Width = "110",
                    Binding = nameof(Document.Barcode)
                },
                new TextDataGridColumnModel {
                    Header = "Data", Width = "100",
                    Binding = nameof(Document.Date),
                    StringFormat = "dd/MM/yyyy"
                },
                new TextDataGridColumnModel {
                    Header = "Cliente", Width = "*",
                    Binding = nameof(Document.CustomerName)
                },
                new TextDataGridColumnModel {
                    Header = "Transportadora", Width = "*",
                    Binding = nameof(Document.CarrierName)
                },
                new TextDataGridColumnModel {
                    Header = "Dt. Expedição", Width = "100",
                    Binding = nameof(Document.ShipmentDate),
                    StringFormat = "dd/MM/yyyy"
                },
                new BadgeDataGridColumnModel {
                    Header = "Estado", Width = "110",
                    Binding    = $"{nameof(Document.DocumentStatus)}.{nameof(DocumentStatus.Description)}",
                    Background = $"{nameof(Document.DocumentStatus)}.{nameof(DocumentStatus.Color)}",
                    Foreground = "White"
                },
            };

            // Fires for a change to any Document, not only EX ones; the returned task is
            // discarded, so the reload of the current page and search runs unawaited.
            _entityEventStore.RegisterHandler<Shared.Events.EntityChangedEvent<Document, Guid>>(evt =>
            {
                _ = RefreshDataAsync();
            });

            // Fire-and-forget from the constructor, so Items stays empty until the load finishes;
            // until then _documentType is unset and an early refresh from the event handler would
            // fail. A failed load is shown.
            LoadInitialData(LoadDataAsync);
        }

        private async Task LoadDataAsync()
        {
            var documentTypes = await _documentTypeService.GetAllAsync();
            // First throws when no type has code "EX", so the load stops before any documents are
            // requested; the types are fetched again on every command that calls this method.
            _documentType = documentTypes!.First(t => t.Code == "EX");
            await RefreshDataAsync();
        }

        private async Task RefreshDataAsync()
        {
            // Related entities requested with each page; DocumentStatus feeds the text and color
            // of the badge column.
            var includes = new[] {
            "Customer",
            "DestinationLocation",
            "OriginLocation",
            "DocumentStatus"
        };

            // ── carrega só documentos deste tipo ──
            var paginatedResults = await _documentService.GetPaginatedOfTypeAndSeriesAsync(
                _documentType.Id.Value,
                null,
                CurrentPage,
                PageSize,
                SearchQuery,
                includes);

            // CurrentPage and TotalPages come from the result, so the pager shows the page the
            // service returned rather than the one requested.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                Items.Clear();
                CurrentPage = paginatedResults.CurrentPage;
                TotalPages = paginatedResults.TotalPages;
                foreach (var item in paginatedResults.Items)
                    Items.Add(item);
            });
        }

        [RelayCommand]
        public async Task Add()
        {
            // Null opens the window without a document id; Edit passes the selected document's id
            // instead.
            var window = new Views.DocumentEXDetailWindow(null)
            {
                Owner = Window
            };
            // ShowDialog blocks until the window closes; this method does not reload the list
            // afterwards, and awaiting the completed task only fits the async signature.
            window.ShowDialog();
            await Task.CompletedTask;
        }

        [RelayCommand]
        public async Task Edit()
        {
            // A double click or Edit with no selected row does nothing.
            if (SelectedItem == null) return;
            var window = new Views.DocumentEXDetailWindow(SelectedItem.Id)
            {
                Owner = Window
            };
            window.ShowDialog();
            await Task.CompletedTask;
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
            // -1 is sent as the requested page; the page then shown is whatever CurrentPage the
            // service returns.
            CurrentPage = -1;
            await LoadDataAsync();
        }
        [RelayCommand]
        public async Task GoPrevious()
        {
            // From page 3 this requests page 2; the service's reply then sets the page shown.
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
            // The parameter must be a boxed int; any other type makes the cast throw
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
            // Emptying the text before reloading requests the current page without a search
            // filter.
            SearchQuery = string.Empty;
            await LoadDataAsync();
        }
        [RelayCommand]
        public async Task Delete()
        {
            await Task.CompletedTask;
        }
    }
}
