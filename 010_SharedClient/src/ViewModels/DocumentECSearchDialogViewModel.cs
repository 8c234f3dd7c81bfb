using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DI.Infrastructure;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Shared.Client.ViewModels
{
    /// <summary>
    /// ViewModel for the dialog that handles searching and selection of EC document reception lines.
    /// Provides functionality for filtering documents by customer and series, toggling selection, and confirming or canceling the operation.
    /// </summary>
    public partial class DocumentECSearchDialogViewModel : ObservableObject
    {
        #region Services Dependencies
        private readonly IDocumentService _documentService;
        private readonly IDocumentLineService _documentLineService;
        private readonly IDocumentTypeService _documentTypeService;
        private readonly ICustomerService _customerService;
        private readonly ISeriesService _seriesService;
        private readonly IEntityEventStore _entityEventStore;
        #endregion

        #region Backing Fields
        private readonly Guid _seriesId;
        private readonly Guid _customerId;
        private DocumentType? _ecDocumentType;
        private Task _documentsRefresh = Task.CompletedTask;
        [ObservableProperty]
        private Customer? selectedCustomer;
        [ObservableProperty]
        private Series? selectedSeries;
        [ObservableProperty]
        private Document? selectedDocument;
        [ObservableProperty]
        private DocumentLine? selectedDocumentLine;
        private readonly Dictionary<Guid, List<Guid>> _preSelectedIds;
        #endregion


        #region Event Handlers/Callbacks
        /// <summary>
        /// Occurs when the dialog requests to close with the result and selected document.
        /// Parameters: Result (true if confirmed, false if cancelled), SelectedDocument.
        /// </summary>
        public event Action<bool, Document?>? RequestClose;
        /// <summary>
        /// Called when the selected series changes to refresh available documents.
        /// </summary>
        /// <param name="oldValue">The previously selected series</param>
        /// <param name="newValue">The newly selected series</param>
        partial void OnSelectedSeriesChanged(Series? oldValue, Series? newValue)
        {
            // Assigning the same series again does not reload the documents.
            if (oldValue == newValue)
                return;

            // The returned task is kept, so the initial load can wait for this refresh to finish.
            _documentsRefresh = RefreshDocuments();
        }
        /// <summary>
        /// Called when the selected document changes to refresh its line items.
        /// </summary>
        /// <param name="value">The newly selected document</param>
        async partial void OnSelectedDocumentChanged(Document? value)
        {
            try
            {
                await RefreshDocumentLines();
            }
            catch
            {
                throw;
            }
        }


        #endregion Event Handlers/Callbacks

        #region Properties - Collections
        /// <summary>
        /// Gets the collection of available documents for selection.
        /// </summary>
        public ObservableCollection<Document> Documents { get; } = [];
        /// <summary>
        /// Gets the collection of available customers.
        /// </summary>
        public ObservableCollection<Customer> Customers { get; } = [];
        /// <summary>
        /// Gets the collection of available document series.
        /// </summary>
        public ObservableCollection<Series> Series { get; } = [];
        /// <summary>
        /// Gets the collection of selectable document line items.
        /// </summary>
        public ObservableCollection<SelectableItem<DocumentLine>> DocumentLines { get; } = [];
        #endregion

        #region Properties - Observable
        /// <summary>
        /// Gets or sets the search query text for filtering documents.
        /// </summary>
        [ObservableProperty]
        private string searchQuery = string.Empty;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentECSearchDialogViewModel"/> class with the specified series and customer filters.
        /// </summary>
        /// <param name="seriesId">The initial series identifier</param>
        /// <param name="customerId">The initial customer identifier</param>
        /// <param name="preSelectedIds">Pre-selected document line IDs to be checked initially</param>
        public DocumentECSearchDialogViewModel(Guid seriesId, Guid customerId, Dictionary<Guid, List<Guid>> preSelectedIds)
        {
            _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
            _documentLineService = ServiceLocator.GetRequiredService<IDocumentLineService>();
            _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
            _customerService = ServiceLocator.GetRequiredService<ICustomerService>();
            _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            DocumentLines.CollectionChanged += OnDocumentLinesChanged;

            // A null map is treated as having no pre-selected lines.
            _preSelectedIds = preSelectedIds ?? [];
            _seriesId = seriesId;
            _customerId = customerId;

            // Blocks the constructor until customers, series and documents are loaded, so the
            // dialog opens with its lists filled. The load runs on a pool thread so its awaits do
            // not need to resume on the calling thread while it waits.
            Task.Run(LoadDataAsync).Wait();
        }

        /// <summary>
        /// Handles changes to the document lines collection and reattaches property change handlers.
        /// </summary>
        private void OnDocumentLinesChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems is not null)
            {
                // Handlers are detached from items that leave the list, so a cleared line stops
                // raising Confirm re-evaluation.
                foreach (SelectableItem<DocumentLine> oldItem in e.OldItems)
                    oldItem.PropertyChanged -= OnDocumentLinePropertyChanged;
            }

            if (e.NewItems is not null)
            {
                foreach (SelectableItem<DocumentLine> newItem in e.NewItems)
                    newItem.PropertyChanged += OnDocumentLinePropertyChanged;
            }

            // Adding or removing lines changes whether any line is ticked, so Confirm's enabled
            // state is checked again. The null check covers events raised before the generated
            // command exists.
            ConfirmCommand?.NotifyCanExecuteChanged();
        }

        /// <summary>
        /// Reacts to property changes on document line items and notifies UI when selection state changes.
        /// </summary>
        private void OnDocumentLinePropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (sender is null)
                return;

            // Only changes to the tick state affect CanConfirm, so other property changes are
            // ignored.
            if (e.PropertyName == nameof(SelectableItem<DocumentLine>.IsSelected))
                ConfirmCommand?.NotifyCanExecuteChanged();
        }

        /// <summary>
        /// Loads the initial data for the dialog including document types, customers, series, and documents.
        /// </summary>
        private async Task LoadDataAsync()
        {
            var documentTypes = await _documentTypeService.GetAllAsync();
            // First throws when no document type has the code "EC", so construction fails rather
            // than leaving the type null for the filter below.
            _ecDocumentType = documentTypes.First(t => t.Code == "EC");
            await RefreshDataAsync();

            // Both values must be set before the documents are loaded, because RefreshDocuments
            // clears the list while either one is null.
            SelectedCustomer = Customers.FirstOrDefault(s => s.Id == _customerId);
            // Setting the series also starts a refresh through OnSelectedSeriesChanged, which is
            // awaited below instead of starting a second load.
            SelectedSeries = Series.FirstOrDefault(s => s.Id == _seriesId);
            await _documentsRefresh;
        }
        /// <summary>
        /// Refreshes all lists asynchronously.
        /// </summary>
        private async Task RefreshDataAsync()
        {
            await RefreshCustomers();
            await RefreshSeries();
        }
        /// <summary>
        /// Refreshes the customers list asynchronously.
        /// </summary>
        private async Task RefreshCustomers()
        {
            var customers = await _customerService.GetAllAsync();
            var selectedCustomerId = SelectedCustomer?.Id;
            // Clears the selection before the list is rebuilt, so the bound control never holds an
            // item that is no longer in the list. The previous selection is then restored by id,
            // if that id still exists.
            SelectedCustomer = null;
            Customers.Clear();
            foreach (var customer in customers)
            {
                Customers.Add(customer);
            }
            if (selectedCustomerId is not null)
            {
                SelectedCustomer = Customers.FirstOrDefault(s => s.Id == selectedCustomerId);
            }
        }
        /// <summary>
        /// Refreshes the series list asynchronously.
        /// </summary>
        private async Task RefreshSeries()
        {
            var series = await _seriesService.GetAllAsync();
            var selectedSeriesId = SelectedSeries?.Id;
            // Setting this to null fires OnSelectedSeriesChanged, which clears Documents while the
            // list is being rebuilt.
            SelectedSeries = null;
            Series.Clear();
            foreach (var serie in series)
            {
                Series.Add(serie);
            }
            if (selectedSeriesId is not null)
            {
                SelectedSeries = Series.FirstOrDefault(s => s.Id == selectedSeriesId);
            }
        }
        /// <summary>
        /// Refreshes the documents collection based on the current series and customer selection.
        /// </summary>
        private async Task RefreshDocuments()
        {
            if (SelectedSeries is null || SelectedCustomer is null)
            {
                Documents.Clear();
                return;
            }

            // Get all documents for the selected customer and series
            var includeProperties = new[] { $"{nameof(Document.DocumentLines)}", $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.Product)}" };
            var filter = new DocumentFilter
            {
                DocumentTypeId = _ecDocumentType!.Id!.Value,
                SeriesId = SelectedSeries.Id,
                CustomerId = SelectedCustomer.Id
            };
            var documents = await _documentService.GetAllAsync(filter: filter, includes: includeProperties, includeDeleted: false);
            Documents.Clear();
            foreach (var doc in documents)
            {
                // Documents with no lines are never listed, because there would be nothing to
                // select.
                if (doc.DocumentLines is not null && doc.DocumentLines.Count > 0)
                {
                    // Documents loaded without an id would throw here, since every document shown
                    // is expected to have one.
                    if (_preSelectedIds.TryGetValue(doc.Id!.Value, out var preSelectedLines))
                    {
                        // A document is hidden once the pre-selected line count reaches its own
                        // line count. For example, with 3 lines and 3 ids already chosen, nothing
                        // is left to pick; with 3 lines and 2 ids, it stays listed.
                        if (preSelectedLines.Count >= doc.DocumentLines.Count) continue;
                    }
                    Documents.Add(doc);
                }
            }
        }
        /// <summary>
        /// Refreshes the document lines for the currently selected document.
        /// </summary>
        private async Task RefreshDocumentLines()
        {
            DocumentLines.Clear();
            if (SelectedDocument is null)
                return;
            if (SelectedDocument.DocumentLines is null)
                return;

            // A document with no entry in the pre-selected map gets an empty list, so all of its
            // lines are offered.
            var preSelectedLineIds = _preSelectedIds.GetValueOrDefault(SelectedDocument.Id!.Value) ?? [];
            foreach (var line in SelectedDocument.DocumentLines)
            {
                // Lines whose ids appear in the pre-selected list for this document are left out,
                // so the same line cannot be picked twice.
                if (!preSelectedLineIds.Contains(line.Id!.Value))
                {
                    // Every remaining line starts ticked, so confirming straight away takes all
                    // lines not already chosen.
                    DocumentLines.Add(new SelectableItem<DocumentLine>(line, true));
                }
            }
            await Task.CompletedTask;
        }

        /// <summary>
        /// Toggles the selection state of all document lines. If not all are selected, selects all; otherwise, deselects all.
        /// </summary>
        [RelayCommand]
        public async Task ToggleSelectAll()
        {
            // Ticks all lines unless every line is already ticked; in that case it clears them
            // all. On an empty list, All is true, so the new state is false and nothing changes.
            var newState = !DocumentLines.All(dl => dl.IsSelected);
            foreach (var line in DocumentLines)
            {
                line.IsSelected = newState;
            }
            await Task.CompletedTask;
        }
        /// <summary>
        /// Cancels the dialog and closes it without confirming any changes.
        /// </summary>
        [RelayCommand]
        public async Task Cancel()
        {
            RequestClose?.Invoke(false, null);
            await Task.CompletedTask;
        }
        /// <summary>
        /// Confirms the selection and closes the dialog, returning the selected document with only the chosen lines.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanConfirm))]
        public async Task Confirm()
        {
            if (SelectedDocument is null)
                return;

            // Repeats the CanConfirm rule, so a direct call with nothing ticked does nothing
            // instead of returning an empty document.
            if (!DocumentLines.Any(dl => dl.IsSelected))
                return;

            // Filter the selected document's lines to only include the selected ones
            var selectedLineIds = DocumentLines.Where(dlm => dlm.IsSelected)
                                               .Select(dlm => dlm.Item.Id)
                                               .ToList();
            // Rewrites the tracked document's own line list in place, so the caller gets the same
            // instance with only the ticked lines. Because the documents were loaded with readOnly
            // false, this change is made on an entity the service may still be tracking.
            SelectedDocument.DocumentLines = SelectedDocument.DocumentLines.Where(dl => selectedLineIds.Contains(dl.Id!.Value)).ToList();

            RequestClose?.Invoke(true, SelectedDocument);
            await Task.CompletedTask;
        }
        /// <summary>
        /// Determines whether the confirm command can be executed based on selection state.
        /// </summary>
        private bool CanConfirm()
        {
            if (SelectedDocument is null)
                return false;
            if (!DocumentLines.Any(dl => dl.IsSelected))
                return false;

            return true;
        }
    }
}
