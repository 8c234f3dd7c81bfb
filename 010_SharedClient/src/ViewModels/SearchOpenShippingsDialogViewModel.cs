/*
 * Backs a dialog for picking one document of the type whose code is "EX", with series and customer
 * lists alongside. The constructor resolves its services from the service locator and starts
 * loading without awaiting it, so the collections fill in after construction. Loading fetches the
 * document types first, because the document query filters on the "EX" type's id. It then
 * refreshes series, customers and documents in parallel, and only after that applies the initial
 * customer and series. RequestClose closes the dialog: Confirm passes true with the selected
 * document, and Cancel passes false with null.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Interfaces;
using Shared.DI.Infrastructure;
using System.Collections.ObjectModel;

namespace Shared.Client.ViewModels
{
    public partial class SearchOpenShippingsDialogViewModel : ObservableObject
    {
        private readonly ICustomerService _customerService;
        private readonly IDocumentService _documentService;
        private readonly IDocumentTypeService _documentTypeService;
        private readonly ISeriesService _seriesService;
        private List<DocumentType> _documentTypes = [];
        /// <summary>
        /// Set by InitializeAsync before any refresh runs; RefreshDocuments dereferences its id, so
        /// calling it earlier throws.
        /// </summary>
        private DocumentType _exDocumentType;
        private List<Series> _series = [];
        /// <summary>
        /// Kept from the constructor and applied only once the lists have loaded, because a
        /// selection made earlier would find no matching items.
        /// </summary>
        private Guid? _initialCustomerId;
        private Guid? _initialSeriesId;

        [ObservableProperty]
        public partial ObservableCollection<KeyValuePair<Guid?, string>> SeriesOptions { get; set; } = [];

        [ObservableProperty]
        public partial Guid? SelectedSeriesId { get; set; }

        [ObservableProperty]
        public partial ObservableCollection<Customer> Customers { get; set; } = [];

        [ObservableProperty]
        public partial Customer? SelectedCustomer { get; set; }

        [ObservableProperty]
        public partial ObservableCollection<Document> Documents { get; set; } = [];

        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
        public partial Document? SelectedDocument { get; set; }

        public event Action<bool, Document?>? RequestClose;

        public SearchOpenShippingsDialogViewModel(Guid? seriesId, Guid? customerId = null)
        {
            _customerService = ServiceLocator.GetRequiredService<ICustomerService>();
            _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
            _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
            _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();

            _initialCustomerId = customerId;
            _initialSeriesId = seriesId;

            _ = InitializeAsync();
        }

        private async Task InitializeAsync()
        {
            _documentTypes = await _documentTypeService.GetAllAsync();
            // First throws if no document type has code "EX". Because the constructor discards the
            // task, such a failure does not reach the caller.
            _exDocumentType = _documentTypes.First(dt => dt.Code == "EX");

            await Task.WhenAll
            (
                RefreshSeries(),
                RefreshCustomers(),
                RefreshDocuments()
            );

            // Runs after the refreshes so that Customers is filled; an id with no match in the
            // list leaves SelectedCustomer null.
            if (_initialCustomerId.HasValue)
                SelectedCustomer = Customers.FirstOrDefault(c => c.Id == _initialCustomerId);

            if (_initialSeriesId.HasValue)
                SelectedSeriesId = _initialSeriesId;
        }

        public async Task RefreshSeries()
        {
            _series = await _seriesService.GetAllAsync();
            // The options are cleared only after the fetch returns, so the previous entries stay
            // visible while loading.
            SeriesOptions.Clear();

            foreach (var s in _series)
                SeriesOptions.Add(new KeyValuePair<Guid?, string>(s.Id, s.Name));
        }

        public async Task RefreshCustomers()
        {
            // Unlike RefreshSeries, this empties the list before the fetch, so it stays empty
            // until the results arrive.
            Customers.Clear();
            var list = await _customerService.GetAllAsync();

            foreach (var item in list)
                Customers.Add(item);
        }

        public async Task RefreshDocuments()
        {
            Documents.Clear();
            var filter = new DocumentFilter
            {
                DocumentTypeId = _exDocumentType.Id!.Value
            };

            var list = await _documentService.GetAllAsync(null, filter);
            foreach (var item in list)
                Documents.Add(item);
        }

        [RelayCommand]
        private void Confirm()
        {
            // Also guards against a direct call to the method when no document is selected.
            if (SelectedDocument == null)
                return;
            RequestClose?.Invoke(true, SelectedDocument!);
        }

        [RelayCommand]
        private void Cancel()
        {
            RequestClose?.Invoke(false, null);
        }
    }
}
