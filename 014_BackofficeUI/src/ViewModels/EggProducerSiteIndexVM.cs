/*
 * Shows a paged, searchable list of egg producer sites in a data grid and lets the user add, edit
 * and delete them. Every load goes through LoadDataAsync, which asks the service for one page with
 * the current page size and search text, then replaces Items and the paging state on the UI
 * thread. The navigation, refresh, search and delete commands all end in that method. An
 * entity-change event registered in the constructor also triggers it. Changes to SelectedItem,
 * CurrentPage and TotalPages re-evaluate which commands are enabled.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;

namespace Backoffice.UI.ViewModels;

public partial class EggProducerSiteIndexVM : BaseEntityIndexVM<EggProducerSite>, IEntityIndexVM<EggProducerSite>
{
    private readonly IEggProducerSiteService _eggProducerSiteService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly ILogger<EggProducerSiteIndexVM> _logger;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Each change re-runs CanEdit and CanDelete, so those buttons enable only while a row is
    /// selected.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private EggProducerSite? selectedItem;

    public EggProducerSiteIndexVM(
        IEntityEventStore entityEventStore,
        ILogger<EggProducerSiteIndexVM> logger,
        IEggProducerSiteService eggProducerSiteService,
        IMessageDialogService messageDialogService,
        IUIThreadHelper uiThreadHelper)
    {
        _eggProducerSiteService = eggProducerSiteService;
        _entityEventStore = entityEventStore;
        _logger = logger;
        _messageDialogService = messageDialogService;
        _uiThreadHelper = uiThreadHelper;

        // Besides Code, the bindings read the related objects' Name through property paths, and
        // LocationsStr is bound directly.
        ColumnDefinitions = new ObservableCollection<DataGridColumnModel>
        {
            new TextDataGridColumnModel { Header = "Código", Width = "90", Binding = nameof(EggProducerSite.Code), IsSortable = true },
            new TextDataGridColumnModel { Header = "Modo Produção", Width = "130", Binding = "EggProductionSystem.Name" },
            new TextDataGridColumnModel { Header = "Tipo", Width = "55", Binding = "EggProducerType.Name" },
            new TextDataGridColumnModel { Header = "Fornecedor", Width = "*", Binding = "Supplier.Name" },
            new TextDataGridColumnModel { Header = "Locais", Width = "*", Binding = nameof(EggProducerSite.LocationsStr) },
            new BoolSymbolDataGridColumnModel{ Header = "Ativo", Width = "40", Binding = nameof(EggProducerSite.IsActive), HorizontalAlignment = ColumnHorizontalAlignment.Center }
        };

        // Any EggProducerSite change event reloads the current page without awaiting. Errors are
        // handled inside LoadDataAsync, so the discarded task does not surface them.
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<EggProducerSite, Guid>>(evt => { _ = LoadDataAsync(); });
        // The first load starts here without being awaited, because a constructor cannot await.
        _ = LoadDataAsync();
    }

    public ObservableCollection<EggProducerSite> Items { get; } = new();

    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    /// <summary>
    /// Setting this or TotalPages re-evaluates all four navigation commands. For example, on page 3
    /// of 3 GoNext and GoLast become disabled.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(GoFirstCommand))]
    [NotifyCanExecuteChangedFor(nameof(GoPreviousCommand))]
    [NotifyCanExecuteChangedFor(nameof(GoNextCommand))]
    [NotifyCanExecuteChangedFor(nameof(GoLastCommand))]
    private int currentPage = 1;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(GoFirstCommand))]
    [NotifyCanExecuteChangedFor(nameof(GoPreviousCommand))]
    [NotifyCanExecuteChangedFor(nameof(GoNextCommand))]
    [NotifyCanExecuteChangedFor(nameof(GoLastCommand))]
    private int totalPages = 1;

    /// <summary>
    /// The number of rows requested from the service on every load.
    /// </summary>
    [ObservableProperty]
    private int pageSize = 250;

    [ObservableProperty]
    private string searchQuery = string.Empty;

    /// <summary>
    /// With no page given, it reloads CurrentPage. The related EggProductionSystem, Supplier and
    /// Locations are requested together with each site. Failures are logged and shown in a dialog,
    /// and the list keeps its previous contents.
    /// </summary>
    private async Task LoadDataAsync(int? page = null)
    {
        try
        {
            var paginatedResults = await _eggProducerSiteService.GetPaginatedAsync(
                page ?? CurrentPage,
                PageSize,
                SearchQuery,
                (EggProducerSiteFilter?)null,
                new[] { nameof(EggProducerSite.EggProductionSystem), nameof(EggProducerSite.Supplier), nameof(EggProducerSite.Locations) });

            // Items and the paging properties feed bound controls, so they are changed on the UI
            // thread. The page numbers come from the result, not from the page that was requested.
            _uiThreadHelper.RunOnUIThread(() =>
            {
                Items.Clear();

                CurrentPage = paginatedResults.CurrentPage;
                TotalPages = paginatedResults.TotalPages;

                foreach (var item in paginatedResults.Items)
                    Items.Add(item);
            });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao carregar dados dos estabelecimentos de postura.");
            _messageDialogService.ShowError(ex.Message, "Erro ao carregar dados");
        }
    }

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        // The detail window opens modally over this view's window. With no id, it opens for a new
        // site.
        var wnd = new Views.EggProducerSiteDetailWindow { Owner = Window };
        wnd.ShowDialog();

        // Keeps the method async even though it has no other awaited work.
        await Task.CompletedTask;
    }
    protected bool CanAdd() => true;

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        if (SelectedItem is null)
            return;

        var wnd = new Views.EggProducerSiteDetailWindow(SelectedItem.Id) { Owner = Window };
        wnd.ShowDialog();

        await Task.CompletedTask;
    }
    protected bool CanEdit() => SelectedItem is not null;

    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        if (SelectedItem is null)
            return;

        // Any answer other than Yes leaves the site untouched.
        if (_messageDialogService.Show("Tem a certeza que quer apagar este estabelecimento de postura?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question) != MessageDialogResult.Yes)
            return;

        // After deleting, the list reloads so that it reflects the removal.
        await _eggProducerSiteService.DeleteAsync(SelectedItem);
        await LoadDataAsync();
    }
    protected bool CanDelete() => SelectedItem is not null;

    [RelayCommand(CanExecute = nameof(CanGoFirst))]
    public async Task GoFirst() => await LoadDataAsync(page: 1);

    protected bool CanGoFirst() => CurrentPage > 1;

    [RelayCommand(CanExecute = nameof(CanGoLast))]
    public async Task GoLast() => await LoadDataAsync(page: -1);

    protected bool CanGoLast() => CurrentPage < TotalPages;

    [RelayCommand(CanExecute = nameof(CanGoPrevious))]
    public async Task GoPrevious() => await LoadDataAsync(page: Math.Max(1, CurrentPage - 1));

    protected bool CanGoPrevious() => CurrentPage > 1;

    [RelayCommand(CanExecute = nameof(CanGoNext))]
    protected async Task GoNext() => await LoadDataAsync(page: CurrentPage + 1);

    protected bool CanGoNext() => CurrentPage < TotalPages;

    [RelayCommand]
    public async Task GoPage(object page) => await LoadDataAsync(page: (int)page);

    [RelayCommand]
    public async Task Refresh() => await LoadDataAsync();

    [RelayCommand]
    public async Task GridDoubleClick() => await Edit();

    [RelayCommand]
    public async Task Search() => await LoadDataAsync();

    [RelayCommand]
    public async Task ClearSearch()
    {
        // Clearing the text before reloading makes the service return unfiltered results.
        SearchQuery = string.Empty;
        await LoadDataAsync();
    }
}
