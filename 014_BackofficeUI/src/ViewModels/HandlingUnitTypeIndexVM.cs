/*
 * Lists handling unit types in a paged, searchable grid and opens detail windows to add or edit
 * them. The constructor defines the grid columns, reloads whenever an entity-changed event for
 * this type arrives, and starts the first load without waiting for it. Every reload goes through
 * LoadDataAsync, which sends CurrentPage, PageSize and SearchQuery to the service on the UI
 * thread. It then replaces Items and the paging state with the result. The navigation and search
 * commands change those properties and then reload.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.Messaging;
using Shared.Common.Entities;
using Shared.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Wpf.Common;
using Shared.Ui.Interfaces;
using Shared.Ui.Enums;


namespace Backoffice.UI.ViewModels;

public partial class HandlingUnitTypeIndexVM : BaseEntityIndexVM<HandlingUnitType>, IEntityIndexVM<HandlingUnitType>
{
    private readonly IHandlingUnitTypeService _handlingUnitTypeService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

 public ObservableCollection<HandlingUnitType> Items { get; } = new();

     /// <summary>
     /// Changing the selection re-evaluates CanEdit and CanDelete, so the edit and delete commands
     /// are enabled only while a row is selected.
     /// </summary>
     [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private HandlingUnitType selectedItem;

    public HandlingUnitTypeIndexVM(
        IHandlingUnitTypeService handlingUnitTypeService,
        IEntityEventStore entityEventStore,
        IMessageDialogService messageDialogService,
        IUIThreadHelper uiThreadHelper) 
    {
        _handlingUnitTypeService = handlingUnitTypeService;
        _entityEventStore = entityEventStore;
        _messageDialogService = messageDialogService;
        _uiThreadHelper = uiThreadHelper;

        ColumnDefinitions = new ObservableCollection<DataGridColumnModel>
        {
            new TextDataGridColumnModel { Header = "Código", Width = "100", Binding = "Code" },
            new TextDataGridColumnModel { Header = "Nome", Width = "*", Binding = "Name" },
            new BoolSymbolDataGridColumnModel { Header = "Ativo", Width = "Auto", Binding = "IsActive", HorizontalAlignment = ColumnHorizontalAlignment.Center },
        };

        // The returned task is discarded, so each change event reloads the current page without
        // being awaited.
        _entityEventStore.RegisterHandler<EntityChangedEvent<HandlingUnitType, Guid>>(evt => _ = LoadDataAsync());

        // The constructor does not wait for this load, so Items is empty until the first result
        // arrives.
        _ = LoadDataAsync();
    } 

    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    private async Task LoadDataAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // CurrentPage and TotalPages are then taken from the result, so the page the service
            // reports replaces whatever page was requested.
            var result = await _handlingUnitTypeService.GetPaginatedAsync(CurrentPage, PageSize , SearchQuery);

            // Update the observable collection
            Items.Clear();
            CurrentPage = result.CurrentPage;
            TotalPages = result.TotalPages;
            foreach (var item in result.Items)
            {
                Items.Add(item);
            }

        });
    }

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    { 
        var detailWindow = new HandlingUnitTypeDetailWindow() {
            Owner = Window
        };
        
        // ShowDialog blocks until the detail window closes.
        detailWindow.ShowDialog(); // Use ShowDialog for modal window  
        
        // This await only satisfies the async Task signature that the generated command wraps.
        await Task.CompletedTask;

    }

    protected bool CanAdd() 
    {
        // Always allow adding a new item.
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    { 
        if (SelectedItem == null) return;

        // The detail window receives the selected item's Id rather than the item itself.
        var detailWindow = new HandlingUnitTypeDetailWindow(SelectedItem.Id) {
            Owner = Window
        };
        
        detailWindow.ShowDialog(); // Use ShowDialog for modal window  
        await Task.CompletedTask;
    }

    protected bool CanEdit()
    {
        return SelectedItem != null;
    }

    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete() 
    {
        if(SelectedItem == null) return;
        var result = _messageDialogService.Show("Tem a certeza que quer apagar este Tipo de Unidade de Manuseamento?", "Confirmação", MessageDialogButton.OKCancel, MessageDialogIcon.Warning);
        // Any answer other than OK, including Cancel, leaves the item untouched.
        if (result != MessageDialogResult.OK) return;

        await _handlingUnitTypeService.DeleteAsync(SelectedItem);
    }

    protected bool CanDelete()
    {
        return SelectedItem != null;
    }

    [ObservableProperty]
    private int currentPage = 1;

    [ObservableProperty]
    private int totalPages = 1;

    [ObservableProperty]
    private int pageSize  = 250;

    [ObservableProperty]
    private string searchQuery = string.Empty;
    
    [RelayCommand]
    public async Task GoFirst()
    {
        CurrentPage = 1;
        await LoadDataAsync();
    }
    
    [RelayCommand]
    public async Task GoLast()
    {
        // The value -1 is sent to the service as the page number, and the page shown afterwards is
        // the CurrentPage the result reports.
        CurrentPage = -1;
        await LoadDataAsync();
    }
    
    [RelayCommand]
    public async Task GoPrevious()
    {
        // No bounds are checked here: from page 1 this requests page 0, and the result's
        // CurrentPage then replaces it.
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
        // This unboxing cast throws InvalidCastException unless the command parameter is a boxed
        // int.
        var number = (int)page;
        
        CurrentPage = number;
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
        // A double-click reuses Edit, so it does nothing when no row is selected.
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
        // The page number is kept, so the unfiltered list reloads at the current page.
        SearchQuery = string.Empty;
        await LoadDataAsync();
    }
}
