/*
 * Drives a dialog in which the user picks a document of type "RF" for a supplier and series, then
 * chooses which of its lines to take. The constructor blocks until LoadDataAsync has loaded the
 * document types, suppliers and series and applied the initial selection. After that, changing
 * supplier or series reloads Documents, and changing the selected document rebuilds DocumentLines
 * as tickable models. Lines whose ids are listed in _preSelectedIds under their document's id are
 * hidden. A document is left out when that list is at least as long as its own line list. Confirm
 * trims the chosen document to the ticked lines and raises RequestClose with true, while Cancel
 * raises it with false and null.
 */
using Backoffice.Factories;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
    public partial class DocumentRFSearchVM : ObservableObject
    {
        private readonly IDocumentService _documentService;
        private readonly IDocumentLineService _documentLineService;
        private readonly IDocumentTypeService _documentTypeService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly IMessageDialogService _messageDialogService;
        private readonly ISupplierService _supplierService;
        private readonly ISeriesService _seriesService;

        private readonly IWindowFactory _windowFactory;
        private readonly Guid _seriesId;
        private readonly Guid _supplierId;

        /// <summary>
        /// Set once in LoadDataAsync to the type whose Code is "RF"; RefreshDocuments reads its Id,
        /// so documents can only be queried after loading.
        /// </summary>
        private Shared.Common.Entities.DocumentType _rfDocumentType;

        /// <summary>
        /// True only while LoadDataAsync assigns the initial supplier and series, so the change
        /// handlers skip their own refresh and documents load once.
        /// </summary>
        private bool _isInitialSelection;

        public Window Window { get; set; }

        /// <summary>
        /// Raised by Cancel with false and null, and by Confirm with true and the selected document
        /// after its lines were trimmed.
        /// </summary>
        public event Action<bool, Document> RequestClose;

        [ObservableProperty]
        private Supplier selectedSupplier;

        [ObservableProperty]
        private Series selectedSeries;

        [ObservableProperty]
        private Document selectedDocument;

        [ObservableProperty]
        private DocumentLineModel selectedDocumentLine;

        public ObservableCollection<Document> Documents { get; } = new ObservableCollection<Document>();
        public ObservableCollection<Supplier> Suppliers { get; } = new ObservableCollection<Supplier>();
        public ObservableCollection<Series> Series { get; } = new ObservableCollection<Series>();
        public ObservableCollection<DocumentLineModel> DocumentLines { get; } = new ObservableCollection<DocumentLineModel>();

        /// <summary>
        /// Maps a document id to the ids of its lines that are already taken; a null argument
        /// becomes an empty map.
        /// </summary>
        private readonly Dictionary<Guid, List<Guid>> _preSelectedIds;

        [ObservableProperty]
        private string searchQuery = string.Empty;

        public DocumentRFSearchVM(
            IDocumentService documentService,
            IDocumentLineService documentLineService,
            IDocumentTypeService documentTypeService,
            IEntityEventStore entityEventStore,
            IMessageDialogService messageDialogService,
            ISupplierService supplierService,
            ISeriesService seriesService,
            IWindowFactory windowFactory,
            Guid seriesId,
            Guid supplierId,
            Dictionary<Guid, List<Guid>> preSelectedIds)
        {
            _documentService = documentService;
            _documentLineService = documentLineService;
            _documentTypeService = documentTypeService;
            _entityEventStore = entityEventStore;
            _messageDialogService = messageDialogService;
            _supplierService = supplierService;
            _seriesService = seriesService;
            _windowFactory = windowFactory;

            // Subscribed before any line is added, so every line model added later gets its
            // PropertyChanged handler.
            DocumentLines.CollectionChanged += OnDocumentLinesChanged;

            _preSelectedIds = preSelectedIds ?? new Dictionary<Guid, List<Guid>>();
            _seriesId = seriesId;
            _supplierId = supplierId;
            // Runs the load on a thread-pool thread and blocks until it finishes, so the
            // collections and selections are filled when construction returns; a failure surfaces
            // as an AggregateException from Wait.
            Task.Run(async () => await LoadDataAsync()).Wait();
            
        }

        /// <summary>
        /// Keeps per-line subscriptions in step with the collection, so ticking or unticking any
        /// line re-evaluates ConfirmCommand.
        /// </summary>
        private void OnDocumentLinesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (DocumentLineModel item in e.OldItems)
                    item.PropertyChanged -= OnDocumentLinePropertyChanged;
            }

            if (e.NewItems != null)
            {
                foreach (DocumentLineModel item in e.NewItems)
                    item.PropertyChanged += OnDocumentLinePropertyChanged;
            }

            // Refresh ConfirmCommand each time the collection changes
            ConfirmCommand.NotifyCanExecuteChanged();
        }

        /// <summary>
        /// Only IsSelected matters, since CanConfirm depends on whether any line is ticked.
        /// </summary>
        private void OnDocumentLinePropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (sender is null) return;
            if (e.PropertyName == nameof(DocumentLineModel.IsSelected))
                ConfirmCommand.NotifyCanExecuteChanged();
        }

        private async Task LoadDataAsync()
        {
            var types = await _documentTypeService.GetAllAsync();
            // First throws if no type has Code "RF", which fails the whole load.
            _rfDocumentType = types.First(t => t.Code == "RF");
            await RefreshSuppliers();
            await RefreshSeries();

            // The series change handler does not refresh documents during this initial selection.
            // Either stays null when its id is not in the loaded list, which leaves the document
            // list empty.
            _isInitialSelection = true;
            SelectedSupplier = Suppliers.FirstOrDefault(s => s.Id == _supplierId);
            SelectedSeries = Series.FirstOrDefault(s => s.Id == _seriesId);
            _isInitialSelection = false;
            // Loads documents once for the initial selection, whether or not a matching series
            // was found.
            await  RefreshDocuments();
        }

        /// <summary>
        /// Reloads suppliers while keeping the current choice by id; the selection is nulled before
        /// the bound list is cleared and ends null if the id is no longer present.
        /// </summary>
        private async Task RefreshSuppliers()
        {
            var all = await _supplierService.GetAllAsync();
            var selectedSupplierId = SelectedSupplier?.Id;

            SelectedSupplier = null;

            Suppliers.Clear();

            foreach (var c in all)
            {
                Suppliers.Add(c);
            }

            if (selectedSupplierId != null)
                SelectedSupplier = Suppliers.FirstOrDefault(c => c.Id == selectedSupplierId);
        }
        /// <summary>
        /// Same pattern as RefreshSuppliers, for the series list and SelectedSeries.
        /// </summary>
        private async Task RefreshSeries()
        {
            var all = await _seriesService.GetAllAsync();
            var selectedSeriesId = SelectedSeries?.Id;

            SelectedSeries = null;

            Series.Clear();

            foreach (var c in all)
            {
                Series.Add(c);
            }

            if (selectedSeriesId != null)
                SelectedSeries = Series.FirstOrDefault(c => c.Id == selectedSeriesId);
        }

        /// <summary>
        /// The refresh is started and not awaited, so the setter returns before documents reload.
        /// </summary>
        partial void OnSelectedSeriesChanged(Series? oldValue, Series? newValue)
        {
            if (oldValue == newValue || _isInitialSelection) return;

            RefreshDocuments();
        }

        partial void OnSelectedSupplierChanged(Supplier? oldValue, Supplier? newValue)
        {
            if (oldValue == newValue || _isInitialSelection) return;

            RefreshDocuments();
        }

        /// <summary>
        /// Needs both a series and a supplier; with either missing the list is only cleared.
        /// Otherwise it queries RF documents for that pair, loading each line's Product through the
        /// "DocumentLines.Product" include path.
        /// </summary>
        private async Task RefreshDocuments()
        {
            if (SelectedSeries == null || SelectedSupplier == null)
            {
                Documents.Clear();
                return;
            }

            var includes = new[] { string.Join('.', nameof(Document.DocumentLines), nameof(DocumentLine.Product)) };
            var filter = new DocumentFilter
            {
                DocumentTypeId = _rfDocumentType.Id.Value,
                SeriesId = SelectedSeries.Id,
                SupplierId = SelectedSupplier.Id 
            };

            var all = await _documentService.GetAllAsync(includes: includes, filter: filter);


            Documents.Clear();

            foreach (var doc in all)
            {
                // Documents with a null or empty line list are skipped.
                if (doc.DocumentLines is not { Count: > 0 }) 
                    continue;

                // Example: a document with 3 lines and 2 done ids is listed, one with 3 done ids
                // is not, and one with no entry is listed.
                if (!_preSelectedIds.TryGetValue(doc.Id!.Value, out var doneLines)
                    || doneLines.Count < doc.DocumentLines.Count)
                {
                    Documents.Add(doc);
                }
            }
        }

        /// <summary>
        /// Nothing awaits this handler, so errors from rebuilding the lines are shown in a message
        /// dialog instead.
        /// </summary>
        async partial void OnSelectedDocumentChanged(Document? value)
        {
            try
            {
                await RefreshDocumentLines();
            }
            catch (Exception ex)
            {
                _messageDialogService.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds DocumentLines from the lines already loaded on the selected document, with no
        /// service call. Each line not in the done list becomes a model ticked by default. Clearing
        /// first means a null document or null line list leaves the grid empty.
        /// </summary>
        private async Task RefreshDocumentLines()
        {
            DocumentLines.Clear();

            if (SelectedDocument is null) 
                return;

            if (SelectedDocument.DocumentLines is null)
                return;

            var docGuid = SelectedDocument.Id.Value;
            var doneLines = _preSelectedIds.GetValueOrDefault(docGuid) ?? [];

            foreach (var dl in SelectedDocument.DocumentLines)
            {
                if (!doneLines.Contains(dl.Id.Value))
                {
                    var model = new DocumentLineModel(dl) { IsSelected = true };
                    DocumentLines.Add(model);
                }
            }
            await Task.CompletedTask;
            
        }

        [RelayCommand]
        public async Task ToggleSelectAll()
        {

            // If every line is ticked, all get unticked; otherwise all get ticked. An empty list
            // counts as all ticked, so newState is false and nothing changes.
            var newState = !DocumentLines.All(dl => dl.IsSelected);
            foreach (var dl in DocumentLines)
                dl.IsSelected = newState;

            await Task.CompletedTask;
        }

        [RelayCommand]
        public async Task Cancel()
        {
            RequestClose?.Invoke(false, null);
            await Task.CompletedTask;
        }

        /// <summary>
        /// Enabled through CanConfirm, which the collection and line handlers re-query; the checks
        /// inside repeat it for direct calls.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanConfirm))]
        public async Task Confirm()
        {
            if (SelectedDocument is null)
                return;

            if (!DocumentLines.Any(dl => dl.IsSelected))
                return;

            var selectedLineIds = DocumentLines
                .Where(dlm => dlm.IsSelected)
                .Select(dlm => dlm.Id)
                .ToList();

            // Replaces the line list on the same Document instance that Documents holds, so the
            // caller receives a document carrying only the ticked lines.
            SelectedDocument.DocumentLines = SelectedDocument.DocumentLines
                .Where(dl => selectedLineIds.Contains(dl.Id))
                .ToList();

            RequestClose?.Invoke(true, SelectedDocument);
            await Task.CompletedTask;
        }

        /// <summary>
        /// True only with a document chosen and at least one line ticked.
        /// </summary>
        private bool CanConfirm()
        {
            if (SelectedDocument is null) return false;

            if (!DocumentLines.Any(dl => dl.IsSelected))
                return false;

            return true;
        }
    }
}
