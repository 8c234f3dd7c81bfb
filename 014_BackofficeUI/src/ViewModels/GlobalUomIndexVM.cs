/*
 * Shows the mass units of measure in a list grouped by category, with commands to add, edit,
 * delete, search and refresh. The constructor sets up grouping and sorting on the default
 * collection view before the first load, so every reload lands in an already grouped and sorted
 * view. All loads go through RefreshUoms, which reads SearchQuery and replaces Items on the UI
 * thread.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Data.Entities.Enums;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.GroupDescriptions;

namespace Backoffice.UI.ViewModels;

public partial class GlobalUomIndexVM : ObservableObject
{
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;
    private readonly IUOMService _uomService;
    public Window Window;

    public GlobalUomIndexVM(IEntityEventStore entityEventStore, IMessageDialogService messageDialogService,
        IUIThreadHelper uiThreadHelper, IUOMService uomService)
    {
        _entityEventStore = entityEventStore;
        _messageDialogService = messageDialogService;
        _uiThreadHelper = uiThreadHelper;
        _uomService = uomService;

        // Any change to UOM entities triggers a full reload; the returned task is not awaited, so
        // the handler returns before the list is replaced.
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<UOM, Guid>>(_ =>
        {
            RefreshUoms();
        });

        // Grouping and sorting live on the shared default view, so they survive the Clear and Add
        // calls in RefreshUoms; rows order by category name, then ascending Factor, then Name.
        ItemsView.GroupDescriptions.Add(new EntityByIdGroupDescription<UOM, UOMCategory>(u => u.Category));
        ItemsView.SortDescriptions.Add(new SortDescription(nameof(UOM.Category) + "." + nameof(UOMCategory.Name),
            ListSortDirection.Ascending));
        ItemsView.SortDescriptions.Add(new SortDescription(nameof(UOM.Factor), ListSortDirection.Ascending));
        ItemsView.SortDescriptions.Add(new SortDescription(nameof(UOM.Name), ListSortDirection.Ascending));

        // Started without awaiting, since a constructor cannot await.
        LoadDataAsync();
    }

    private ICollectionView ItemsView => CollectionViewSource.GetDefaultView(Items);

    public ObservableCollection<UOM> Items { get; } = new();

    [ObservableProperty] private string searchQuery = string.Empty;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private UOM? selectedItem;

    private async Task LoadDataAsync()
    {
        await Task.WhenAll(RefreshUoms());
    }

    private async Task RefreshUoms()
    {
        var includes = new[] { nameof(UOM.Category) };

        // Only Mass units are requested, and page 1 with size 9999 fetches every match in one
        // call; Category is included because grouping and sorting read it.
        var filter = new UomFilter { UomType = UomType.Mass };
        var paginatedItems = await _uomService.GetPaginatedAsync(1, 9999, SearchQuery, filter, includes);

        // Items is bound to the UI, so it is cleared and refilled on the UI thread once the query
        // completes.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            Items.Clear();
            foreach (var item in paginatedItems.Items)
            {
                Items.Add(item);
            }
        });
    }

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        // Window becomes the dialog's owner; Items is not reloaded here, so the list changes only
        // when RefreshUoms runs again.
        var window = new GlobalUomDetailWindow(null);
        window.Owner = Window;
        window.ShowDialog();

        await Task.CompletedTask;
    }

    protected bool CanAdd()
    {
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        if (SelectedItem is null) return;

        var window = new GlobalUomDetailWindow(SelectedItem);
        window.Owner = Window;
        window.ShowDialog();

        await Task.CompletedTask;
    }

    protected bool CanEdit()
    {
        return SelectedItem is not null;
    }


    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        if (SelectedItem is null) return;

        // Reference units are never deleted; this repeats CanDelete because the method can also be
        // called directly.
        if (SelectedItem.IsReferenceUnit) return;

        var response = _messageDialogService.Show("Tem a certeza que quer apagar esta unidade?", "Confirmação",
            MessageDialogButton.YesNo, MessageDialogIcon.Question);

        if (response != MessageDialogResult.Yes) return;

        await _uomService.DeleteAsync(SelectedItem);
    }

    protected bool CanDelete()
    {
        return SelectedItem is not null && !SelectedItem.IsReferenceUnit;
    }

    [RelayCommand]
    public async Task Refresh()
    {
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GridDoubleClick()
    {
        if (SelectedItem is null) return;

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
        // Cleared first because RefreshUoms reads SearchQuery.
        SearchQuery = string.Empty;
        await LoadDataAsync();
    }
}
