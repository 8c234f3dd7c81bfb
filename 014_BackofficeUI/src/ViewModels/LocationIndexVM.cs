/*
 * Shows the root, non-virtual locations, with their children and types, in a tree grid, and opens
 * add, edit and delete dialogs for them. The constructor registers a location-change handler and
 * starts the first load without waiting for it. Both paths end in RefreshLocations, which replaces
 * Items on the UI thread. Edit and Delete read the selected tree row and act only when its
 * DataItem is a Location. Their buttons re-evaluate whenever SelectedItem changes. Delete asks for
 * confirmation before calling the service, then reloads the whole list.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Backoffice.UI.Views;
using Shared.Wpf.Components;
using System.Collections.ObjectModel;
using System.Windows;


namespace Backoffice.UI.ViewModels
{
    public partial class LocationIndexVM : ObservableObject
    {
        private readonly ILocationService _locationService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IUIThreadHelper _uiThreadHelper;

        public Window? Window { get; set; }


        /// <summary>
        /// Selected tree grid row; Edit and Delete use its DataItem, which must be a Location for
        /// either of them to run.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(EditCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        private TreeGridElement? selectedItem;

        // Collections
        public ObservableCollection<Location> Items { get; } = new();

        // Pagination
        [ObservableProperty]
        private int currentPage = 1;

        [ObservableProperty]
        private int totalPages = 1;

        [ObservableProperty]
        private int pageSize = 250;

        // Search
        [ObservableProperty]
        private string searchQuery = string.Empty;


        public LocationIndexVM(ILocationService locationService, IEntityEventStore entityEventStore, IMessageDialogService messageDialogService, IUIThreadHelper uiThreadHelper)
        {
            _locationService = locationService;
            _entityEventStore = entityEventStore;
            _messageDialogService = messageDialogService;
            _uiThreadHelper = uiThreadHelper;

            // Any Location change event reloads the full list; the task returned by
            // RefreshLocations is not awaited.
            _entityEventStore.RegisterHandler<EntityChangedEvent<Location, Guid>>(evt => { RefreshLocations(); });

            // Not awaited, so the constructor returns before the first rows arrive.
            _ = LoadDataAsync();
        }

        private async Task LoadDataAsync()
        {
            await RefreshDataAsync();
        }

        public async Task RefreshDataAsync()
        {
            await Task.WhenAll(RefreshLocations());
        }
        public async Task RefreshLocations()
        {
            // Requests each root's children and the children's types, as well as the root's own
            // type.
            string[]? includes = [nameof(Location.Children), $"{nameof(Location.Children)}.{nameof(Location.Type)}", nameof(Location.Type)];

            var filter = new LocationFilter()
            {
                IsRoot = true,
                IsVirtual = false,
            };

            var locations = await _locationService.GetAllAsync(filter: filter, includes: includes);

            // Items is the collection the grid binds to, so it is cleared and refilled through the
            // UI thread helper rather than on whatever thread the query resumed on.
            _uiThreadHelper.RunOnUIThread(() =>
            {
                Items.Clear();
                foreach (var p in locations)
                {
                    Items.Add(p);
                }
            });
        }

        [RelayCommand(CanExecute = nameof(CanAdd))]
        public async Task Add()
        {
            var window = new LocationDetailWindow()
            {
                Owner = Window,
            };
            // ShowDialog blocks until the window closes; its result is ignored, and this method
            // does not reload the list itself.
            _ = window.ShowDialog();
            await Task.CompletedTask;
        }

        protected bool CanAdd() => true;


        [RelayCommand(CanExecute = nameof(CanEdit))]
        public async Task Edit()
        {
            if (SelectedItem == null)
                return;

            // A row carrying anything other than a Location is ignored.
            if (SelectedItem.DataItem is not Location proveedor)
                return;

            var window = new LocationDetailWindow(proveedor.Id)
            {
                Owner = Window,
            };
            _ = window.ShowDialog();
            await Task.CompletedTask;
        }

        protected bool CanEdit() => SelectedItem != null && SelectedItem.DataItem is Location;


        [RelayCommand(CanExecute = nameof(CanDelete))]
        public async Task Delete()
        {
            if (SelectedItem == null)
                return;

            if (SelectedItem.DataItem is not Location location)
                return;

            MessageDialogResult result = _messageDialogService.Show("Tem a certeza que quer apagar este Local?", "Confirmação", MessageDialogButton.YesNoCancel, MessageDialogIcon.Warning);

            // Only Yes continues; No and Cancel both leave the location untouched.
            if (result != MessageDialogResult.Yes)
                return;

            _ = await _locationService.DeleteAsync(location);
            // Reloads the full list after the delete completes.
            await LoadDataAsync();
        }

        protected bool CanDelete() => SelectedItem != null && SelectedItem.DataItem is Location;


        [RelayCommand]
        public async Task Refresh()
        {
            await RefreshDataAsync();
        }
        [RelayCommand]
        public async Task GridDoubleClick()
        {
            // Called directly rather than through EditCommand, so CanEdit is not checked; Edit's
            // own guards cover an empty or non-Location selection.
            await Edit();
            await Task.CompletedTask;
        }
    }
}
