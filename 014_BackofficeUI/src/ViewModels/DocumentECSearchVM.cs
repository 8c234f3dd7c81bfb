/*
 * Backs a dialog for picking a document of type "EC" for a chosen customer and series, then
 * choosing which of its lines to take. The constructor stores the services and the preselection
 * map, hooks changes to the line collection, and starts a load that is not awaited. That load
 * finds the EC document type, fills customers, series and documents, then applies the customer and
 * series passed in. Changing the customer or series reloads the documents, and changing the
 * document rebuilds the checked line list. Confirm trims the document to the checked lines and
 * raises RequestClose; Cancel raises it with false and null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using GongSolutions.Wpf.DragDrop;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels
{
    public partial class DocumentECSearchVM : ObservableObject
    {
        private readonly ICustomerService _customerService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly IDocumentService _documentService;
        private readonly IDocumentLineService _documentLineService;
        private readonly IDocumentTypeService _documentTypeService;
        private readonly IMessageDialogService _messageDialogService;
        private readonly ISeriesService _seriesService;
        private readonly IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// Set in LoadDataAsync before any customer or series is selected, so RefreshDocuments can
        /// read its Id once both selections exist.
        /// </summary>
        private DocumentType _ecDocumentType;

        public Window Window { get; set; }

        public DocumentECSearchVM(
            ICustomerService customerService,
            IDocumentService documentService,
            IDocumentLineService documentLineService,
            IDocumentTypeService documentTypeService,
            IEntityEventStore entityEventStore,
            IMessageDialogService messageDialogService,
            ISeriesService seriesService,
            IUIThreadHelper uiThreadHelper,
            Guid seriesId,
            Guid customerId,
            Dictionary<Guid, List<Guid>> preSelectedIds)
        {
            _customerService = customerService;
            _documentService = documentService;
            _documentLineService = documentLineService;
            _documentTypeService = documentTypeService;
            _entityEventStore = entityEventStore;
            _messageDialogService = messageDialogService;
            _seriesService = seriesService;
            _uiThreadHelper = uiThreadHelper;
            // Hooked before any line is added, so every line model gets a PropertyChanged handler
            // through OnDocumentLinesChanged.
            DocumentLines.CollectionChanged += OnDocumentLinesChanged;

            // A null map is treated as empty, which leaves every document and line eligible.
            _preSelectedIds = preSelectedIds ?? new Dictionary<Guid, List<Guid>>();

            _seriesId = seriesId;
            _customerId = customerId;

            // Not awaited, so the constructor returns before any data arrives; InitialLoadAsync
            // shows load failures in a message dialog.
            InitialLoadAsync();
        }

        private async void InitialLoadAsync()
        {
            try
            {
                await LoadDataAsync();
            }
            catch (Exception ex)
            {
                _messageDialogService.Show(ex.Message, "", MessageDialogButton.OK, MessageDialogIcon.None);
            }
        }

        /// <summary>
        /// Moves the IsSelected listener onto added line models and off removed ones, then
        /// re-evaluates whether Confirm may run, since the set of lines changed.
        /// </summary>
        private void OnDocumentLinesChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            // unsubscribe from removed
            if (e.OldItems != null)
            {
                foreach (DocumentLineModel dt in e.OldItems)
                    dt.PropertyChanged -= OnDocumentLinePropertyChanged;
            }

            // subscribe to added
            if (e.NewItems != null)
            {
                foreach (DocumentLineModel dt in e.NewItems)
                    dt.PropertyChanged += OnDocumentLinePropertyChanged;
            }

            ConfirmCommand.NotifyCanExecuteChanged();
        }

        private void OnDocumentLinePropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (sender == null)
                return;

            // Only IsSelected matters, because CanConfirm depends solely on whether any line is
            // checked.
            if (e.PropertyName == nameof(DocumentLineModel.IsSelected))
                ConfirmCommand.NotifyCanExecuteChanged();
        }

        private async Task LoadDataAsync()
        {
            var documentTypes = await _documentTypeService.GetAllAsync();
            // First throws if no type has code "EC"; InitialLoadAsync catches that and shows its
            // message, and the lists stay empty.
            _ecDocumentType = documentTypes.First(t => t.Code == "EC");

            // The documents refresh here finds no selection and only clears the list; setting the
            // customer and then the series below fires the change hooks, and the second hook loads
            // the documents. An id that is not found leaves that selection null.
            await RefreshDataAsync();

            SelectedCustomer = Customers.FirstOrDefault(s => s.Id == _customerId);
            SelectedSeries = Series.FirstOrDefault(s => s.Id == _seriesId);
        }

        private async Task RefreshDataAsync()
        {
            // Customers and series must be loaded before documents, because RefreshDocuments
            // filters on both selections.
            await RefreshCustomers();
            await RefreshSeries();
            await RefreshDocuments();
        }

        private async Task RefreshCustomers()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var customers = await _customerService.GetAllAsync();

                // The selected id is kept so the selection can be restored after the reload by
                // matching Id rather than by reference.
                var selectedCustomerId = SelectedCustomer?.Id;

                // Clearing the selection first keeps it from pointing at a removed item, but it
                // also fires OnSelectedCustomerChanged, which empties the documents until the
                // selection is restored.
                SelectedCustomer = null;
                Customers.Clear();

                foreach (var customer in customers)
                    Customers.Add(customer);

                if (selectedCustomerId != null)
                    SelectedCustomer = Customers.FirstOrDefault(s => s.Id == selectedCustomerId);
            });
            
        }

        private async Task RefreshSeries()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var series = await _seriesService.GetAllAsync();

                var selectedSeriesId = SelectedSeries?.Id;

                // Same pattern as customers: clearing and then restoring the selection each fire
                // OnSelectedSeriesChanged and a documents refresh.
                SelectedSeries = null;
                Series.Clear();

                foreach (var serie in series)
                    Series.Add(serie);

                if (selectedSeriesId != null)
                    SelectedSeries = Series.FirstOrDefault(s => s.Id == selectedSeriesId);
            });
            
        }

        private async Task RefreshDocuments()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // Both selections feed the filter, so without them the list is only emptied.
                if (SelectedSeries == null || SelectedCustomer == null)
                {
                    Documents.Clear();
                    return;
                }

                // Asks for each document's lines and each line's product, so the line checks below
                // and RefreshDocumentLines have the lines on hand.
                var includes = new[] { $"{nameof(Document.DocumentLines)}", $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.Product)}" };
                var documents = await _documentService.GetAllAsync(
                    filter: new DocumentFilter
                    {
                        DocumentTypeId = _ecDocumentType.Id.Value,
                        SeriesId = SelectedSeries.Id,
                        CustomerId = SelectedCustomer.Id
                    },
                    includes: includes);

                Documents.Clear();
                foreach (var document in documents)
                {
                    // A document with no lines has nothing to pick.
                    if (document.DocumentLines == null || document.DocumentLines.Count == 0)
                        continue;

                    // Hides a document when at least as many of its line ids are preselected as it
                    // has lines. For example, 3 lines with 3 preselected ids are hidden, while 3
                    // lines with 2 preselected ids are shown and later list 1 line.
                    if(_preSelectedIds.TryGetValue(document.Id.Value, out var selectedIds) && selectedIds.Count >= document.DocumentLines.Count)
                        continue;

                    Documents.Add(document);
                }
                    
            });
            
        }

        private async Task RefreshDocumentLines()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // Clearing first means every early return leaves an empty list.
                DocumentLines.Clear();

                if (SelectedDocument == null)
                    return;

                if (SelectedDocument.DocumentLines == null)
                    return;

                // A document absent from the map gets an empty list, so all its lines are shown.
                var preSelected = _preSelectedIds.GetValueOrDefault(SelectedDocument.Id.Value) ?? new List<Guid>();

                foreach (var documentLine in SelectedDocument.DocumentLines)
                {
                    if (preSelected.Contains(documentLine.Id.Value))
                        continue;
                        
                    // Every line starts checked, so Confirm is available as soon as a document
                    // with remaining lines is chosen.
                    var vm = new DocumentLineModel(documentLine)
                    {
                        IsSelected = true
                    };

                    DocumentLines.Add(vm);
                }
                
                // The lambda has nothing else to await; this completes it.
                await Task.CompletedTask;
            });
            
        }

        [ObservableProperty]
        private string searchQuery = string.Empty;

        [ObservableProperty]
        private Customer? selectedCustomer;

        partial void OnSelectedCustomerChanged(Customer? oldValue, Customer? newValue)
        {
            // Skip the reload when the same customer is assigned again.
            if (oldValue == newValue)
                return;

            // The refresh runs without being awaited, so the setter returns before the documents
            // reload.
            _ = RefreshDocuments();
        }

        [ObservableProperty]
        private Series? selectedSeries;

        partial void OnSelectedSeriesChanged(Series? oldValue, Series? newValue)
        {
            if (oldValue == newValue)
                return;

            _ = RefreshDocuments();
        }

        [ObservableProperty]
        private Document? selectedDocument;

        /// <summary>
        /// Exceptions from rebuilding the lines are shown in a dialog rather than escaping this
        /// async void handler.
        /// </summary>
        async partial void OnSelectedDocumentChanged(Document? value)
        {
            try
            {
                await RefreshDocumentLines();
            }
            catch (Exception ex)
            {
                _messageDialogService.Show(ex.Message, "", MessageDialogButton.OK, MessageDialogIcon.None);
            }
        }

        [RelayCommand]
        public async Task ToggleSelectAll()
        {
            // If every line is checked, all become unchecked; otherwise all become checked. For
            // example, 2 of 3 checked gives all 3 checked. On an empty list, All is true, so
            // nothing changes.
            bool allSelected = !DocumentLines.All(dl => dl.IsSelected);
            foreach (var item in DocumentLines)
                item.IsSelected = allSelected;
            await Task.CompletedTask;
        }

        [RelayCommand]
        public async Task Cancel()
        {
            // Closing is left to whoever handles RequestClose; false with null means the user
            // cancelled.
            RequestClose?.Invoke(false, null);
            await Task.CompletedTask;
        }

        [RelayCommand(CanExecute = nameof(CanConfirm))]
        public async Task Confirm()
        {
            // Repeats the CanConfirm checks so a direct call without a document or a checked line
            // does nothing.
            if (SelectedDocument == null)
                return;

            if (!DocumentLines.Any(dl => dl.IsSelected))
                return;

            // Line model ids are matched against the document's own line ids in the filter below.
            var selectedLineIds = DocumentLines.Where(dlm => dlm.IsSelected).Select(dlm => dlm.Id).ToList();

            // Replaces the line list on the same Document object that Documents holds, so the
            // caller receives it with only the checked lines.
            SelectedDocument.DocumentLines = SelectedDocument.DocumentLines
                .Where(dl => selectedLineIds.Contains(dl.Id))
                .ToList();

            RequestClose?.Invoke(true, SelectedDocument);
            await Task.CompletedTask;
        }

        private bool CanConfirm()
        {
            if (SelectedDocument == null)
                return false;

            if (!DocumentLines.Any(dl => dl.IsSelected))
                return false;

            return true;
        }

        [ObservableProperty]
        private DocumentLineModel? selectedDocumentLine;

        /// <summary>
        /// Maps a document id to the ids of its lines that are already taken; those lines are
        /// hidden, and fully taken documents are skipped.
        /// </summary>
        private readonly Dictionary<Guid, List<Guid>> _preSelectedIds;

        public ObservableCollection<Document> Documents { get; } = new();
        public ObservableCollection<Customer> Customers { get; } = new();
        public ObservableCollection<Series> Series { get; } = new();
        public ObservableCollection<DocumentLineModel> DocumentLines { get; } = new();

        /// <summary>
        /// True comes with the confirmed document, false with null.
        /// </summary>
        public event Action<bool, Document?>? RequestClose;
        /// <summary>
        /// Used only by LoadDataAsync to choose the initial series and customer.
        /// </summary>
        private readonly Guid _seriesId;
        private readonly Guid _customerId;
    }
}
