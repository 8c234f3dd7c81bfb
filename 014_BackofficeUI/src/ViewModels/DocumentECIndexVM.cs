/*
 * Shows documents of the document type whose code is "EC" in a paged grid, filtered by series and
 * by a search text. A full load runs in a fixed order: the EC type is found first because every
 * page query needs its Id, then the series options are rebuilt, then the current page is fetched.
 * The paging, search and refresh commands change CurrentPage or SearchQuery and rerun that whole
 * load. A series selection change refetches only the page. Entity events for series rebuild the
 * options, and entity events for documents refetch the page. Add and Edit open a modal detail
 * window.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Common.Filters;
using Shared.Events;
using Shared.Events.Interfaces;
using Backoffice.UI.Views;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;
using Shared.DI.Infrastructure;

namespace Backoffice.UI.ViewModels;

public partial class DocumentECIndexVM : BaseEntityIndexVM<Document>
{
	private readonly IDocumentService _documentService;
	private readonly IDocumentTypeService _documentTypeService;
	private readonly IEntityEventStore _entityEventStore;
	private readonly IMessageDialogService _messageDialogService;
	private readonly ISeriesService _seriesService;
	private readonly IUIThreadHelper _uiThreadHelper;

	/// <summary>
	/// Set by RefreshDocumentTypesAsync. RefreshDataAsync reads its Id with null-forgiving
	/// operators, so a page fetch that runs before this is set would fail.
	/// </summary>
	private DocumentType? _ecDocumentType;

	[ObservableProperty]
	private Guid? selectedSeriesId;

	/// <summary>
	/// Cleared and refilled on each page fetch rather than replaced, so bindings keep the same
	/// collection instance.
	/// </summary>
	public ObservableCollection<DocumentModel> Items { get; } = [];

	public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

	public DocumentECIndexVM(
		IDocumentService documentService,
		IDocumentTypeService documentTypeService,
		IEntityEventStore entityEventStore,
		IMessageDialogService messageDialogService,
		ISeriesService seriesService)
	{
		_documentService = ServiceLocator.GetRequiredService<IDocumentService>();
		_documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
		_entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
		_messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
		_seriesService = seriesService;
		_uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

		// Binding paths name properties of DocumentModel, including nested ones such as
		// DeliveryCustomerAddress.Name. The badge column takes its background colour from the
		// status.
		ColumnDefinitions =
		[
            new TextDataGridColumnModel { Header = "Documento", Width = "110", Binding = "Barcode" },
            new TextDataGridColumnModel { Header = "Data", Width = "100", Binding = "Date", StringFormat = "dd/MM/yyyy" },
            new TextDataGridColumnModel { Header = "Cliente", Width = "*", Binding = "CustomerName" },
            new TextDataGridColumnModel { Header = "Morada Entrega", Width = "*", Binding = "DeliveryCustomerAddress.Name" },
            new TextDataGridColumnModel { Header = "Data Entrega", Width = "100", Binding = "PromisedDeliveryDate", StringFormat = "dd/MM/yyyy" },
            new BadgeDataGridColumnModel { Header = "Estado", Width = "120", Binding = "DocumentStatus.Description", Background = "DocumentStatus.Color", Foreground = "White" }
        ];

		// A series change rebuilds only the dropdown options, and a document change refetches only
		// the current page.
		_entityEventStore.RegisterHandler<EntityChangedEvent<Series, Guid>>(evt => RefreshSeriesOptionsAsync());
		_entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt => RefreshDataAsync());

		// Started without awaiting; LoadDataAsync catches its own errors and shows them in a
		// dialog.
		_ = LoadDataAsync();
	}

	[ObservableProperty]
	private List<KeyValuePair<Guid?, string>> seriesOptions = [];

	[ObservableProperty] private int currentPage = 1;
	[ObservableProperty] private int totalPages = 1;
	[ObservableProperty] private int pageSize = 250;
	[ObservableProperty] private string searchQuery = string.Empty;

	private async Task LoadDataAsync()
	{
		try
		{
			await RefreshDocumentTypesAsync();
			await RefreshSeriesOptionsAsync();
			await RefreshDataAsync();
		}
		catch (Exception ex)
		{
			// A failure in any step skips the steps after it. For example, if no type has code
			// "EC", First throws, and neither series nor documents are loaded.
			_messageDialogService.ShowError($"Erro: {ex.Message}", "Erro");
		}
	}

	private async Task RefreshDocumentTypesAsync()
	{
		await _uiThreadHelper.RunOnUIThreadAsync(async () =>
		{
			var docTypes = await _documentTypeService.GetAllAsync(null);
			_ecDocumentType = docTypes.First(t => t.Code == "EC");
		});
	}

	private async Task RefreshSeriesOptionsAsync()
	{
		await _uiThreadHelper.RunOnUIThreadAsync(async () =>
		{
			var series = await _seriesService.GetAllAsync();
			// The null-keyed first entry lets the user pick no series. Selecting it sets
			// SelectedSeriesId to null, which is passed as is to the document query.
			var options = new List<KeyValuePair<Guid?, string>> { new(null, "Todas") };
			options.AddRange(series.Select(pt => new KeyValuePair<Guid?, string>(pt.Id, pt.Name)));
			SeriesOptions = options;
		});
	}

	private async Task RefreshDataAsync()
	{
		await _uiThreadHelper.RunOnUIThreadAsync(async () =>
		{
			// Related entities loaded with each document. DeliveryCustomerAddress and
			// DocumentStatus feed grid columns.
			var includes = new[] {
				"DeliveryCustomerAddress", "DocumentStatus",
                "DestinationLocation", "OriginLocation"
			};

			var paginatedResult = await _documentService.GetPaginatedOfTypeAndSeriesAsync(
				_ecDocumentType!.Id!.Value,
				SelectedSeriesId,
				CurrentPage,
				PageSize,
				SearchQuery,
				includes
			);

			Items.Clear();
			// The page number from the result replaces the requested one. For example, GoNext from
			// page 3 requests 4, and whatever page the result reports becomes CurrentPage.
			CurrentPage = paginatedResult.CurrentPage;
			TotalPages = paginatedResult.TotalPages;

			foreach (var x in paginatedResult.Items)
			{
				var item = new DocumentModel(x);
				Items.Add(item);
			}
		});
	}

	partial void OnSelectedSeriesIdChanged(Guid? oldValue, Guid? newValue)
	{
		// Not awaited, and it fetches only the page, without reloading types or series.
		_ = RefreshDataAsync();
	}

	/// <summary>
	/// Each change re-evaluates CanEdit and CanDelete, so the Edit and Delete buttons follow the
	/// selection.
	/// </summary>
	[ObservableProperty]
	[NotifyCanExecuteChangedFor(nameof(EditCommand))]
	[NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
	private DocumentModel? selectedItem;

	[RelayCommand(CanExecute = nameof(CanAdd))]
	public async Task Add()
	{
		var window = new Backoffice.UI.Views.DocumentECDetailWindow(null)
		{
			Owner = Window
		};
		// Blocks until the window closes. The list is not reloaded here.
		window.ShowDialog();
		await Task.CompletedTask;
	}

	protected bool CanAdd() => true;

	[RelayCommand(CanExecute = nameof(CanEdit))]
	public async Task Edit()
	{
		if (SelectedItem is null) return;
		var window = new Backoffice.UI.Views.DocumentECDetailWindow(SelectedItem.Id)
		{
			Owner = Window
		};
		window.ShowDialog();
		await Task.CompletedTask;
	}

	protected bool CanEdit() => SelectedItem is not null;

	[RelayCommand(CanExecute = nameof(CanDelete))]
	public async Task Delete()
	{
		await Task.CompletedTask;
	}

	protected bool CanDelete() => false;

	[RelayCommand]
	public async Task GoFirst()
	{
		CurrentPage = 1;
		await LoadDataAsync();
	}

	[RelayCommand]
	public async Task GoLast()
	{
		// -1 is passed unchanged to the service. The page the result reports then replaces it.
		CurrentPage = -1;
		await LoadDataAsync();
	}

	[RelayCommand]
	public async Task GoPrevious()
	{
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
		// The command parameter must be a boxed int, or the cast throws.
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
		// Cleared before the reload so the query runs with empty search text.
		SearchQuery = string.Empty;
		await LoadDataAsync();
	}
}
