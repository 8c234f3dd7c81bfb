/*
 * Backs a paged, searchable grid of series. It defines the grid's columns and keeps one page of
 * results in Items. Every reload goes through LoadDataAsync, which fetches a page from the series
 * service on the UI thread and takes the current and total page numbers from the response. Add and
 * Edit open a modal detail window, and Delete asks for confirmation before deleting and reloading.
 * A handler for series change events also reloads the page.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;

namespace Backoffice.UI.ViewModels;

public partial class SeriesIndexVM : BaseEntityIndexVM<Series>, IEntityIndexVM<Series>
{
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly ISeriesService _seriesService;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Each change re-evaluates Edit and Delete, so those commands are enabled only while a row is
    /// selected.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private Series? selectedItem;

    public ObservableCollection<Series> Items { get; } = new();

    public SeriesIndexVM(
        IEntityEventStore entityEventStore,
        IMessageDialogService messageDialogService,
        ISeriesService seriesService,
        IUIThreadHelper uiThreadHelper)
    {
        _entityEventStore = entityEventStore;
        _messageDialogService = messageDialogService;
        _seriesService = seriesService;
        _uiThreadHelper = uiThreadHelper;

        ColumnDefinitions = new ObservableCollection<DataGridColumnModel>
        {
            new TextDataGridColumnModel { Header = "Código", Width = "100", Binding = nameof(Series.Code) },
            new TextDataGridColumnModel { Header = "Nome", Width = "*", Binding = nameof(Series.Name) },
            new BoolSymbolDataGridColumnModel
            {
                Header = "Ativo", Width = "50", Binding = nameof(Series.IsActive),
                HorizontalAlignment = ColumnHorizontalAlignment.Center
            }
        };

        // The event content is ignored: any series change reloads the current page with the
        // current search, and the reload is not awaited.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Series, Guid>>(_ =>
        {
            LoadDataAsync();
        });

        // The first load is started without being awaited, so Items can still be empty when the
        // constructor returns.
        LoadDataAsync();
    }


    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    [ObservableProperty]
    public partial int CurrentPage { get; set; } = 1;

    [ObservableProperty]
    public partial int TotalPages { get; set; } = 1;

    [ObservableProperty]
    public partial int PageSize { get; set; } = 250;

    [ObservableProperty]
    public partial string SearchQuery { get; set; } = string.Empty;

    private async Task LoadDataAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // The request uses the current page, size and query. CurrentPage and TotalPages are
            // then overwritten from the response, so the page number kept is the one the service
            // reports.
            var response = await _seriesService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery);
            // Clearing after the await keeps the old rows visible until the new page arrives.
            Items.Clear();
            CurrentPage = response.CurrentPage;
            TotalPages = response.TotalPages;
            foreach (var item in response.Items) Items.Add(item);
        });
    }


    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        var editWindow = new SeriesDetailWindow();
        editWindow.Owner = Window;
        editWindow.ShowDialog();
        // ShowDialog blocks until the window closes; this await only satisfies the async
        // signature.
        await Task.CompletedTask;
    }

    protected bool CanAdd()
    {
        return true;
    }


    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        // Repeats the CanEdit check because GridDoubleClick calls Edit directly, bypassing
        // CanExecute.
        if (SelectedItem == null) return;
        var editWindow = new SeriesDetailWindow(SelectedItem.Id);
        editWindow.Owner = Window;
        editWindow.ShowDialog();
        await Task.CompletedTask;
    }

    protected bool CanEdit()
    {
        return SelectedItem != null;
    }


    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        if (SelectedItem == null) return;

        // Any result other than Yes cancels the delete.
        if (_messageDialogService.Show("Tem a certeza que quer apagar esta serie?", "Confirmação",
                MessageDialogButton.YesNo, MessageDialogIcon.Question) != MessageDialogResult.Yes) return;

        await _seriesService.DeleteAsync(SelectedItem);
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
        // -1 is sent to the service as the page number, and CurrentPage is then replaced by the
        // page the response reports.
        CurrentPage = -1;
        await LoadDataAsync();
    }


    [RelayCommand]
    public async Task GoPrevious()
    {
        // There is no bounds check here: from page 1 this requests page 0.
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
        // The parameter must be a boxed int, or the cast throws InvalidCastException.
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
        // CurrentPage is left unchanged, so a new query is requested from the current page number,
        // such as page 3.
        await LoadDataAsync();
    }


    [RelayCommand]
    public async Task ClearSearch()
    {
        SearchQuery = string.Empty;
        await LoadDataAsync();
    }
}
