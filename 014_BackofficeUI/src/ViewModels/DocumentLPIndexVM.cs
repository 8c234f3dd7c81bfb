/*
 * Shows one document type's documents in a paged, searchable grid and opens a detail window to add
 * or edit them. The constructor sets paging defaults, builds the column models and subscribes to
 * change events for documents and production runs. It then starts the first load. LoadDataAsync
 * finds the document type whose Code is "LP" and caches it, then RefreshDataAsync fetches one page
 * and refills Items on the UI thread. The paging and search commands change CurrentPage or
 * SearchQuery and then reload through LoadDataAsync.
 */
using Backoffice.UI.Views;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;

using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
	public partial class DocumentLPIndexVM : BaseEntityIndexVM<Document>
	{
		private readonly IDocumentService _documentService;
		private readonly IDocumentTypeService _documentTypeService;
		private readonly IEntityEventStore _entityEventStore;
		private readonly IUIThreadHelper _uiThreadHelper;
		/// <summary>
		/// Set by LoadDataAsync; RefreshDataAsync reads its Id, so a refresh relies on a load
		/// having run first.
		/// </summary>
		private DocumentType _documentType;

		[ObservableProperty]
		public partial Document? SelectedItem { get; set; }

		public ObservableCollection<Document> Items { get; } = [];

		public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

		/// <summary>
		/// The returned task is not awaited, so this handler returns before the grid is reloaded.
		/// </summary>
		private void OnDocumentChanged(EntityChangedEvent<Document, Guid> evt)
		{
			RefreshDataAsync();
		}

		public DocumentLPIndexVM(
			IDocumentService documentService,
			IDocumentTypeService documentTypeService,
			IEntityEventStore entityEventStore,
			IUIThreadHelper uiThreadHelper)
		{
			// The grid starts at page 1 of 1, with 250 rows per page and no search text, until the
			// first refresh stores the page values the service returns.
			CurrentPage = 1;
			TotalPages = 1;
			PageSize = 250;
			SearchQuery = string.Empty;

			_documentService = documentService;
			_documentTypeService = documentTypeService;
			_entityEventStore = entityEventStore;
			_uiThreadHelper = uiThreadHelper;

			// Each Binding is a property path on Document, and the badge column takes its
			// background from DocumentStatus.Color.
			ColumnDefinitions =
			[
				new TextDataGridColumnModel { Header = "Documento", Width = "110", Binding = "Barcode" },
				new TextDataGridColumnModel { Header = "Data", Width = "90", Binding = "Date", StringFormat = "dd/MM/yyyy" },
				new TextDataGridColumnModel { Header = "Classificadora", Width = "110", Binding = "EggGrader.Name" },
				new TextDataGridColumnModel { Header = "Local Componentes", Width = "*", Binding = "OriginLocation.Name" },
				new TextDataGridColumnModel { Header = "Local Produto Acabado", Width = "*", Binding = "DestinationLocation.Name" },
				new TextDataGridColumnModel { Header = "Planeada", Width = "80", Binding = "QuantityPlanned", StringFormat = "N0" },
				new TextDataGridColumnModel { Header = "Produzida", Width = "80", Binding = "QuantityProduced", StringFormat = "N0" },
				new BadgeDataGridColumnModel { Header = "Estado", Width = "140", Binding = "DocumentStatus.Description", Background = "DocumentStatus.Color", Foreground = "White" }
			];

			_entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(OnDocumentChanged);
			_entityEventStore.RegisterHandler<EntityChangedEvent<ProductionRun, Guid>>(OnProductionRunChanged);

			// A constructor cannot await, so the load runs in the background and InitialLoadAsync
			// shows any exception message in a message box.
			_ = InitialLoadAsync();
		}

		private async Task InitialLoadAsync()
		{
			try
			{
				await LoadDataAsync();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void OnProductionRunChanged(EntityChangedEvent<ProductionRun, Guid> evt)
		{
			RefreshDataAsync();
		}

		[ObservableProperty]
		public partial int CurrentPage { get; set; }

		[ObservableProperty]
		public partial int TotalPages { get; set; }

		[ObservableProperty]
		public partial int PageSize { get; set; }

		[ObservableProperty]
		public partial string SearchQuery { get; set; }

		private async Task LoadDataAsync()
		{
			var documentTypes = await _documentTypeService.GetAllAsync();
			// First throws InvalidOperationException when no type has this code, and the exception
			// goes to whoever awaited the load.
			_documentType = documentTypes.First(t => t.Code == "LP");

			await RefreshDataAsync();
		}

		private async Task RefreshDataAsync()
		{
			// Navigation names passed to the service as includes; grid columns bind through
			// several of them, such as EggGrader.Name and OriginLocation.Name.
			string[] includes =
			[
				nameof(Document.BOM),
				nameof(Document.DestinationLocation),
				nameof(Document.DocumentStatus),
				nameof(Document.EggGrader),
				nameof(Document.OriginLocation),
				nameof(Document.Product),
				nameof(Document.ProductPackaging),
			];

			var paginatedResults = await _documentService.GetPaginatedOfTypeAndSeriesAsync(
				documentTypeId: _documentType.Id,
				seriesId: null,
				pageNumber: CurrentPage,
				pageSize: PageSize,
				search: SearchQuery,
				includes: includes
			);

			// Items is cleared and refilled inside this delegate because it feeds the grid, and
			// CurrentPage takes the page the service reports rather than the one requested.
			await _uiThreadHelper.RunOnUIThreadAsync(async () =>
			{
				Items.Clear();
				CurrentPage = paginatedResults.CurrentPage;
				TotalPages = paginatedResults.TotalPages;

				foreach (var item in paginatedResults.Items)
					Items.Add(item);
			});
		}

		[RelayCommand]
		public async Task Add()
		{
			// A null id opens the detail window empty; ShowDialog blocks until the window is
			// closed.
			var detailWindow = new DocumentLPDetailWindow(null);
			detailWindow.Owner = Window;
			detailWindow.ShowDialog();

			await Task.CompletedTask;
		}

		[RelayCommand]
		public async Task Edit()
		{
			// With no selected row, no window opens.
			if (SelectedItem == null)
				return;

			var detailWindow = new DocumentLPDetailWindow(SelectedItem.Id);
			detailWindow.Owner = Window;
			detailWindow.ShowDialog();

			await Task.CompletedTask;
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
			// The value -1 is sent to the service as the page number, and RefreshDataAsync then
			// stores whatever page the service reports back.
			CurrentPage = -1;
			await LoadDataAsync();
		}

		[RelayCommand]
		public async Task GoPrevious()
		{
			// Each paging step reloads through LoadDataAsync, which also reads the document type
			// list again before fetching the page.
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
			// The command parameter must be a boxed int, because any other type makes this cast
			// throw InvalidCastException.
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

			await Task.CompletedTask;
		}

		[RelayCommand]
		public async Task Search()
		{
			await LoadDataAsync();
		}

		[RelayCommand]
		public async Task ClearSearch()
		{
			// The query is emptied before the reload, so the next request has no search filter and
			// keeps the current page number.
			SearchQuery = string.Empty;
			await LoadDataAsync();
		}

		[RelayCommand]
		public async Task Delete()
		{
			await Task.CompletedTask;
		}
	}
}
