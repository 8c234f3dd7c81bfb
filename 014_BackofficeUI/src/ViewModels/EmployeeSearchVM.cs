/*
 * Backs an employee picker that shows one page of employees at a time in Items, filtered by
 * SearchQuery. Each paging, search or refresh command first changes CurrentPage or SearchQuery and
 * then calls LoadDataAsync. LoadDataAsync fetches through the employee service and refills the
 * list on the UI thread. The constructor starts the first load and subscribes to employee change
 * events, and Dispose ends that subscription. Closing is reported through RequestClose as a
 * confirmed flag plus the chosen employee.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Common.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Backoffice.UI.ViewModels
{
    public partial class EmployeeSearchVM : ObservableObject, IDisposable
    {
        private readonly IEmployeeService _employeeService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly IUIThreadHelper _uiThreadHelper;
        /// <summary>
        /// Kept so Dispose can unregister; until then every employee change reloads this instance.
        /// </summary>
        private readonly IDisposable _employeeChangedRegistration;

        /// <summary>
        /// Raised as (false, null) on cancel or (true, selected employee) on confirm.
        /// </summary>
        public event Action<bool, Employee> RequestClose;

        public ObservableCollection<Employee> Items { get; } = new();

        #region Observable Properties
        [ObservableProperty]
        private Employee selectedItem;

        [ObservableProperty]
        private int currentPage = 1;

        [ObservableProperty]
        private int totalPages = 1;

        [ObservableProperty]
        private int pageSize = 250;

        [ObservableProperty]
        private string searchQuery = string.Empty;
        #endregion

        public EmployeeSearchVM(IEmployeeService employeeService, IEntityEventStore entityEventStore, IUIThreadHelper uiThreadHelper)
        {
            _employeeService = employeeService;
            _entityEventStore = entityEventStore;
            _uiThreadHelper = uiThreadHelper;

            // Any Employee change reloads the current page with the current query, whichever
            // employee changed.
            _employeeChangedRegistration = _entityEventStore.RegisterHandler<EntityChangedEvent<Employee, Guid>>(evt => LoadDataAsync());

            // Not awaited, so the constructor returns before any data arrives.
            _ = LoadDataAsync();
        }

        /// <summary>
        /// Removes the employee change handler, so a closed search stops reloading.
        /// </summary>
        public void Dispose() => _employeeChangedRegistration.Dispose();


        private async Task LoadDataAsync()
        {
            var paginatedResults = await _employeeService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery);
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                Items.Clear();
                // The page number comes back from the result, so a requested -1 or out-of-range
                // page is replaced by the one the service reports.
                CurrentPage = paginatedResults.CurrentPage;
                TotalPages = paginatedResults.TotalPages;
                foreach (var item in paginatedResults.Items)
                {
                    Items.Add(item);
                }
            });
        }

        [RelayCommand]
        public async Task Cancel()
        {
            RequestClose?.Invoke(false, null);
            await Task.CompletedTask;
        }

        [RelayCommand]
        public async Task Confirm()
        {
            // With no selection nothing is raised, and the search stays open.
            if (SelectedItem == null) return;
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
            // -1 is what goes to the service as the page number.
            CurrentPage = -1;
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task GoPrevious()
        {
            // Not bounded here; after loading, the result's page number replaces it.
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
            // page must be a boxed int; any other type makes this cast throw before loading.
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
            await Confirm();
        }

        [RelayCommand]
        public async Task Search()
        {
            // Keeps CurrentPage, so a new query loads at the same page number rather than page 1.
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task ClearSearch()
        {
            // CurrentPage is kept here too.
            SearchQuery = string.Empty;
            await LoadDataAsync();
        }
    }
}
