/*
 * View model for a supplier picker dialog: it loads all product types, then fetches one page of
 * suppliers from the supplier service and fills Items with it. Each fetch combines the search
 * text, a copy of the optional caller filter and the requested includes. Fetches happen after
 * initialization, on paging and search commands, when the search text or the product-type toggle
 * changes, and when a supplier-changed event arrives. The dialog is closed through RequestClose,
 * which gets a confirmation flag and the chosen supplier.
 */
using System.Collections.ObjectModel;
using System.Windows;

using CloneExtensions;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

using Shared.Client.ViewModels;

using Shared.Common.Entities;
using Shared.Common.Filters;

namespace Backoffice.UI.ViewModels;

public partial class SupplierSearchVM : ViewModelBase
{
	/// <summary>
	/// Cancel passes (false, null) and Confirm passes (true, selection); with no handler attached,
	/// neither command closes anything.
	/// </summary>
	public Action<bool, Supplier?>? RequestClose;

	public Window? Window { get; set; }

	private readonly ISupplierService _supplierService;
	private readonly IEntityEventStore _entityEventStore;
	private readonly IProductTypeService _productTypeService;
	private List<ProductType> _productTypes { get; set; } = new();
	private readonly string[] _includes = [];
	private readonly SupplierFilter? _filter;
	/// <summary>
	/// Each fetch increments this counter and applies its reply only if the counter has not moved
	/// since.
	/// </summary>
	private int _refreshVersion;

	public ObservableCollection<Supplier> Items { get; } = new();

	[ObservableProperty]
	public partial int CurrentPage { get; set; } = 1;

	[ObservableProperty]
	public partial int TotalPages { get; set; } = 1;

	[ObservableProperty]
	public partial int PageSize { get; set; } = 250;

	[ObservableProperty]
	public partial string SearchQuery { get; set; } = string.Empty;

	[ObservableProperty]
	public partial Supplier? SelectedItem { get; set; }

	[ObservableProperty]
	public partial bool ShowHasProductTypesFilter { get; set; } = false;

	[ObservableProperty]
	public partial bool HasProductTypes { get; set; } = false;

	public SupplierSearchVM(SupplierFilter? filter = null, string[]? includes = null, bool showHasProductTypesFilter = false)
	{
		_supplierService = ServiceLocator.GetRequiredService<ISupplierService>();
		_entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
		_productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();

		_filter = filter;
		_includes = includes ?? [];

		ShowHasProductTypesFilter = showHasProductTypesFilter;
		// The product-type restriction starts on exactly when its toggle is shown.
		HasProductTypes = ShowHasProductTypesFilter;

		RegisterDisposable(_entityEventStore.RegisterHandler<EntityChangedEvent<Supplier, Guid>>(evt =>
		{
			// Events that arrive before the first load are dropped, since InitializeAsync loads
			// the items anyway.
			if (!IsInitialized)
			{
				return;
			}

			// The refresh is queued on the application dispatcher so that Items is changed on that
			// thread.
			Application.Current.Dispatcher.BeginInvoke(async () =>
			{
				await RefreshItemsAsync();
			});
		}));

		// This call is not awaited, so the constructor returns before any data is loaded.
		EnsureInitializedAsync();
	}

	protected override async Task InitializeAsync()
	{
		// Product types must be loaded first, because RefreshItemsAsync reads _productTypes when
		// HasProductTypes is set.
		await RefreshDataAsync();
		await RefreshItemsAsync();
	}

	private async Task RefreshDataAsync()
	{
		var refreshProductTypesTask = RefreshProductTypes();

		await Task.WhenAll(refreshProductTypesTask);
	}

	private async Task RefreshProductTypes()
	{
		_productTypes = await _productTypeService.GetAllAsync();
	}

	private async Task RefreshItemsAsync()
	{
		var requestVersion = Interlocked.Increment(ref _refreshVersion);
		// A clone is changed instead of _filter, so setting ProductTypeIds never alters the
		// caller's filter.
		var currentFilter = _filter?.GetClone() ?? new();
		// With the toggle on, the ids of all loaded types are sent, for example types A and B give
		// [A, B]; with it off, null is sent.
		currentFilter.ProductTypeIds = HasProductTypes ? _productTypes.Select(x => x.Id!.Value).ToList() : null;

		// Country is always included, and Union removes duplicates, so a caller passing "Country"
		// again still sends it only once.
		var finalIncludes = new[] { nameof(Supplier.Country) }.Union(_includes).ToArray();
		var result = await _supplierService.GetPaginatedAsync(
			CurrentPage,
			PageSize,
			SearchQuery,
			currentFilter,
			finalIncludes
		);

		// Only the latest request may replace the rows, so an older reply that arrives late
		// cannot overwrite the results of a newer search.
		if (requestVersion != _refreshVersion)
		{
			return;
		}

		Items.Clear();
		// The page is taken from the reply, so the values requested by GoLast, GoPrevious or
		// GoPage are replaced by the page the service reports.
		CurrentPage = result.CurrentPage;
		TotalPages = result.TotalPages;

		foreach (var item in result.Items)
		{
			Items.Add(item);
		}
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
		// Without a selection the dialog stays open.
		if (SelectedItem is null)
		{
			return;
		}

		RequestClose?.Invoke(true, SelectedItem);
		await Task.CompletedTask;
	}

	[RelayCommand]
	public async Task GoFirst()
	{
		CurrentPage = 1;
		await RefreshItemsAsync();
	}

	[RelayCommand]
	public async Task GoLast()
	{
		// -1 is passed to the service as the page number.
		CurrentPage = -1;
		await RefreshItemsAsync();
	}

	[RelayCommand]
	public async Task GoPrevious()
	{
		CurrentPage--;
		await RefreshItemsAsync();
	}

	[RelayCommand]
	public async Task GoNext()
	{
		CurrentPage++;
		await RefreshItemsAsync();
	}

	[RelayCommand]
	public async Task GoPage(object page)
	{
		// The command parameter must be a boxed int, or this cast throws.
		CurrentPage = (int)page;
		await RefreshItemsAsync();
	}

	[RelayCommand]
	public async Task Refresh()
	{
		await RefreshItemsAsync();
	}

	[RelayCommand]
	public async Task GridDoubleClick()
	{
		await Confirm();
	}

	[RelayCommand]
	public async Task Search()
	{
		await RefreshItemsAsync();
	}

	[RelayCommand]
	public async Task ClearSearch()
	{
		// If the text was not already empty, this assignment also starts a refresh through
		// OnSearchQueryChanged; the version counter keeps only the later reply.
		SearchQuery = string.Empty;
		await RefreshItemsAsync();
	}

	async partial void OnSearchQueryChanged(string oldValue, string newValue)
	{
		if (newValue == oldValue)
		{
			return;
		}

		// An exception escaping this async void handler would end the application.
		try
		{
			await RefreshItemsAsync();
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
		}
	}

	async partial void OnHasProductTypesChanged(bool oldValue, bool newValue)
	{
		// This guard also covers the assignment in the constructor, which happens before
		// initialization.
		if (!IsInitialized)
		{
			return;
		}

		await RefreshItemsAsync();
	}
}
