/*
 * Shows PackSpec records in a paged, searchable grid, opens a modal detail window to add or edit
 * one, and deletes the selected record after a yes/no confirmation. Every paging command, search,
 * refresh and delete, and every PackSpec change event from the event store, goes through
 * LoadDataAsync. LoadDataAsync asks the service for the page given by CurrentPage, PageSize and
 * SearchQuery and rebuilds Items from the result. The page number the service returns overwrites
 * CurrentPage. SelectedItem decides whether Edit and Delete can run.
 */
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
    public partial class PackSpecIndexVM : BaseEntityIndexVM<PackSpec>, IEntityIndexVM<PackSpec>
    {
        #region Private Members

        private readonly IEntityEventStore _entityEventStore;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IPackSpecService _packSpecService;
        private readonly IUIThreadHelper _uiThreadHelper;
        /// <summary>
        /// Each change of SelectedItem makes the Edit and Delete commands re-query CanEdit and
        /// CanDelete, so the buttons enable and disable with the grid selection.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(EditCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        private PackSpec? selectedItem;

        #endregion Private Members

        #region Public Properties

        public ObservableCollection<PackSpec> Items { get; }

        public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

        #endregion Public Properties

        #region Constructors

        public PackSpecIndexVM(
            IEntityEventStore entityEventStore,
            IMessageDialogService messageDialogService,
            IPackSpecService packSpecService,
            IUIThreadHelper uiThreadHelper
        )
        {
            // The backing fields are set directly, so no property-changed notifications fire while
            // constructing; they must hold page 1, size 250 and an empty query before the first
            // load below reads them.
            Items = [];
            currentPage = 1;
            totalPages = 1;
            pageSize = 250;
            searchQuery = string.Empty;
            _entityEventStore = entityEventStore;
            _messageDialogService = messageDialogService;
            _packSpecService = packSpecService;
            _uiThreadHelper = uiThreadHelper;

            // Binding holds the PackSpec property name each column reads, taken with nameof so a
            // rename stays in step.
            ColumnDefinitions =
            [
                new TextDataGridColumnModel { Header = "Código", Width = "100", Binding = nameof(PackSpec.Code) },
                new TextDataGridColumnModel { Header = "Nome", Width = "*", Binding = nameof(PackSpec.Name) },
                new BoolSymbolDataGridColumnModel { Header = "Ativo", Width = "Auto", Binding = nameof(PackSpec.IsActive), HorizontalAlignment = ColumnHorizontalAlignment.Center }
            ];

            // Any change event for a PackSpec reloads the current page; the reload is started
            // without being awaited, and the value RegisterHandler returns is discarded.
            _ = _entityEventStore.RegisterHandler<EntityChangedEvent<PackSpec, Guid>>(evt => _ = LoadDataAsync());

            // The first load is started without awaiting, so the constructor returns before any
            // data arrives.
            _ = LoadDataAsync();
        }

        #endregion Constructors

        #region Pagination Properties & Commands

        [ObservableProperty]
        private int currentPage;

        [ObservableProperty]
        private int totalPages;

        [ObservableProperty]
        private int pageSize;

        [ObservableProperty]
        private string searchQuery;

        private async Task LoadDataAsync()
        {
            // The fetch and all updates to the bound collection and paging properties run through
            // the UI-thread helper.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var result = await _packSpecService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery);

                Items.Clear();

                // The service's page number replaces the requested one, so a request such as -1 or
                // 0 ends up showing the page the service reports.
                CurrentPage = result.CurrentPage;
                TotalPages = result.TotalPages;

                foreach (var item in result.Items)
                {
                    Items.Add(item);
                }
            });
        }

        #endregion Pagination Properties & Commands

        #region Data Grid Row Commands

        [RelayCommand(CanExecute = nameof(CanAdd))]
        public async Task Add()
        {
            // Passes null where Edit passes the selected Id; Add itself does not reload the list
            // after the dialog closes.
            var win = new PackSpecDetailWindow(null);
            win.Owner = Window;
            win.ShowDialog();
            // Only keeps the method async for the generated command; ShowDialog has already
            // blocked until the window closed.
            await Task.CompletedTask;
        }
        protected bool CanAdd() => true;

        [RelayCommand(CanExecute = nameof(CanEdit))]
        public async Task Edit()
        {
            // Checked here as well because GridDoubleClick calls Edit directly, without going
            // through CanEdit.
            if (SelectedItem == null) return;

            var win = new PackSpecDetailWindow(SelectedItem.Id);
            win.Owner = Window;
            win.ShowDialog();
            await Task.CompletedTask;
        }
        protected bool CanEdit() => SelectedItem != null;

        [RelayCommand(CanExecute = nameof(CanDelete))]
        public async Task Delete()
        {
            if (SelectedItem == null)
                return;

            var result = _messageDialogService.Show("Tem a certeza que quer apagar esta especificação?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);
            if (result != MessageDialogResult.Yes)
                return;

            await _packSpecService.DeleteAsync((PackSpec)SelectedItem);

            // Reloads so the deleted row disappears and paging totals are updated.
            await LoadDataAsync();
        }
        protected bool CanDelete() => SelectedItem != null;

        #endregion Data Grid Row Commands

        #region Pagination Commands

        [RelayCommand]
        public async Task GoFirst()
        {
            CurrentPage = 1;
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task GoLast()
        {
            // Sends -1 as the requested page; the real page number comes back through
            // LoadDataAsync.
            CurrentPage = -1;
            await LoadDataAsync();
        }


        [RelayCommand]
        public async Task GoPrevious()
        {
            // No bound is checked here: from page 1 this requests page 0.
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
            // The command parameter must be a boxed int, or this cast throws.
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
            // Only the query is reset; CurrentPage keeps its value for the reload.
            SearchQuery = string.Empty;
            await LoadDataAsync();
        }

        #endregion Pagination Commands
    }
}
