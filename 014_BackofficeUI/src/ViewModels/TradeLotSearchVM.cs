using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Backoffice.UI.ViewModels
{
    public partial class TradeLotSearchVM : ObservableObject // proper MVVM
    {
        private readonly ITradeLotService _tradeLotService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// Collection backing the data grid.
        /// </summary>
        public ObservableCollection<TradeLot> Items { get; } = new();

        /// <summary>
        /// Single selected item (bound to DataGrid SelectedItem).
        /// </summary>
        [ObservableProperty]
        private TradeLot? selectedItem;

        [ObservableProperty]
        private int currentPage = 1;

        [ObservableProperty]
        private int totalPages = 1;

        [ObservableProperty]
        private int pageSize = 250;

        [ObservableProperty]
        private string searchQuery = string.Empty;

        /// <summary>
        /// Reference to the dialog window (for DialogResult).
        /// Set this from the window's constructor or loaded event.
        /// </summary>
        public Window? Window { get; set; }

        /// <summary>
        /// Event raised when the view model requests the window to close with a specific result.
        /// </summary>
        public event Action<bool, TradeLot?>? RequestClose;

        public TradeLotSearchVM()
        {

            // Obtain services from ServiceLocator
            _tradeLotService = ServiceLocator.GetRequiredService<ITradeLotService>();

            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            // Any change to a trade lot reloads the current page with the current search, so the
            // picker stays in step with edits made elsewhere.
            // The handler holds the view model only weakly, so a closed dialog can be collected.
            WeakReference<TradeLotSearchVM> weakSelf = new(this);
            _entityEventStore.RegisterHandler<EntityChangedEvent<TradeLot, Guid>>((EntityChangedEvent<TradeLot, Guid> evt) =>
            {

                // The reload is started without awaiting because the handler is synchronous.
                if (weakSelf.TryGetTarget(out TradeLotSearchVM? self))
                    _ = self.LoadDataAsync();

            });

            // Initial data load
            _ = LoadDataAsync();
        }

        private async Task LoadDataAsync()
        {
            string[] includeProperties = Array.Empty<string>();

            // The page is read from CurrentPage before the call, so commands must set the page
            // first and then load.
            PaginatedResult<TradeLot> paginatedResults = await _tradeLotService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, includeProperties);
            // Items is bound to the grid, so it is changed only on the UI thread.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // Clear and refill the observable collection
                Items.Clear();
                // The page numbers are taken back from the service result, so the shown page is
                // whatever the service actually returned, not necessarily the one asked for.
                CurrentPage = paginatedResults.CurrentPage;
                TotalPages = paginatedResults.TotalPages;

                foreach (TradeLot? entity in paginatedResults.Items)
                {
                    Items.Add(entity);
                }
            });
        }
        // ──────────────────────────────────────────────────────
        // RelayCommands – use source generator to create 'Command' properties
        // ──────────────────────────────────────────────────────

        [RelayCommand]
        public async Task Cancel()
        {
            RequestClose?.Invoke(false, null);
            await Task.CompletedTask;
        }

        [RelayCommand]
        public async Task Confirm()
        {
            // Confirming with nothing selected does nothing, and the dialog stays open.
            if (SelectedItem is null)
                return;

            RequestClose?.Invoke(true, SelectedItem);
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
            // The service receives -1 here, and the page it reports back becomes CurrentPage.
            CurrentPage = -1;
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task GoPrevious()
        {
            // There is no bounds check here; the service result sets the final page.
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
            // This cast throws if the command parameter is not a boxed int.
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
            // A double-click follows the same rules as Confirm, so it also needs a selected row.
            await Confirm();
        }

        [RelayCommand]
        public async Task Search()
        {
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task ClearSearch()
        {
            // The page is kept, so clearing the search reloads the same page number over the full
            // set of lots.
            SearchQuery = string.Empty;
            await LoadDataAsync();
        }
    }
}
