/*
 * Drives a paged, searchable grid of employees with add, edit and delete actions. Every
 * navigation, search or change command adjusts CurrentPage or SearchQuery and then calls
 * LoadDataAsync. LoadDataAsync asks the employee service for one page and replaces Items and the
 * page counters on the UI thread. A handler registered in the constructor reloads the grid
 * whenever an EntitiesChangedEvent for employees arrives, and the constructor also starts the
 * first load.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.ImportExport.Services;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf;
using Shared.Wpf.Common;

namespace Backoffice.UI.ViewModels;

public partial class EmployeeIndexVM : BaseEntityIndexVM<Employee>, IEntityIndexVM<Employee>
{
    private readonly IEmployeeService _employeeService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    [ObservableProperty] private ListSortDirection gridSortDirection;

    /// <summary>
    /// Each change raises CanExecuteChanged for EditCommand and DeleteCommand, so their CanEdit and
    /// CanDelete checks are re-run and the buttons turn on only while a row is selected.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private Employee selectedItem;

    public EmployeeIndexVM(IEntityEventStore entityEventStore,
        ExportService exportService,
        ImportService importService,
        IEmployeeService employeeService,
        IMessageDialogService messageDialogService,
        IUIThreadHelper uiThreadHelper)
    {
        _employeeService = employeeService;
        _entityEventStore = entityEventStore;
        _messageDialogService = messageDialogService;
        _uiThreadHelper = uiThreadHelper;


        // The Utilizador Associado column binds the nested path User.Name, so it shows a value
        // only when each Employee comes back with its User set.
        ColumnDefinitions = new ObservableCollection<DataGridColumnModel>
        {
            new TextDataGridColumnModel { Header = "Código", Width = "75", Binding = nameof(Employee.Code) },
            new TextDataGridColumnModel { Header = "Nome", Width = "*", Binding = nameof(Employee.Name) },
            new TextDataGridColumnModel
                { Header = "Email Trabalho", Width = "175", Binding = nameof(Employee.WorkEmail) },
            new TextDataGridColumnModel
                { Header = "Utilizador Associado", Width = "175", Binding = $"{nameof(Employee.User)}.Name" },
            new BoolSymbolDataGridColumnModel
            {
                Header = "Ativo", Width = "50", Binding = nameof(Employee.IsActive),
                HorizontalAlignment = ColumnHorizontalAlignment.Center
            }
        };

        // The add, edit and detail windows do not reload the grid themselves. Saved changes reach
        // the grid only through this handler.
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<Employee, Guid>>(_ => LoadDataAsync());
        LoadDataAsync();
    }


    public ObservableCollection<Employee> Items { get; } = new();
    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    [ObservableProperty] private string gridSortMemberPath = nameof(Employee.Name);

    [ObservableProperty] private int currentPage = 1;

    [ObservableProperty] private int totalPages = 1;

    /// <summary>
    /// With the default of 250 rows, page 3 asks the service for rows 501 to 750 of the filtered
    /// list.
    /// </summary>
    [ObservableProperty] private int pageSize = 250;

    [ObservableProperty] private string searchQuery = string.Empty;

    private async Task LoadDataAsync()
    {
        // The list passed last holds the single string "User", from nameof, which matches the
        // User.Name column binding.
        var paginatedResults = await _employeeService.GetPaginatedAsync(
            CurrentPage,
            PageSize,
            SearchQuery,
            [nameof(User)]
        );

        // Items and the page properties are bound to the view. They are changed inside
        // RunOnUIThread because this method also runs from the event handler and from the
        // constructor without being awaited.
        _uiThreadHelper.RunOnUIThread(() =>
        {
            Items.Clear();
            // The page number is overwritten with the page the service reports. The page actually
            // shown wins over what was requested, such as -1 from GoLast.
            CurrentPage = paginatedResults.CurrentPage;
            TotalPages = paginatedResults.TotalPages;

            foreach (var item in paginatedResults.Items)
            {
                Items.Add(item);
            }
        });
    }

    [RelayCommand]
    protected async Task Sort((string, ListSortDirection) parameter)
    {
        await LoadDataAsync();
    }

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        // A null id opens the detail window for a new employee, while Edit passes the selected Id.
        var window = new EmployeeDetailWindow(null)
        {
            Owner = Window
        };

        // ShowDialog blocks until the window closes. There is no reload here, so a new row appears
        // only through the entity-event handler.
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
        // The command's CanExecute blocks this already, but a direct call such as GridDoubleClick
        // with nothing selected would otherwise dereference null.
        if (SelectedItem == null)
        {
            return;
        }

        var window = new EmployeeDetailWindow(SelectedItem.Id)
        {
            Owner = Window
        };

        window.ShowDialog();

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

        var result = _messageDialogService.Show(
            "Tem a certeza que quer apagar este funcionário?",
            "Confirmação",
            MessageDialogButton.YesNo,
            MessageDialogIcon.Warning);

        // Any answer other than Yes, including closing the dialog, leaves the employee untouched.
        if (result != MessageDialogResult.Yes)
        {
            return;
        }

        await _employeeService.DeleteAsync(SelectedItem);
        // The grid reloads at once after the delete, on top of any reload the entity event may
        // trigger.
        await LoadDataAsync();
    }

    protected bool CanDelete()
    {
        return SelectedItem != null;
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
        // -1 is sent as the requested page. The value shown afterwards is whatever page number the
        // service returns.
        CurrentPage = -1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoPrevious()
    {
        // No range check is made here. LoadDataAsync replaces CurrentPage with the page the
        // service reports.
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
        // The command parameter must be a boxed int. Any other type, such as a string from XAML,
        // throws InvalidCastException.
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
        // A double-click behaves exactly like the Edit command, including its silent return when
        // no row is selected.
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
        // The query is cleared before loading, so the reload returns the unfiltered list starting
        // from the current page.
        SearchQuery = string.Empty;
        await LoadDataAsync();
    }
}
