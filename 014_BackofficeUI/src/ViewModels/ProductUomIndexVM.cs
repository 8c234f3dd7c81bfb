/*
 * Shows a paged, searchable list of units of measure and lets the user add, edit and delete them.
 * Paging, search and refresh commands adjust CurrentPage or SearchQuery and then call
 * LoadDataAsync, which goes through RefreshUoms. RefreshUoms asks the unit service for one page
 * and replaces Items. It then overwrites CurrentPage and TotalPages with the values the service
 * returns. The same reload also runs when the entity event store reports changed units, and once
 * from the constructor.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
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
using Shared.Wpf.Common;

namespace Backoffice.UI.ViewModels;

public partial class ProductUomIndexVM : BaseEntityIndexVM<Shared.Common.Entities.UOM>
{
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;
    private readonly IUOMService _uomService;


    /// <summary>
    /// A change of selection re-evaluates CanEdit and CanDelete, so the Edit and Delete buttons
    /// enable or disable with it.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private UOM? selectedItem;

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        // Passing null opens the detail window for a new unit. ShowDialog blocks until the window
        // closes, and this method does not reload the list itself.
        var win = new ProductUomDetailWindow(null, false) { Owner = Window };
        win.ShowDialog();
        await Task.CompletedTask;
    }
    
    protected bool CanAdd()
    {
        return true;
    }



    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        var win = new ProductUomDetailWindow(SelectedItem!, false) { Owner = Window };
        win.ShowDialog();
        await Task.CompletedTask;
    }
    
    protected bool CanEdit()
    {
        return SelectedItem != null;
    }




    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        if (SelectedItem == null)
        {
            return;
        }

        // Reference units are never deleted. This repeats the CanDelete rule at run time.
        if (SelectedItem.IsReferenceUnit)
        {
            return;
        }
        
        // Only an explicit Yes continues. No and Cancel both leave the unit untouched.
        if (_messageDialogService.Show("Tem a certeza que quer apagar esta unidade?", "Confirmação", MessageDialogButton.YesNoCancel, MessageDialogIcon.Question) != MessageDialogResult.Yes)
        {
            return;
        }

        
        await _uomService.DeleteAsync(SelectedItem);
    }
    
    protected bool CanDelete()
    {
        return SelectedItem != null && !SelectedItem.IsReferenceUnit;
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
        // The page number -1 is sent to the service as is. RefreshUoms then replaces CurrentPage
        // with the page the service reports.
        CurrentPage = -1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoPrevious()
    {
        // There is no bounds check here. Page 0 or a page past TotalPages is passed to the
        // service, and its returned CurrentPage is kept.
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
        // The command parameter must be a boxed int. Any other type throws InvalidCastException.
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
        // Clearing the text reloads the list unfiltered but keeps the current page number.
        SearchQuery = string.Empty;
        await LoadDataAsync();
    }

    public ObservableCollection<UOM> Items { get; } = [];
    
    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }




    // =========================
    // Paging state
    // =========================

    [ObservableProperty]
    private int currentPage;

    [ObservableProperty]
    private int totalPages;

    [ObservableProperty]
    private int pageSize;

    [ObservableProperty]
    private string searchQuery;

    // =========================
    // Constructor
    // =========================
    public ProductUomIndexVM(
        IEntityEventStore entityEventStore,
        IMessageDialogService messageDialogService,
        IUIThreadHelper uiThreadHelper,
        IUOMService uomService)
    {
        _entityEventStore = entityEventStore;
        _messageDialogService = messageDialogService;
        _uiThreadHelper = uiThreadHelper;
        _uomService = uomService;

        // Assigning the backing fields directly raises no change notifications during
        // construction. The list starts at page 1 of 1, with 250 rows per page.
        currentPage = 1;
        totalPages = 1;
        pageSize = 250;

        searchQuery = string.Empty;
        
        // The base-unit column binds the nested path BaseUom.Name, which is why RefreshUoms asks
        // the service to include BaseUom.
        ColumnDefinitions = [
            new TextDataGridColumnModel { Header = "Nome", Width = "*", Binding = nameof(Shared.Common.Entities.UOM.Name) },
            new TextDataGridColumnModel {Header = "Abreviatura", Width = "80", Binding = nameof(Shared.Common.Entities.UOM.Abbreviation) },
            new TextDataGridColumnModel{ Header = "Unidade Base", Width = "120", Binding = nameof(Shared.Common.Entities.UOM.BaseUom) + "." + nameof(Shared.Common.Entities.UOM.Name) },
            new BoolSymbolDataGridColumnModel{ Header = "Ativo", Width = "50", Binding = nameof(Shared.Common.Entities.UOM.IsActive), HorizontalAlignment = ColumnHorizontalAlignment.Center }
        ];
        
        // Any changed-units event triggers a reload of the current page. The handler does not
        // await the returned task.
        entityEventStore.RegisterHandler<EntitiesChangedEvent<UOM, Guid>>(evt =>
        {
            RefreshUoms();
        });

        // The first load starts without being awaited, so the constructor returns before any rows
        // arrive.
        _ = LoadDataAsync();
    }

    private async Task LoadDataAsync()
    {
        // With a single task, WhenAll behaves the same as awaiting RefreshUoms directly.
        await Task.WhenAll(RefreshUoms());
    }

    // =========================
    // Unit loading
    // =========================
    private async Task RefreshUoms()
    {
        // The fetch and the changes to Items run through the UI thread helper because Items is an
        // ObservableCollection bound to the grid.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var include = new[]
            {
                nameof(UOM.BaseUom),
                nameof(UOM.Category)
            };
            
            // Only units of type Current are listed.
            var filter = new UomFilter { UomType = UomType.Current };
            var result = await _uomService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, filter, include);

            // Items is emptied and refilled. For example, a request for page 5 of 3 shows whatever
            // page the service returns, and CurrentPage follows it.
            Items.Clear();
            CurrentPage = result.CurrentPage;
            TotalPages = result.TotalPages;
            foreach (var item in result.Items)
            {
                Items.Add(item);
            }
        });
    }
}
