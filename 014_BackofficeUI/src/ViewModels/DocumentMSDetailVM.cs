/*
 * A WPF view model for the detail screen of one document type, chosen by DocumentTypeCode ("MS"
 * unless a subclass overrides it). The constructor sets up grouped location views and starts
 * InitializeAsync without awaiting it. InitializeAsync runs RefreshData to cache the document
 * type, status mappings, pallet type, statuses, terminal data, series and locations, then prepares
 * a new document or loads a stored one. Most other methods read those cached lookups, so
 * RefreshData has to finish first. Edits go through DocumentModel, whose PropertyChanged handler
 * refreshes Save and the destination list. Save clones, filters, validates, stores and then
 * reloads the document.
 */
using Backoffice.UI.Views;
using Backoffice.UI.Views.Dialogs;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Windows;
using System.Windows.Data;

using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Util;
using Shared.Wpf.GroupDescriptions;
using System.Collections.ObjectModel;

namespace Backoffice.UI.ViewModels;

public partial class DocumentMSDetailVM : ObservableObject
{
	/// <summary>
	/// The services are resolved from the service locator as field initializers, so they are set
	/// before the constructor body runs and InitializeAsync is called.
	/// </summary>
	private readonly IEntityEventStore _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
	private readonly SessionManager _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
	private readonly IDocumentService _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
	private readonly IDocumentTypeService _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
	private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService = ServiceLocator.GetRequiredService<IDocumentTypeDocumentStatusMappingService>();
	private readonly IHandlingUnitService _handlingUnitService = ServiceLocator.GetRequiredService<IHandlingUnitService>();
	private readonly IHandlingUnitTypeService _handlingUnitTypeService = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();
	private readonly ILocationService _locationService = ServiceLocator.GetRequiredService<ILocationService>();
	private readonly ILogger<DocumentMSDetailVM> _logger = ServiceLocator.GetRequiredService<ILogger<DocumentMSDetailVM>>();
	private readonly IMessageDialogService _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
	private readonly IProductService _productService = ServiceLocator.GetRequiredService<IProductService>();
	private readonly ISeriesService _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
	private readonly ITerminalService _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
	private readonly IToastManager _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
	private readonly IUIThreadHelper _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
	private readonly IVehicleService _vehicleService = ServiceLocator.GetRequiredService<IVehicleService>();

	/// <summary>
	/// Raised by Cancel, and by InitializeAsync when loading fails; the subscriber decides how the
	/// window closes.
	/// </summary>
	public event Action? RequestClose;

	/// <summary>
	/// Used as Owner for every dialog this class opens; it may be null.
	/// </summary>
	public Window? Window { get; set; }
	public ICollectionView OriginLocationsView { get; init; }
	public ICollectionView DestinationLocationsView { get; init; }
	/// <summary>
	/// Becomes false once any line has at least one allocation. It is computed, so LoadProduct and
	/// RemoveLine raise its change notification by hand.
	/// </summary>
	public bool CanChangeOriginLocation => !DocumentModel.DocumentLines.Any(dl => dl.DocumentLineAllocations.Count > 0);
	public string DocumentTitle
	{
		get
		{
			// A stored document shows the type description followed by its barcode; a new one
			// shows "Criar" and the description. Both parts are empty until RefreshData has set
			// _msDocumentType.
			if (DocumentModel.Id != null)
			{
				return _msDocumentType?.Description + " " + DocumentModel.Barcode;
			}
			return "Criar " + _msDocumentType?.Description;
		}
	}
	/// <summary>
	/// True only for a stored document whose status code is "open" or "draft". A new document, a
	/// null status or any other code gives false.
	/// </summary>
	public bool IsCancelDocumentButtonVisible
	{
		get
		{
			if (DocumentModel.Id == null)
			{
				return false;
			}
			if (DocumentModel.DocumentStatus?.Code != "open")
			{
				return DocumentModel.DocumentStatus?.Code == "draft";
			}
			return true;
		}
	}
	/// <summary>
	/// Hidden for the closed, canceled, quality_control and finished codes. A null status passes
	/// every comparison, so the button is visible when no status is set.
	/// </summary>
	public bool IsFinishButtonVisible
	{
		get
		{
			if (DocumentModel.DocumentStatus?.Code != "closed" && DocumentModel.DocumentStatus?.Code != "canceled" && DocumentModel.DocumentStatus?.Code != "quality_control")
			{
				return DocumentModel.DocumentStatus?.Code != "finished";
			}
			return false;
		}
	}

	private readonly DocumentValidator _documentValidator = new DocumentValidator();
	/// <summary>
	/// Holds the mappings for every document type, so each lookup here also filters on
	/// _msDocumentType's Id.
	/// </summary>
	private List<DocumentTypeDocumentStatusMapping> _documentTypeDocumentStatusMappings = [];
	/// <summary>
	/// Holds the document type whose Code equals DocumentTypeCode. RefreshData sets it, and status
	/// lookups, navigation and the title depend on it.
	/// </summary>
	private DocumentType? _msDocumentType;
	private HandlingUnitType? _palletHandlingUnitType;
	private Terminal? _terminal;
	private Location? _terminalBuilding;
	private Series? _terminalSeries;

	/// <summary>
	/// The generated setter calls OnDocumentModelChanged, which moves the PropertyChanged handler
	/// from the old model to the new one. The listed notifications refresh the title, edit mode and
	/// command states whenever the model is replaced. The initial instance is assigned directly, so
	/// it gets no handler.
	/// </summary>
	[ObservableProperty]
	[NotifyPropertyChangedFor(nameof(IsEditMode))]
	[NotifyPropertyChangedFor(nameof(DocumentTitle))]
	[NotifyCanExecuteChangedFor(nameof(PrintDocumentCommand))]
	[NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
	[NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
	[NotifyCanExecuteChangedFor(nameof(SaveCommand))]
	[NotifyCanExecuteChangedFor(nameof(SaveAndFinishCommand))]
	[NotifyCanExecuteChangedFor(nameof(CancelDocumentCommand))]
	[NotifyCanExecuteChangedFor(nameof(PrintDocumentCommand))]
	private DocumentModel documentModel = new DocumentModel();

	/// <summary>
	/// Handling units shown for the current document. These are the ones loaded from its
	/// allocations, plus pallets created by PackLines (Id still null) and units merged back from
	/// the line detail dialog.
	/// </summary>
	[ObservableProperty]
	private ObservableCollection<HandlingUnit> handlingUnits = [];

	[ObservableProperty]
	private ObservableCollection<DocumentStatus> documentStatuses = [];

	public ObservableCollection<Location> OriginLocations { get; } = [];
	public ObservableCollection<Location> DestinationLocations { get; } = [];

	/// <summary>
	/// This is a plain List, so RefreshSeries assigns a new instance to raise the change
	/// notification.
	/// </summary>
	[ObservableProperty]
	public List<Series> series = [];
	private ObservableCollection<Document> SourceDocuments = [];

	/// <summary>
	/// Changing the selection re-evaluates whether RemoveLine and PackLines can run.
	/// </summary>
	[ObservableProperty]
	[NotifyCanExecuteChangedFor(nameof(RemoveLineCommand))]
	[NotifyCanExecuteChangedFor(nameof(PackLinesCommand))]
	public DocumentLineModel? selectedLine;

	[ObservableProperty]
	private bool isClosed;

	[ObservableProperty]
	private bool allowEdit;

	[ObservableProperty]
	public string? confirmButtonBackground;

	/// <summary>
	/// Code of the document type edited; the GT and SI documents share this screen.
	/// </summary>
	protected virtual string DocumentTypeCode => "MS";

	/// <summary>
	/// Each view is the default collection view of its observable collection, grouped by the
	/// location's Parent. InitializeAsync is not awaited, so the constructor returns before any
	/// data arrives; that method handles its own failures.
	/// </summary>
	public DocumentMSDetailVM(Guid? documentId = null)
	{
		OriginLocationsView = CollectionViewSource.GetDefaultView(OriginLocations);
		OriginLocationsView.GroupDescriptions.Add(new EntityByIdGroupDescription<Location, Location>(l => l.Parent));

		DestinationLocationsView = CollectionViewSource.GetDefaultView(DestinationLocations);
		DestinationLocationsView.GroupDescriptions.Add(new EntityByIdGroupDescription<Location, Location>(l => l.Parent));

		InitializeAsync(documentId);
	}

	/// <summary>
	/// Opens the print dialog modally, and only for a stored document, because the dialog is given
	/// the document's Id.
	/// </summary>
	[RelayCommand(CanExecute = nameof(CanPrintDocument))]
	private void PrintDocument()
	{
		if (DocumentModel.Id == null)
		{
			return;
		}

		DocumentPrintDialog dialog = new DocumentPrintDialog(DocumentModel.Id.Value)
		{
			Owner = Window,
		};
		dialog.ShowDialog();
	}

	private bool CanPrintDocument()
	{
		if (DocumentModel.Id == null)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// RefreshData must complete before PrepareNewDocument or LoadDocumentAsync, because both read
	/// the cached type, mappings, statuses and series. Any exception, including a missing document,
	/// is logged and shown, and the screen is then asked to close.
	/// </summary>
	private async Task InitializeAsync(Guid? documentId)
	{
		try
		{
			await RefreshData();

			if (documentId == null)
			{
				PrepareNewDocument();
				return;
			}
			await LoadDocumentAsync(documentId.Value);
		}
		catch (Exception ex)
		{
			_logger.LogError(ex, "DocumentRMDetailVM.InitializeAsync");
			_messageDialogService.Show(ex.Message, "Erro interno");
			RequestClose?.Invoke();
		}
	}

	/// <summary>
	/// Each First call throws when no document type has DocumentTypeCode or no pallet type exists,
	/// and the error reaches InitializeAsync's handler. Statuses need _msDocumentType, so they load
	/// after it. Series and both location lists then load at the same time, and the destination
	/// list uses the origin as it stands when that call starts.
	/// </summary>
	protected async Task RefreshData()
	{
		var documentTypes = await _documentTypeService.GetAllAsync();
		_msDocumentType = documentTypes.First(t => t.Code == DocumentTypeCode);
		_documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetAllAsync();

		var handlingUnitTypes = await _handlingUnitTypeService.GetAllAsync();
		_palletHandlingUnitType = handlingUnitTypes.First(hut => hut.Code == HandlingUnitType.PalletCode);

		await RefreshDocumentStatuses();
		await RefreshTerminal();

		await Task.WhenAll(RefreshSeries(), RefreshDestinationLocations(), RefreshOriginLocations());
	}

	protected async Task RefreshDocumentStatuses()
	{
		var includes = new[] { nameof(DocumentStatus) };
		// Only mappings for this document type are fetched, with their DocumentStatus included.
		// They are ordered by SortOrder, and mappings without a status are skipped.
		var documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetByDocumentTypeIdAsync(_msDocumentType!.Id!.Value, includes);

		await _uiThreadHelper.RunOnUIThreadAsync(async () =>
		{
			var documentStatuses = documentTypeDocumentStatusMappings
				.OrderBy(dsm => dsm.SortOrder)
				.Where(dsm => dsm.DocumentStatus != null)
				.Select(dsm => dsm.DocumentStatus!)
				.ToList();

			DocumentStatuses.Clear();
			foreach (var status in documentStatuses)
			{
				DocumentStatuses.Add(status);
			}
		});
	}

	/// <summary>
	/// Loads the session's terminal, its series and its location. If that location has a parent,
	/// the parent replaces it, so _terminalBuilding is exactly one level up. A null TerminalId,
	/// SeriesId or LocationId throws when .Value is read.
	/// </summary>
	protected async Task RefreshTerminal()
	{
		await _uiThreadHelper.RunOnUIThreadAsync(async () =>
		{
			_terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId!.Value);
			_terminalSeries = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value);
			_terminalBuilding = await _locationService.FindByIdAsync(_terminal.LocationId!.Value);
			if (_terminalBuilding.ParentId != null)
			{
				_terminalBuilding = await _locationService.FindByIdAsync(_terminalBuilding.ParentId!.Value);
			}
		});
	}

	protected async Task RefreshSeries()
	{
		// The selected series Id is saved before the list is rebuilt, and the model's series is
		// cleared. The model is then pointed at the matching new instance, or left null if that
		// series no longer exists.
		var series = await _seriesService.GetAllAsync();

		await _uiThreadHelper.RunOnUIThreadAsync(async () =>
		{
			var selectedSeriesId = DocumentModel.Series?.Id;

			DocumentModel.Series = null;
			Series.Clear();
			foreach (var serie in series)
			{
				Series.Add(serie);
			}
			// A new list instance is assigned because the generated setter only raises
			// PropertyChanged when the reference changes.
			Series = new List<Series>(Series);

			if (selectedSeriesId != null)
			{
				DocumentModel.Series = Series.FirstOrDefault(s => s.Id == selectedSeriesId);
			}
		});
	}

	protected async Task RefreshOriginLocations()
	{
		// Only locations with stock are offered as origins. Parent is included because the view
		// groups by it.
		var filter = new LocationFilter
		{
			HasStock = true,
		};
		var includes = new[] { nameof(Location.Parent) };
		var originLocations = await _locationService.GetAllAsync(null, filter, includes);

		await _uiThreadHelper.RunOnUIThreadAsync(async () =>
		{
			// The current selection is kept by Id when that location is still listed. Otherwise
			// the first location is chosen, and the origin stays null only when the list is empty.
			// For example, if the old origin no longer has stock, the first entry becomes the
			// origin.
			var selectedOriginLocationId = DocumentModel.OriginLocation?.Id;

			OriginLocations.Clear();
			foreach (var location in originLocations)
			{
				OriginLocations.Add(location);
			}

			DocumentModel.OriginLocation = null;
			if (selectedOriginLocationId != null)
			{
				DocumentModel.OriginLocation = OriginLocations.FirstOrDefault(p => p.Id == selectedOriginLocationId);
			}

			if (DocumentModel.OriginLocation == null && OriginLocations.Count > 0)
			{
				DocumentModel.OriginLocation = OriginLocations.FirstOrDefault();
			}

			OriginLocationsView.Refresh();
		});
	}

	protected async Task RefreshDestinationLocations()
	{
		// The list is cleared first, so no stale destinations remain when the origin is null and
		// the method returns early.
		await _uiThreadHelper.RunOnUIThreadAsync(async () =>
		{
			DestinationLocations.Clear();
		});

		if (DocumentModel.OriginLocation == null)
		{
			return;
		}

		// Destinations are the stocked children of the origin's parent, leaving out the origin
		// itself. For example, origin A under B gives B's other children. An origin with no parent
		// uses its own Id, so its children are listed.
		var locationId = DocumentModel.OriginLocation.ParentId ?? DocumentModel.OriginLocation.Id;
		var filter = new LocationFilter
		{
			HasStock = true,
			ParentId = locationId!.Value,
			ExcludedIds = [DocumentModel.OriginLocation.Id!.Value],
		};

		var includes = new[] { nameof(Location.Parent) };
		var destinationLocations = await _locationService.GetAllAsync(null, filter, includes);

		await _uiThreadHelper.RunOnUIThreadAsync(async () =>
		{
			// The previous destination is kept by Id when it is still listed; otherwise the first
			// entry is chosen. The destination stays null when nothing matches and the list is
			// empty.
			var selectedDestinationLocationId = DocumentModel.DestinationLocation?.Id;
			DestinationLocations.Clear();

			foreach (var location in destinationLocations)
			{
				DestinationLocations.Add(location);
			}
			if (selectedDestinationLocationId != null)
			{
				DocumentModel.DestinationLocation = DestinationLocations.FirstOrDefault(w => w.Id == selectedDestinationLocationId);
			}
			if (DocumentModel.DestinationLocation == null && DestinationLocations.Count > 0)
			{
				DocumentModel.DestinationLocation = DestinationLocations.FirstOrDefault();
			}
			DestinationLocationsView.Refresh();
		});
	}

	/// <summary>
	/// Finds the mapping flagged IsInitial for this type and returns the matching instance from
	/// DocumentStatuses. Either First call throws if no match exists.
	/// </summary>
	private DocumentStatus GetInitialDocumentStatus()
	{
		var initialDocumentStatusMapping = _documentTypeDocumentStatusMappings.First(m =>
			m.DocumentTypeId == _msDocumentType?.Id
			&& m.IsInitial
		);
		return DocumentStatuses.First(ds => ds.Id == initialDocumentStatusMapping.DocumentStatusId);
	}

	/// <summary>
	/// These properties are computed from the model's status, and DocumentModel's attributes do not
	/// notify them, so every model swap or reload calls this method.
	/// </summary>
	private void RefreshVisibilities()
	{
		OnPropertyChanged(nameof(IsCancelDocumentButtonVisible));
		OnPropertyChanged(nameof(IsFinishButtonVisible));
	}

	/// <summary>
	/// Builds a new document dated today, with this type, the initial status and the terminal's
	/// series taken from the Series list. IsClosed and AllowEdit then come from the mapping of that
	/// status.
	/// </summary>
	private void PrepareNewDocument()
	{
		DocumentModel = new DocumentModel
		{
			Date = DateTime.Today,
			DocumentType = _msDocumentType!,
			DocumentStatus = GetInitialDocumentStatus(),
			Series = Series.FirstOrDefault(s => s.Id == _terminalSeries!.Id),
			IsChanged = false,
		};

		DocumentModel.IsChanged = false;

		var documentStatusMapping = _documentTypeDocumentStatusMappings.First(m =>
			m.DocumentTypeId == _msDocumentType?.Id
			&& m.DocumentStatusId == DocumentModel!.DocumentStatusId
		);
		IsClosed = documentStatusMapping.IsFinal;
		AllowEdit = documentStatusMapping.AllowEdit;

		// This adds a second subscription, since assigning DocumentModel already attached the
		// handler.
		DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;

		RefreshVisibilities();
	}

	/// <summary>
	/// The entity is turned into a new record: its Id and each line's Id are cleared, and
	/// allocations are dropped so the copy holds no stock assignments. Lines, series and locations
	/// are kept. The date is reset to today and the status to the initial one.
	/// </summary>
	private void DuplicateDocument()
	{
		var document = DocumentModel.GetEntity();
		document.Id = null;
		foreach (var documentLine in document.DocumentLines ?? new List<DocumentLine>())
		{
			documentLine.Id = null;
			documentLine.DocumentLineAllocations = [];
		}

		DocumentModel = new DocumentModel(document)
		{
			Date = DateTime.Today,
			DocumentStatus = GetInitialDocumentStatus(),
			IsChanged = false,
		};
		DocumentModel.IsChanged = false;


		var documentStatusMapping = _documentTypeDocumentStatusMappings.First(m =>
			m.DocumentTypeId == _msDocumentType?.Id
			&& m.DocumentStatusId == DocumentModel!.DocumentStatusId
		);
		IsClosed = documentStatusMapping.IsFinal;
		AllowEdit = documentStatusMapping.AllowEdit;

		RefreshVisibilities();
	}

	public async Task LoadDocumentAsync(Guid documentId)
	{
		// Both exceptions go to the caller. InitializeAsync and Save catch them and show the
		// message.
		Document? document = await _documentService.FindByIdAsync(documentId, DocumentUtil.DocumentMSIncludes);

		if (document == null)
		{
			throw new Exception("Documento não encontrado");
		}

		if (document.DocumentLines == null)
		{
			throw new Exception("Documento sem linhas");
		}

		DocumentModel = new DocumentModel(document);
		// Assigning DocumentModel attached the handler. It is removed during the fix-ups below, so
		// setting OriginLocation does not start a second destination refresh alongside the awaited
		// one.
		DocumentModel.PropertyChanged -= DocumentModel_PropertyChanged;
		// Series, origin and status are replaced by the matching instances from the screen's
		// lists, so each selection refers to a listed object.
		DocumentModel.Series = Series.FirstOrDefault(s => s.Id == DocumentModel.SeriesId);

		var originLocation = DocumentModel.OriginLocation;
		var destinationLocation = DocumentModel.DestinationLocation;
		DocumentModel.OriginLocation = OriginLocations.FirstOrDefault(l => l.Id == DocumentModel.OriginLocationId);
		// A stored origin missing from the list, for example one with no stock left, is added so
		// that it still shows.
		if (DocumentModel.OriginLocation == null && originLocation != null)
		{
			OriginLocations.Add(originLocation);
			DocumentModel.OriginLocation = originLocation;
		}

		await RefreshDestinationLocations();

		DocumentModel.DestinationLocation = DestinationLocations.FirstOrDefault(l => l.Id == DocumentModel.DestinationLocationId);
		// The loaded destination is added and selected when the list entry found differs from it
		// or is missing. For example, if the refresh picked another location first, the stored one
		// is added and put back.
		if (destinationLocation != null && DocumentModel.DestinationLocation?.Id != destinationLocation.Id)
		{
			DestinationLocations.Add(destinationLocation);
			DocumentModel.DestinationLocation = destinationLocation;
		}

		if (DocumentModel.DocumentStatus != null)
		{
			var documentStatus = DocumentStatuses.FirstOrDefault(ds => ds.Id == DocumentModel.DocumentStatusId);
			if (documentStatus == null)
			{
				DocumentStatuses.Add(DocumentModel.DocumentStatus);
			}
			else
			{
				DocumentModel.DocumentStatus = documentStatus;
			}
		}

		// Only allocations that point to a destination handling unit contribute Ids. HandlingUnits
		// is then replaced with the units fetched for those Ids.
		var handlingUnitIds = document.DocumentLines
			.SelectMany(dl => dl.DocumentLineAllocations ?? new List<DocumentLineAllocation>())
			.Where(dla => dla.DestinationHandlingUnitId != null)
			.Select(dla => dla.DestinationHandlingUnitId!.Value)
			.ToList();
		var handlingUnits = await _handlingUnitService.GetByIdsAsync(handlingUnitIds);
		HandlingUnits.Clear();
		foreach (var handlingUnit in handlingUnits)
		{
			HandlingUnits.Add(handlingUnit);
		}

		var documentStatusMapping = _documentTypeDocumentStatusMappings.First(m =>
			m.DocumentTypeId == _msDocumentType?.Id
			&& m.DocumentStatusId == DocumentModel!.DocumentStatusId
		);
		IsClosed = documentStatusMapping.IsFinal;
		AllowEdit = documentStatusMapping.AllowEdit;

		// The handler was detached while the document was being loaded, so it is attached again
		// here for the loaded document.
		DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;
		SaveCommand.NotifyCanExecuteChanged();

		RefreshVisibilities();
	}

	/// <summary>
	/// IsChanged re-evaluates whether Save can run. An origin change rebuilds the destination list
	/// without waiting for it.
	/// </summary>
	private void DocumentModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		switch (e.PropertyName)
		{
			case nameof(DocumentModel.IsChanged):
				SaveCommand.NotifyCanExecuteChanged();
				break;
			case nameof(DocumentModel.OriginLocation):
				_ = RefreshDestinationLocationsSafely();
				break;
		}
	}

	/// <summary>
	/// The task is discarded by the handler, so failures are logged here instead of going
	/// unobserved.
	/// </summary>
	private async Task RefreshDestinationLocationsSafely()
	{
		try
		{
			await RefreshDestinationLocations();
		}
		catch (Exception ex)
		{
			_logger.LogError(ex, "DocumentMSDetailVM.RefreshDestinationLocations");
		}
	}

	/// <summary>
	/// This is the toolkit's hook, called after the DocumentModel setter stores a new value. The
	/// old model loses the handler before it is disposed, and the new model gets it. Save and the
	/// visibility flags are then refreshed.
	/// </summary>
	partial void OnDocumentModelChanged(DocumentModel oldValue, DocumentModel newValue)
	{
		SaveCommand.NotifyCanExecuteChanged();
		if (oldValue != null)
		{
			oldValue.PropertyChanged -= DocumentModel_PropertyChanged;
			((IDisposable)oldValue).Dispose();
		}
		if (newValue != null)
		{
			newValue.PropertyChanged += DocumentModel_PropertyChanged;
		}
		RefreshVisibilities();
	}

	[RelayCommand]
	private async Task ReferenceDoubleClick()
	{
		// Nothing happens without a selected line or an origin. A product search opens only when
		// the line's reference is blank.
		if (SelectedLine == null)
		{
			return;
		}
		if (DocumentModel.OriginLocation == null)
		{
			return;
		}

		if (string.IsNullOrWhiteSpace(SelectedLine.ProductReference))
		{
			var dialog = new ProductSearchWindow()
			{
				Owner = Window,
			};

			if (dialog.ShowDialog() != true || dialog.Result == null)
			{
				return;
			}
			await LoadProduct(SelectedLine, dialog.Result.Id!.Value);
		}
	}

	/// <summary>
	/// Returns true when the line's reference is resolved or unchanged, and false when there is no
	/// line, no origin, the search is cancelled, or no product has that reference. A reference
	/// equal to the current product's reference is accepted without reloading.
	/// </summary>
	public async Task<bool> OnReferenceLostFocus()
	{
		if (SelectedLine == null)
		{
			return false;
		}
		if (DocumentModel.OriginLocation == null)
		{
			return false;
		}

		if (string.IsNullOrWhiteSpace(SelectedLine.ProductReference))
		{
			var dialog = new ProductSearchWindow()
			{
				Owner = Window,
			};

			if (dialog.ShowDialog() != true || dialog.Result == null)
			{
				return false;
			}
			await LoadProduct(SelectedLine, dialog.Result.Id!.Value);
			return true;
		}
		else if (SelectedLine.ProductReference == (SelectedLine.Product?.Reference ?? ""))
		{
			return true;
		}

		var product = await _productService.FindByReferenceAsync(SelectedLine.ProductReference!, ["UOM"]);
		if (product == null)
		{
			return false;
		}
		await LoadProduct(SelectedLine, product!.Id!.Value);
		return true;
	}

	protected async Task LoadProduct(DocumentLineModel documentLine, Guid productId)
	{
		// The product is reloaded with these related entities whatever the caller looked up. It
		// becomes the line's product, and the first unit option is selected. Old allocations are
		// cleared because they belonged to the previous product, which can make the origin
		// editable again.
		var includes = new[]
		{
			nameof(Product.EggProductionSystem), nameof(Product.UOM), nameof(Product.ProductType), nameof(Product.StockTrackingType),
		};
		var product = await _productService.FindByIdAsync(productId, includes);
		if (product == null)
		{
			throw new Exception("Produto não encontrado");
		}

		documentLine.Product = new ProductModel(product);
		documentLine.SelectedUomOption = documentLine.UomOptions.FirstOrDefault();

		documentLine.DocumentLineAllocations.Clear();

		OnPropertyChanged(nameof(CanChangeOriginLocation));
	}

	[RelayCommand]
	private void QuantityLostFocus()
	{
		if (SelectedLine == null)
		{
			return;
		}

		if (SelectedLine.Quantity != 0)
		{
			var count = SelectedLine.DocumentLineAllocations.Count();
		}
	}

	[RelayCommand]
	public void LineDetails(DocumentLineModel? selectedLineModel)
	{
		if (selectedLineModel == null)
		{
			return;
		}

		// The dialog works on a clone of the line and on a copy of HandlingUnits, so cancelling
		// leaves the screen unchanged. Units found in the copy afterwards but not in HandlingUnits
		// are merged back.
		var selectedDocumentLine = selectedLineModel.GetEntity().GetClone();
		var locallyUsedHandlingUnits = HandlingUnits.ToList();
		var view = new DocumentLineDetailDialog(IsClosed, DocumentModel, selectedDocumentLine, locallyUsedHandlingUnits)
		{
			Owner = Window,
		};

		if (view.ShowDialog() != true || view.Result == null)
		{
			return;
		}

		// If the line is no longer in the document, the dialog result is discarded. Otherwise a
		// new line model with recalculated quantity replaces it at the same position.
		int index = DocumentModel.DocumentLines.IndexOf(selectedLineModel);
		if (index < 0)
		{
			return;
		}

		foreach (var hu in locallyUsedHandlingUnits)
		{
			if (!HandlingUnits.Contains(hu))
			{
				HandlingUnits.Add(hu);
			}
		}

		var result = new DocumentLineModel(view.Result);
		result.RecalculateQuantity();

		DocumentModel.DocumentLines.RemoveAt(index);
		DocumentModel.DocumentLines.Insert(index, result);
	}

	/// <summary>
	/// Always appends a new line and returns true.
	/// </summary>
	public async Task<bool> OnEndOfLine()
	{
		await AddLine();
		return true;
	}

	[RelayCommand]
	public async Task AddLine()
	{
		// Adds an empty line and selects it, so later edits go to it.
		var newDocumentLine = new DocumentLineModel();
		DocumentModel.DocumentLines.Add(newDocumentLine);

		SelectedLine = newDocumentLine;
		await Task.CompletedTask;
	}

	[RelayCommand]
	public void PackLines()
	{
		// Collects every allocation across all lines that has no destination handling unit. An
		// error is shown when there are none.
		var unpackedDocumentLineAllocations = DocumentModel.DocumentLines
			.SelectMany(dl => dl.DocumentLineAllocations)
			.Where(dla => dla.DestinationHandlingUnit == null)
			.ToList();

		if (unpackedDocumentLineAllocations.Count() == 0)
		{
			_messageDialogService.ShowError("Não existem items para paletizar", "Erro Validação");
			return;
		}

		// The counter continues from the highest unsaved pallet (Id null); stored units are not
		// counted. For example, unsaved counters 1 and 3 give 4 and the identifier "PAL0004", and
		// no unsaved pallets give "PAL0001".
		var maxCounter = HandlingUnits
			.Where(hu => hu.Id == null)
			.Select(hu => (int?)hu.Counter)
			.Max() ?? 0;
		var newMaxCounter = maxCounter + 1;

		var palletUnit = new HandlingUnit()
		{
			HandlingUnitTypeId = _palletHandlingUnitType!.Id,
			Counter = newMaxCounter,
			HandlingUnitIdentifier = "PAL" + newMaxCounter.ToString("D4"),
		};
		HandlingUnits.Add(palletUnit);

		// All unpacked allocations go onto this single new pallet.
		foreach (var dla in unpackedDocumentLineAllocations)
		{
			dla.DestinationHandlingUnit = palletUnit;
		}
	}

	public bool CanPackLines()
	{
		// True when any allocation still has no destination handling unit, the same test PackLines
		// uses.
		return DocumentModel.DocumentLines.SelectMany(dl => dl.DocumentLineAllocations)
			.Where(dla => dla.DestinationHandlingUnit == null)
			.Any();
	}

	[RelayCommand(CanExecute = nameof(CanRemoveLine))]
	public void RemoveLine()
	{
		if (SelectedLine == null)
		{
			return;
		}

		// Removing a line may remove the last allocation, so CanChangeOriginLocation is notified.
		DocumentModel.DocumentLines.Remove(SelectedLine);
		OnPropertyChanged(nameof(CanChangeOriginLocation));
	}

	private bool CanRemoveLine()
	{
		return SelectedLine != null;
	}

	[RelayCommand]
	public async Task GridDoubleClick()
	{
	}

	[RelayCommand]
	public void Cancel()
	{
		RequestClose?.Invoke();
	}

	protected bool Validate(Document document)
	{
		// On failure the validator's reason is shown and false is returned, so the caller stops
		// before storing anything.
		var result = _documentValidator.Validate(document);
		if (!result.IsValid)
		{
			_messageDialogService.ShowError(result.Reason, "Erro Validação");
			return false;
		}
		return true;
	}

	[RelayCommand(CanExecute = nameof(CanSave))]
	public async Task<bool> Save(DocumentStatus? newDocumentStatus = null)
	{
		// A plain save runs only when the model has changed. Passing a status skips that check, so
		// finishing or cancelling works on an unchanged document.
		if (newDocumentStatus == null && !CanSave())
		{
			return false;
		}

		// Every allocation on the live model takes the document's current origin and destination
		// before the status check and validation.
		foreach (var documentLine in DocumentModel.DocumentLines)
		{
			foreach (var allocation in documentLine.DocumentLineAllocations)
			{
				allocation.OriginLocation = DocumentModel.OriginLocation;
				allocation.DestinationLocation = DocumentModel.DestinationLocation;
			}
		}

		// Checks the target status: the newDocumentStatus argument when given, otherwise the
		// status already on the model.
		if ((newDocumentStatus ?? DocumentModel.DocumentStatus)?.Code == "finished")
		{
			// A line triggers the prompt only when it has an ordered quantity and less was
			// allocated than ordered. For example, 10 ordered and 8 allocated prompts, while 10
			// ordered and 12 allocated does not. An ordered quantity of 0 never prompts.
			if (DocumentModel.DocumentLines.Any(dl => dl.OrderedQuantity > 0 && dl.GetAllocatedQuantity() < dl.OrderedQuantity))
			{
				var dialogResult = _messageDialogService.Show("Existem linha não satisfeitas\n Tem a certeza que quer fechar o documento?", "Confirmação", MessageDialogButton.OKCancel, MessageDialogIcon.Question);
				if (dialogResult == MessageDialogResult.Cancel)
				{
					return false;
				}
			}
		}

		// The new status is applied to the clone only, so the model keeps its old status if
		// validation or storing fails.
		var document = DocumentModel.GetEntity().GetClone();
		if (newDocumentStatus != null)
		{
			document.DocumentStatus = newDocumentStatus;
			document.DocumentStatusId = newDocumentStatus.Id;
		}

		// Comment and section lines are kept; any other line is sent only if it has a product. For
		// example, an empty line added at the end is dropped.
		document.DocumentLines = document.DocumentLines
			.Where(dl => dl.DocumentLineType == DocumentLineType.Comment || dl.DocumentLineType == DocumentLineType.Section || dl.Product != null)
			.ToList();

		if (!Validate(document))
		{
			return false;
		}

		// The message is chosen before saving, because the reload that follows gives the document
		// an Id.
		var message = document.Id == null ? "Registo Criado!" : "Registo Atualizado!";
		try
		{
			// After storing, the document is reloaded from the server, which replaces
			// DocumentModel and resets IsClosed and AllowEdit. An error during the reload also
			// lands in the catch below, even though the document was already stored.
			var documentId = await _documentService.SaveDocumentAsync(document);
			await LoadDocumentAsync(documentId);
			_toastManager.Show(message, "Successo");
			return true;
		}
		catch (Exception ex)
		{
			// Every exception message down the InnerException chain is joined, one per line. For
			// example, an outer "A" wrapping an inner "B" shows two lines.
			var sb = new StringBuilder();
			while (ex != null)
			{
				sb.AppendLine(ex.Message);
				ex = ex.InnerException;
			}
			_messageDialogService.ShowError("Erro: " + sb?.ToString(), "Erro");
			return false;
		}
	}

	/// <summary>
	/// Save is enabled only when the model reports unsaved changes.
	/// </summary>
	protected bool CanSave()
	{
		return DocumentModel!.IsChanged;
	}

	[RelayCommand]
	public async Task SaveAndFinish()
	{
		// First throws if "finished" is not among this type's statuses. Save then applies it and
		// asks for confirmation when some line is not fully allocated.
		var finishDocumentStatus = DocumentStatuses.First(ds => ds.Code == "finished");
		await Save(finishDocumentStatus);
	}

	[RelayCommand(CanExecute = nameof(CanCancelDocument))]
	public async Task CancelDocument()
	{
		// After a Yes answer, the document is saved with the "canceled" status, so pending edits
		// are stored along with it.
		var result = _messageDialogService.Show($"Tem a certeza que quer cancelar este documento?\nEsta ação não pode ser anulada.",
			"Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);

		if (result != MessageDialogResult.Yes)
		{
			return;
		}

		var canceledDocumentStatus = DocumentStatuses.First(ds => ds.Code == "canceled");
		await Save(canceledDocumentStatus);
	}

	protected bool CanCancelDocument()
	{
		if (DocumentModel.DocumentStatus == null)
		{
			return false;
		}
		// Cancelling is allowed from draft, open or confirmed. The cancel button's visibility only
		// accepts draft and open.
		var allowedDocumentStatusCodes = new List<string> { "draft", "open", "confirmed" };
		if (!allowedDocumentStatusCodes.Contains(DocumentModel.DocumentStatus.Code))
		{
			return false;
		}
		return true;
	}

	[RelayCommand]
	private void New()
	{
		// Replaces the current model with a new document built from the cached lookups.
		PrepareNewDocument();
	}

	[RelayCommand(CanExecute = nameof(CanDuplicate))]
	private void Duplicate()
	{
		DuplicateDocument();
	}

	[RelayCommand(CanExecute = nameof(CanDelete))]
	private async Task Delete()
	{
		// Does not remove the record. Through the service it sets the stored document's status to
		// "canceled" and then reloads it. Errors are shown in a dialog.
		if (DocumentModel.Id == null)
		{
			return;
		}

		var result = _messageDialogService.Show($"Tem a certeza que quer cancelar este documento?",
			"Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);

		if (result != MessageDialogResult.Yes)
		{
			return;
		}

		try
		{
			await _documentService.SetDocumentStatusAsync(DocumentModel.Id!.Value, "canceled");
			await LoadDocumentAsync(DocumentModel.Id!.Value);
		}
		catch (Exception ex)
		{
			_messageDialogService.Show("Erro ao cancelar documento: " + ex.Message, "Cancelar Documento", MessageDialogButton.OK, MessageDialogIcon.Error);
		}
	}

	protected bool CanDelete()
	{
		// Only a stored document that is not already canceled qualifies.
		if (DocumentModel.Id == null)
		{
			return false;
		}

		if (DocumentModel.DocumentStatus?.Code == "canceled")
		{
			return false;
		}
		return true;
	}

	[RelayCommand]
	private async Task First()
	{
		// Navigation stays within this document type and the current series. The command does
		// nothing when there is no result or the result is the document already shown. First and
		// Last work for an unsaved document too.
		if (_msDocumentType == null || DocumentModel.Series == null)
		{
			return;
		}

		var document = await _documentService.GetFirstAsync(_msDocumentType.Id!.Value, DocumentModel.Series.Id!.Value);
		if (document == null || document.Id == DocumentModel.Id)
		{
			return;
		}

		await LoadDocumentAsync(document.Id!.Value);
	}

	[RelayCommand]
	private async Task Next()
	{
		// Next and Previous need a stored Id, which the service uses as the position to move from.
		if (DocumentModel.Id == null)
		{
			return;
		}

		if (_msDocumentType == null || DocumentModel.Series == null)
		{
			return;
		}

		var document = await _documentService.GetNextAsync(_msDocumentType.Id!.Value, DocumentModel.Series.Id!.Value, DocumentModel.Id!.Value);
		if (document == null || document.Id == DocumentModel.Id)
		{
			return;
		}

		await LoadDocumentAsync(document.Id!.Value);
	}

	[RelayCommand]
	private async Task Previous()
	{
		if (DocumentModel.Id == null)
		{
			return;
		}

		if (_msDocumentType == null || DocumentModel.Series == null)
		{
			return;
		}

		var document = await _documentService.GetPreviousAsync(_msDocumentType.Id!.Value, DocumentModel.Series.Id!.Value, DocumentModel.Id!.Value);
		if (document == null || document.Id == DocumentModel.Id)
		{
			return;
		}

		await LoadDocumentAsync(document.Id!.Value);
	}

	[RelayCommand]
	private async Task Last()
	{
		if (_msDocumentType == null || DocumentModel.Series == null)
		{
			return;
		}

		var document = await _documentService.GetLastAsync(_msDocumentType.Id!.Value, DocumentModel.Series.Id!.Value);
		if (document == null || document.Id == DocumentModel.Id)
		{
			return;
		}

		await LoadDocumentAsync(document.Id!.Value);
	}

	[RelayCommand]
	private async Task Return()
	{
		// The return dialog opens only for a document in a final status (IsClosed), and it
		// receives the entity built from the current model.
		if (_msDocumentType == null || DocumentModel.Series == null)
		{
			return;
		}

		if (!IsClosed)
		{
			return;
		}

		DocumentRMReturnDialog dialog = new DocumentRMReturnDialog(DocumentModel.GetEntity())
		{
			Owner = Window,
		};
		dialog.ShowDialog();
		await Task.CompletedTask;
	}

	/// <summary>
	/// True while a stored document is shown (it has an Id), false for a new one.
	/// </summary>
	public bool IsEditMode => DocumentModel.Id != null;

	/// <summary>
	/// Only a stored record (one with an Id) can be duplicated.
	/// </summary>
	protected bool CanDuplicate() => DocumentModel.Id != null;
}
