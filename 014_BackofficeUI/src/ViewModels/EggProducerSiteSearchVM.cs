/*
 * View model for a WPF search dialog that lists egg producer sites one page at a time, narrowed by
 * a text query and a fixed filter, and hands the chosen site id back through RequestClose. The
 * constructor resolves its services, subscribes to site change events and starts the first load
 * without waiting for it. Navigation, search, refresh and change events all go through
 * RefreshItemsAsync, which queries the service and then replaces Items and the page counters on
 * the UI thread. Callers must call Dispose to drop the change handler.
 */
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using System.Collections.ObjectModel;
using System.Windows;

namespace Backoffice.UI.ViewModels
{

    public partial class EggProducerSiteSearchVM
        : ObservableObject, IDisposable
    {
        private readonly IEggProducerSiteService _eggProducerSiteService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly IUIThreadHelper _uiThreadHelper;
        private readonly EggProducerSiteFilter _filter;
        private readonly IDisposable _eggProducerSiteChangedRegistration;

        public ObservableCollection<EggProducerSite> Items { get; } = new ObservableCollection<EggProducerSite>();

        [ObservableProperty]
        private int currentPage = 1;

        [ObservableProperty]
        private int totalPages = 1;

        [ObservableProperty]
        private int pageSize = 250;

        [ObservableProperty]
        private string searchQuery = string.Empty;

        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
        private EggProducerSite? selectedItem;

        public Window Window { get; set; }
        /// <summary>
        /// The bool says whether a site was chosen; the Guid is that site's id, or null on cancel.
        /// </summary>
        public event Action<bool, Guid?>? RequestClose;

        public EggProducerSiteSearchVM(EggProducerSiteFilter? filter = default)
        {
            _eggProducerSiteService = ServiceLocator.GetRequiredService<IEggProducerSiteService>();
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            // A missing filter becomes an empty one, so later reads of _filter never see null.
            _filter = filter ?? new EggProducerSiteFilter();

            // Subscribe to entity changes
            _eggProducerSiteChangedRegistration = _entityEventStore.RegisterHandler<EntityChangedEvent<EggProducerSite, Guid>>(evt =>
            {
                // Refresh the items when an egg producer site is added, updated, or deleted
                RefreshItemsAsync();
            });

            // Not awaited, so the constructor returns before data arrives; load failures are
            // caught inside InititalizeAsync.
            InititalizeAsync();
        }

        /// <summary>
        /// Removes the site change handler, so a closed search stops reloading.
        /// </summary>
        public void Dispose() => _eggProducerSiteChangedRegistration.Dispose();

        #region Private Async Methods
        private async Task InititalizeAsync()
        {
            try
            {
                await RefreshItemsAsync();
            }
            catch (Exception ex)
            {
                // On a failed first load, the error is shown on the UI thread and Cancel then
                // closes the dialog with false.
                await _uiThreadHelper.RunOnUIThreadAsync(() =>
                    {
                        MessageBox.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
                    });
                Cancel();
            }
        }

        private async Task RefreshItemsAsync()
        {
            var includes = new string[] { "EggProductionSystem" };
            // The page, size and query are read here, so commands must set them before calling
            // this.
            var paginatedResults = await _eggProducerSiteService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, _filter, includes);

            // Clearing and refilling happen in one UI-thread call, so the bound collection is only
            // changed on that thread.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                Items.Clear();
                // The page the service reports replaces the requested one, so a request such as -1
                // from GoLast ends up showing the page number the result carries.
                CurrentPage = paginatedResults.CurrentPage;
                TotalPages = paginatedResults.TotalPages;
                foreach (var item in paginatedResults.Items)
                {
                    Items.Add(item);
                }
            });
        }

        #endregion

        #region Commands
        [RelayCommand]
        private void Add()
        {
            // Opens the detail window with no id and the filter's type code, so the user can
            // create a site from within the search.
            var dialog = new EggProducerSiteDetailWindow(eggProducerSiteId: default, eggProducerTypeCode: _filter!.EggProducerTypeCode, fast: true);
            var dialogResult = dialog.ShowDialog();

            // A true or null dialog result both count as success when the window produced an id;
            // this search then closes with that new id.
            if (dialogResult != false && dialog.Result.HasValue)
            {
                var eggProducerSiteId = dialog.Result.Value;
                RequestClose?.Invoke(true, eggProducerSiteId);
            }
        }

        [RelayCommand]
        public void Cancel()
        {
            RequestClose?.Invoke(false, default);
        }

        [RelayCommand(CanExecute = nameof(CanConfirm))]
        public void Confirm()
        {
            if (SelectedItem == null)
            {
                return;
            }
            RequestClose?.Invoke(true, SelectedItem.Id);
        }
        private bool CanConfirm()
        {
            if (SelectedItem == null)
            {
                return false;
            }
            return true;
        }

        [RelayCommand]
        public async Task GoFirst()
        {
            CurrentPage = 1;
            await RefreshItemsAsync();
        }

        [RelayCommand]
        public async Task GoLast()
        {
            // The -1 is passed to the service as the page number, and the page it returns is
            // written back by RefreshItemsAsync.
            CurrentPage = -1;
            await RefreshItemsAsync();
        }

        [RelayCommand]
        public async Task GoPrevious()
        {
            // Asks for the adjacent page; the returned CurrentPage then overwrites this value.
            CurrentPage--;
            await RefreshItemsAsync();
        }

        [RelayCommand]
        public async Task GoNext()
        {
            CurrentPage++;
            await RefreshItemsAsync();
        }

        [RelayCommand]
        public async Task GoPage(object page)
        {
            // The parameter is unboxed, so anything other than a boxed int throws
            // InvalidCastException.
            CurrentPage = (int)page;
            await RefreshItemsAsync();
        }

        [RelayCommand]
        public async Task Refresh()
        {
            await RefreshItemsAsync();
        }

        [RelayCommand]
        public void GridDoubleClick()
        {
            // Does nothing when no row is selected, because Confirm returns early.
            Confirm();
        }

        [RelayCommand]
        public async Task Search()
        {
            await RefreshItemsAsync();
        }

        [RelayCommand]
        public async Task ClearSearch()
        {
            // The current page is kept; only the query is reset before reloading.
            SearchQuery = string.Empty;
            await RefreshItemsAsync();
        }

        #endregion
    }
}
