/*
 * Drives the detail window for documents whose type has code "RF": it loads reference data, then
 * shows a new, loaded or duplicated document and saves it with a status change where one applies.
 * The constructor resolves its services and starts InitializeAsync without awaiting it.
 * RefreshData must finish before PrepareNewDocument or LoadDocumentAsync runs, because both read
 * the RF type, the status mappings, DocumentStatuses and Series that it fills. Each time the
 * document model is replaced, the type/status mapping for its status sets IsClosed and AllowEdit,
 * and the button visibilities are raised by hand. Line edits are tied to the chosen supplier: its
 * product types limit the product search, and a line's unit follows its product.
 */
using Backoffice.UI.Views;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text;
using Shared.Client.Managers;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Common.Validators;
using Shared.Common;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using System.Windows;
using Shared.Util;
using Shared.Ui.Enums;
using Shared.Client.Enums;
using Shared.Ui.Interfaces;
using Shared.Client.Interfaces;

namespace Backoffice.UI.ViewModels;

public partial class DocumentRFDetailVM : ObservableValidator
{
    private readonly IEntityEventStore _entityEventStore;
    private readonly SessionManager _sessionManager;
    private readonly IDocumentService _documentService;
    private readonly IDocumentStatusService _documentStatusService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    private readonly IProductTypeService _productTypeService;
    private readonly IUOMService _uomService;
    private readonly ISeriesService _seriesService;
    private readonly ITerminalService _terminalService;
    private readonly IToastManager _toastManager;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Set in RefreshData from the types list with First, so initialization throws if no type has
    /// code "RF"; it stays null until then, which leaves the description part of DocumentTitle
    /// empty.
    /// </summary>
    DocumentType? _rfDocumentType;
    /// <summary>
    /// Checked by Validate just before each save, so an invalid document never reaches
    /// SaveDocumentAsync.
    /// </summary>
    private readonly DocumentValidator _documentValidator = new();
    /// <summary>
    /// All type/status mappings, loaded once in RefreshData; IsInitial, IsFinal and AllowEdit are
    /// read from them, and the First lookups on this list throw when the current type/status pair
    /// has no row.
    /// </summary>
    private List<DocumentTypeDocumentStatusMapping> _documentTypeDocumentStatusMappings = [];
    private List<ProductType> _productTypes = [];

    /// <summary>
    /// Used as Owner of the supplier and product search dialogs so they open over this window.
    /// </summary>
    public Window? Window { get; set; }
    /// <summary>
    /// Raised by Cancel and when InitializeAsync fails, to signal that the view should close.
    /// </summary>
    public event Action? RequestClose;

    /// <summary>
    /// Stored document: type description plus barcode, e.g. a description "Receção" and barcode "RF
    /// 1/5" give "Receção RF 1/5"; unsaved: "Criar Receção". It refreshes only when DocumentModel
    /// is replaced, through the notification below.
    /// </summary>
    public string DocumentTitle
    {
        get
        {
            if (DocumentModel.Id.HasValue)
            {
                return $"{_rfDocumentType?.Description} {DocumentModel.Barcode}";
            }

            return $"Criar {_rfDocumentType?.Description}";
        }
    }

    /// <summary>
    /// Replacing the model re-evaluates every listed command and refreshes IsEditMode and
    /// DocumentTitle; changes made inside the same model do not, and the handlers in
    /// OnDocumentModelChanged route those instead.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    [NotifyCanExecuteChangedFor(nameof(SaveAndConfirmCommand))]
    [NotifyCanExecuteChangedFor(nameof(CancelDocumentCommand))]
    [NotifyPropertyChangedFor(nameof(IsEditMode))]
    [NotifyPropertyChangedFor(nameof(DocumentTitle))]
    private DocumentModel documentModel = new();

    /// <summary>
    /// Statuses of the RF type in mapping sort order; LoadDocumentAsync may append a loaded status
    /// missing from it, and the confirm and cancel actions look up their target status here by
    /// code.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<DocumentStatus> documentStatuses = new();

    /// <summary>
    /// The grid's current line, the target of product lookups and RemoveLine; changing it
    /// re-evaluates whether RemoveLine can run.
    /// </summary>
    [NotifyCanExecuteChangedFor(nameof(RemoveLineCommand))]
    [ObservableProperty]
    public DocumentLineModel? selectedLine;

    [ObservableProperty]
    public List<Location> locations = new();

    [ObservableProperty]
    public List<UOM> uoms = new();

    /// <summary>
    /// A plain List, so a refill raises no change event on its own; RefreshSeries reassigns it for
    /// that reason.
    /// </summary>
    [ObservableProperty]
    public List<Series> series = new();

    /// <summary>
    /// IsClosed and AllowEdit mirror IsFinal and AllowEdit of the mapping for the current status
    /// and are reset after every model replacement.
    /// </summary>
    [ObservableProperty]
    private bool isClosed;

    [ObservableProperty]
    private bool allowEdit;

    /// <summary>
    /// Derived from the model, so it is not notified automatically; it is raised by hand after each
    /// model replacement.
    /// </summary>
    public bool IsConfirmButtonVisible => DocumentModel.DocumentStatus?.Code is "open" or "draft";
    /// <summary>
    /// The pattern binds tighter than &amp;&amp;, so this reads as Id present and code one of open,
    /// draft or confirmed; an unsaved document never shows the button.
    /// </summary>
    public bool IsCancelDocumentButtonVisible => DocumentModel.Id != null && DocumentModel.DocumentStatus?.Code is "open" or "draft" or "confirmed";

    /// <summary>
    /// A null documentId opens a new document. The constructor returns before any data is loaded,
    /// and failures surface from InitializeAsync.
    /// </summary>
    public DocumentRFDetailVM(Guid? documentId = null)
    {
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _documentStatusService = ServiceLocator.GetRequiredService<IDocumentStatusService>();
        _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
        _documentTypeDocumentStatusMappingService = ServiceLocator.GetRequiredService<IDocumentTypeDocumentStatusMappingService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
        _uomService = ServiceLocator.GetRequiredService<IUOMService>();
        _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
        _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        // Not awaited; InitializeAsync catches its own exceptions, so none escape through the
        // discarded task.
        _ = InitializeAsync(documentId);
    }

    /// <summary>
    /// Filled by RefreshTerminal from the session's terminal; new documents default to the
    /// terminal's series.
    /// </summary>
    private Terminal? _terminal;
    private Series? _terminalSeries;

    /// <summary>
    /// Any failure here (no RF type, no terminal or series, document missing or without lines, no
    /// mapping) shows the message and raises RequestClose instead of leaving a half-filled window.
    /// </summary>
    protected async Task InitializeAsync(Guid? documentId)
    {
        try
        {
            await RefreshData();

            if (!documentId.HasValue)
            {
                PrepareNewDocument();
                return;
            }

            await LoadDocumentAsync(documentId.Value);
        }
        catch (Exception exception)
        {
            _messageDialogService.Show(exception.Message, "Erro interno", MessageDialogButton.OK, MessageDialogIcon.None);
            RequestClose?.Invoke();
        }
    }

    /// <summary>
    /// Order matters: the RF type must be set before RefreshDocumentStatuses uses its Id. Series
    /// and units do not depend on each other, so they load concurrently at the end.
    /// </summary>
    protected async Task RefreshData()
    {
        var documentTypes = await _documentTypeService.GetAllAsync();
        _rfDocumentType = documentTypes.First(t => t.Code == "RF");

        _documentTypeDocumentStatusMappings =
            await _documentTypeDocumentStatusMappingService.GetAllAsync();

        _productTypes = await _productTypeService.GetAllAsync();

        await RefreshDocumentStatuses();
        await RefreshTerminal();
        await Task.WhenAll(
            RefreshSeries(),
            RefreshUOMs()
        );
    }

    /// <summary>
    /// Loads this type's mappings with their status included, sorts them by SortOrder and drops
    /// those without a status. For example, sort 2 "confirmed" and sort 1 "draft" give draft,
    /// confirmed. The collection is refilled on the UI thread because it is bound.
    /// </summary>
    protected async Task RefreshDocumentStatuses()
    {
        string[] includes =
        {
            nameof(DocumentStatus)
        };
        var mappings =
            await _documentTypeDocumentStatusMappingService.GetByDocumentTypeIdAsync(
                _rfDocumentType!.Id!.Value, includes);
        var documentStatuses = mappings
            .OrderBy(dsm => dsm.SortOrder)
            .Where(dsm => dsm.DocumentStatus != null)
            .Select(dsm => dsm.DocumentStatus!)
            .ToList();
        _uiThreadHelper.RunOnUIThread(() =>
        {
            DocumentStatuses.Clear();
            foreach (var entity in documentStatuses)
            {
                DocumentStatuses.Add(entity);
            }
        });
    }

    /// <summary>
    /// Throws when the session has no terminal id or the terminal has no series id, as .Value on an
    /// empty nullable throws InvalidOperationException.
    /// </summary>
    protected async Task RefreshTerminal()
    {
        _terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId!.Value);
        _terminalSeries = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value);
    }

    /// <summary>
    /// Refilled in place on the UI thread; the line handler looks up the base unit for packaged-egg
    /// products here.
    /// </summary>
    protected async Task RefreshUOMs()
    {
        var uomList = await _uomService.GetAllAsync();
        _uiThreadHelper.RunOnUIThread(() =>
        {
            Uoms.Clear();
            foreach (var entity in uomList)
            {
                Uoms.Add(entity);
            }
        });
    }

    protected async Task RefreshSeries()
    {
        var seriesList = await _seriesService.GetAllAsync();
        _uiThreadHelper.RunOnUIThread(() =>
        {
            Series.Clear();
            foreach (var entity in seriesList)
            {
                Series.Add(entity);
            }
            // Assigning a new list raises the property change, so bindings re-read the refilled
            // series.
            Series = new List<Series>(Series);
        });
    }

    /// <summary>
    /// Finds the RF mapping flagged IsInitial, then returns the matching instance from
    /// DocumentStatuses so the model holds the same object as the status list; throws if either
    /// lookup finds nothing.
    /// </summary>
    private DocumentStatus GetInitialDocumentStatus()
    {
        var initialDocumentStatusMapping = _documentTypeDocumentStatusMappings.First(m =>
            m.DocumentTypeId == _rfDocumentType?.Id &&
            m.IsInitial);
        return DocumentStatuses.First(ds => ds.Id == initialDocumentStatusMapping.DocumentStatusId);
    }

    /// <summary>
    /// Replaces the current model with a blank RF document dated today, in the initial status and
    /// the terminal's series; IsChanged starts false, so Save stays disabled until an edit.
    /// </summary>
    private void PrepareNewDocument()
    {
        DocumentModel = new DocumentModel
        {
            Date = DateTime.Today,
            DocumentType = _rfDocumentType,
            DocumentStatus = GetInitialDocumentStatus(),
            Series = Series.FirstOrDefault(s => s.Id == _terminalSeries!.Id),
            IsChanged = false
        };

        var mapping = _documentTypeDocumentStatusMappings.First(m =>
            m.DocumentTypeId == _rfDocumentType?.Id &&
            m.DocumentStatusId == DocumentModel.DocumentStatusId);
        IsClosed = mapping.IsFinal;
        AllowEdit = mapping.AllowEdit;
        OnPropertyChanged(nameof(IsConfirmButtonVisible));
        OnPropertyChanged(nameof(IsCancelDocumentButtonVisible));
    }

    /// <summary>
    /// Copies the current document into a new unsaved one: clearing the document and line Ids makes
    /// the next save create new records, and line allocations are emptied. Supplier, series and
    /// lines carry over, while date, status and the changed flag are reset as for a new document.
    /// </summary>
    private void DuplicateDocument()
    {
        var document = DocumentModel.GetEntity();
        document.Id = null;

        foreach (var documentLine in document.DocumentLines ?? [])
        {
            documentLine.Id = null;
            documentLine.DocumentLineAllocations = [];
        }

        DocumentModel = new DocumentModel(document)
        {
            Date = DateTime.Today,
            DocumentStatus = GetInitialDocumentStatus(),
            IsChanged = false
        };

        IsClosed = false;

        var mapping = _documentTypeDocumentStatusMappings.First(m =>
            m.DocumentTypeId == _rfDocumentType?.Id &&
            m.DocumentStatusId == DocumentModel.DocumentStatusId);
        IsClosed = mapping.IsFinal;
        AllowEdit = mapping.AllowEdit;
        OnPropertyChanged(nameof(IsConfirmButtonVisible));
        OnPropertyChanged(nameof(IsCancelDocumentButtonVisible));
    }

    /// <summary>
    /// Loads the document with DocumentUtil.DocumentRFIncludes and makes it current. It throws when
    /// the document is missing or has no line collection, and also when no mapping exists for its
    /// status.
    /// </summary>
    public async Task LoadDocumentAsync(Guid documentId)
    {
        var document = await _documentService.FindByIdAsync(documentId, DocumentUtil.DocumentRFIncludes);

        if (document == null)
        {
            throw new Exception("Documento não encontrado");
        }

        if (document.DocumentLines == null)
        {
            throw new Exception("Documento sem linhas");
        }

        var documentModel = new DocumentModel(document);

        // Swaps the loaded status for the equal-Id instance already in DocumentStatuses, or
        // appends it when absent, so the status list always contains the document's own status.
        if (documentModel.DocumentStatus != null)
        {
            var documentStatus = DocumentStatuses.FirstOrDefault(ds => ds.Id == documentModel.DocumentStatusId);

            if (documentStatus == null)
            {
                DocumentStatuses.Add(documentModel.DocumentStatus);
            }
            else
            {
                documentModel.DocumentStatus = documentStatus;
            }
        }

        // Cleared after the status swap so a freshly loaded document never counts as changed.
        documentModel.IsChanged = false;

        DocumentModel = documentModel;


        var mapping = _documentTypeDocumentStatusMappings.First(m =>
            m.DocumentTypeId == _rfDocumentType?.Id &&
            m.DocumentStatusId == DocumentModel.DocumentStatusId);
        IsClosed = mapping.IsFinal;
        AllowEdit = mapping.AllowEdit;
        OnPropertyChanged(nameof(IsConfirmButtonVisible));
        OnPropertyChanged(nameof(IsCancelDocumentButtonVisible));
    }

    /// <summary>
    /// Unhooks and disposes the outgoing model, so no reference to it should be used after a
    /// replacement; the incoming model gets the same two handlers.
    /// </summary>
    partial void OnDocumentModelChanged(DocumentModel? oldValue, DocumentModel? newValue)
    {
        if (oldValue != null)
        {
            oldValue.PropertyChanged -= DocumentModel_PropertyChanged;
            oldValue.DocumentLinePropertyChanged -= DocumentModel_DocumentLinePropertyChanged;
            oldValue?.Dispose();
        }
        if (newValue != null)
        {
            newValue.PropertyChanged += DocumentModel_PropertyChanged;
            newValue.DocumentLinePropertyChanged += DocumentModel_DocumentLinePropertyChanged;
        }
    }

    /// <summary>
    /// IsChanged drives Save's availability, and Supplier drives AddLine's, since CanAddLine
    /// requires a supplier.
    /// </summary>
    private void DocumentModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(DocumentModel.IsChanged):
                SaveCommand.NotifyCanExecuteChanged();
                break;
            case nameof(DocumentModel.Supplier):
                AddLineCommand.NotifyCanExecuteChanged();
                break;
        }
    }

    /// <summary>
    /// Keeps a line's unit in step with its product. Without a product, unit and packaging are
    /// cleared. A product type "packagedegg" takes the unit whose Id is UOM.BaseUnitId from Uoms,
    /// or null if it is not loaded. Any other product takes the product's own UOM.
    /// </summary>
    private void DocumentModel_DocumentLinePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (sender is not DocumentLineModel documentLineModel)
        {
            return;
        }

        switch (e.PropertyName)
        {
            case nameof(DocumentLineModel.Product):
                {
                    if (documentLineModel.Product == null)
                    {
                        documentLineModel.UOM = null;
                        documentLineModel.ProductPackaging = null;
                        return;
                    }

                    if (documentLineModel.Product.ProductType.Code == "packagedegg")
                    {
                        documentLineModel.UOM = Uoms.FirstOrDefault(uom => uom.Id == UOM.BaseUnitId);
                        return;
                    }

                    documentLineModel.UOM = documentLineModel.Product.UOM;
                }
                break;
        }
    }

    /// <summary>
    /// Searches active suppliers, including SupplierProductTypes, which SearchProduct later needs
    /// to limit product types. Only a null dialog result or an empty selection leaves the supplier
    /// unchanged.
    /// </summary>
    [RelayCommand]
    protected void SupplierSearch()
    {
        string[] supplierIncludes =
        {
            nameof(Supplier.SupplierProductTypes)
        };
        var window = new SupplierSearchWindow(
            new SupplierFilter
            {
                IsActive = true
            }, supplierIncludes, true);
        window.Owner = Window;

        if (window.ShowDialog() == null || window.Result == null)
        {
            return;
        }

        DocumentModel.Supplier = window.Result;
    }

    /// <summary>
    /// A null supplier disables AddLine through the Supplier change notification.
    /// </summary>
    [RelayCommand]
    protected void SupplierClear()
    {
        DocumentModel.Supplier = null!;
    }

    /// <summary>
    /// Acts only with a supplier and a selected line whose reference is blank: it opens the product
    /// search and loads the pick into that line. A typed reference is left alone.
    /// </summary>
    [RelayCommand]
    private async Task ReferenceDoubleClick()
    {
        if (DocumentModel.Supplier == null)
        {
            return;
        }

        if (SelectedLine == null)
        {
            return;
        }

        if (string.IsNullOrWhiteSpace(SelectedLine.ProductReference))
        {
            var product = SearchProduct();

            if (product == null)
            {
                return;
            }

            await LoadProduct(SelectedLine, product.Id!.Value);
        }
    }

    /// <summary>
    /// Returns true when the selected line ends up with a product. A blank reference opens the
    /// search dialog. A reference equal to the current product's, e.g. "A1" over product "A1",
    /// returns true without a lookup. Otherwise it looks the product up by reference, e.g. "B2",
    /// and returns false when none is found. LoadProduct exceptions reach the caller.
    /// </summary>
    public async Task<bool> OnReferenceLostFocus()
    {
        if (DocumentModel.Supplier == null)
        {
            return false;
        }

        if (SelectedLine == null)
        {
            return false;
        }

        if (string.IsNullOrWhiteSpace(SelectedLine.ProductReference))
        {
            var product = SearchProduct();

            if (product == null)
            {
                return false;
            }

            await LoadProduct(SelectedLine, product.Id!.Value);

            return true;
        }

        // Blank references were handled above, so for a line without a product any typed reference
        // falls through to the lookup.
        if (SelectedLine.ProductReference == (SelectedLine.Product?.Reference ?? ""))
        {
            return true;
        }

        var productResult = await _productService.FindByReferenceAsync(SelectedLine.ProductReference);

        if (productResult == null)
        {
            return false;
        }

        await LoadProduct(SelectedLine, productResult.Id!.Value);
        return true;
    }

    /// <summary>
    /// Returns null unless a supplier is set and the dialog closes with true and a result. The
    /// filter offers only the supplier's product types (ignoring null type ids) and excludes
    /// products already on a line.
    /// </summary>
    protected Product? SearchProduct()
    {
        if (DocumentModel.Supplier == null)
        {
            return null;
        }

        List<Guid> productTypesIds = DocumentModel.Supplier.SupplierProductTypes.Where(spt => spt.ProductTypeId != null).Select(spt => spt.ProductTypeId!.Value).ToList();
        List<Guid> excludedProductIds = DocumentModel.DocumentLines.Where(dl => dl.Product != null)
            .Select(dl => dl.Product!.Id!.Value).Distinct().ToList();

        var window = new ProductSearchWindow(new ProductFilter
        {
            ExcludedIds = excludedProductIds,
            ProductTypeIds = productTypesIds
        });
        window.Owner = Window;

        if (window.ShowDialog() != true || window.Result == null)
        {
            return null;
        }

        return window.Result;
    }

    /// <summary>
    /// The includes cover what the line needs, the nested ProductUoms.UOM path among them. It
    /// throws when the product is missing or cannot be purchased, leaving the line untouched.
    /// </summary>
    protected async Task LoadProduct(DocumentLineModel documentLine, Guid productId)
    {
        string[] includes =
        {
            nameof(Product.DefaultPurchaseUOM),
            nameof(Product.DefaultSalesUOM),
            nameof(Product.ProductType),
            nameof(Product.ProductUoms),
            $"{nameof(Product.ProductUoms)}.{nameof(ProductUom.UOM)}",
            nameof(Product.StockTrackingType),
            nameof(Product.UOM)
        };

        var product = await _productService.FindByIdAsync(productId, includes);

        if (product == null)
        {
            throw new Exception("Producto não encontrado");
        }

        if (!product.CanBePurchased)
        {
            throw new Exception("Producto não disponivel para compra");
        }

        documentLine.Product = new ProductModel(product);

        // Prefers the default sales unit option, then the first option, and leaves null when the
        // product has none.
        documentLine.SelectedUomOption = documentLine.SalesUomOptions.FirstOrDefault(o => o.IsDefaultSalesUom)
                                         ?? documentLine.SalesUomOptions.FirstOrDefault();
    }

    /// <summary>
    /// Appends and selects a new line on every call, so it never returns false.
    /// </summary>
    public bool OnEndOfLine()
    {
        AddLine();
        return true;
    }

    /// <summary>
    /// Appends a blank line and selects it; blank lines without a product are dropped by Save.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanAddLine))]
    public void AddLine()
    {
        var newDocumentLine = new DocumentLineModel();

        DocumentModel.DocumentLines.Add(newDocumentLine);

        SelectedLine = newDocumentLine;
    }

    private bool CanAddLine()
    {
        return DocumentModel.Supplier != null;
    }

    /// <summary>
    /// Selects the line that takes the removed index, or the new last one. With three lines,
    /// removing index 2 gives min(2, 1) = 1, and removing index 0 keeps index 0, the former second
    /// line. An emptied list leaves the selection as it was.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanRemoveLine))]
    public async Task RemoveLine()
    {
        if (SelectedLine == null)
        {
            return;
        }

        var index = DocumentModel.DocumentLines.IndexOf(SelectedLine);
        DocumentModel.DocumentLines.Remove(SelectedLine);

        if (DocumentModel.DocumentLines.Count == 0)
        {
            return;
        }

        var newIndex = int.Min(index, DocumentModel.DocumentLines.Count - 1);
        SelectedLine = DocumentModel.DocumentLines[newIndex];
        await Task.CompletedTask;
    }

    private bool CanRemoveLine()
    {
        return SelectedLine != null;
    }


    [RelayCommand]
    public void GridDoubleClick(DocumentLine? selectedLine)
    {
    }

    /// <summary>
    /// Closes without saving.
    /// </summary>
    [RelayCommand]
    public void Cancel()
    {
        RequestClose?.Invoke();
    }

    /// <summary>
    /// Shows the validator's reason and returns false when the document fails.
    /// </summary>
    protected bool Validate(Document document)
    {
        var validationResult = _documentValidator.Validate(document);

        if (!validationResult.IsValid)
        {
            _messageDialogService.ShowError(validationResult.Reason, "Erro Validação");
            return false;
        }

        return true;
    }

    /// <summary>
    /// Works on a copy, so dropping blank lines and setting a status never touch the shown model; a
    /// failed validation leaves the screen as it was. After a save, reloading by the returned Id
    /// replaces the model, resetting IsChanged and the status-based flags. The toast text is chosen
    /// by whether the copy had an Id.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanSave))]
    public async Task Save(DocumentStatus? newDocumentStatus = null)
    {
        var document = DocumentModel.GetEntity().GetClone()!;

        document.DocumentLines =
            document.DocumentLines!.Where(dl =>
                dl.Product != null)
                .ToList();

        if (newDocumentStatus != null)
        {
            document.DocumentStatus = newDocumentStatus;
            document.DocumentStatusId = newDocumentStatus.Id;
        }

        if (!Validate(document))
        {
            return;
        }

        var toastMessage =
            document.Id == null ? "Registo Criado!" : "Registo Atualizado!";

        try
        {
            var savedId = await _documentService.SaveDocumentAsync(document);
            await LoadDocumentAsync(savedId);
            _toastManager.Show(toastMessage, "Successo", area: "WindowArea");
        }
        catch (Exception exception)
        {
            var exText = new StringBuilder();
            // Walks the InnerException chain; an outer "A" over an inner "B" shows "Erro: A" and
            // "B" on separate lines.
            do
            {
                exText.AppendLine(exception.Message);
                exception = exception.InnerException!;
            } while (exception != null);
            _messageDialogService.ShowError("Erro: " + exText, "Erro");
        }
    }

    /// <summary>
    /// Saves with the "confirmed" status, so validation and line filtering apply as in Save. It
    /// throws if no status has that code, and it does not need unsaved changes.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanSaveAndConfirm))]
    public async Task SaveAndConfirm()
    {
        var confirmedDocumentStatus =
            DocumentStatuses.First(ds => ds.Code == "confirmed");
        await Save(confirmedDocumentStatus);
    }

    /// <summary>
    /// Only draft or open documents can be confirmed; a document without a status cannot.
    /// </summary>
    protected bool CanSaveAndConfirm()
    {
        if (DocumentModel.DocumentStatus == null)
        {
            return false;
        }
        if (DocumentModel.DocumentStatus != null && !new[] { "draft", "open" }.Contains(DocumentModel.DocumentStatus.Code))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Asks first, then saves with status "canceled", including any pending edits.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanCancelDocument))]
    public async Task CancelDocument()
    {
        if (_messageDialogService.Show("Tem a certeza que quer cancelar este documento?\nEsta ação não pode ser anulada.", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question) != MessageDialogResult.Yes)
        {
            return;
        }

        var canceledDocumentStatus =
            DocumentStatuses.First(ds => ds.Code == "canceled");
        await Save(canceledDocumentStatus);
    }

    /// <summary>
    /// Allows draft, open and confirmed; unlike IsCancelDocumentButtonVisible, it does not require
    /// an Id.
    /// </summary>
    protected bool CanCancelDocument()
    {
        if (DocumentModel.DocumentStatus == null)
        {
            return false;
        }

        if (DocumentModel.DocumentStatus != null && !new[] { "draft", "open", "confirmed" }.Contains(DocumentModel.DocumentStatus.Code))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Follows the model's IsChanged, re-evaluated through DocumentModel_PropertyChanged.
    /// </summary>
    protected bool CanSave()
    {
        return DocumentModel.IsChanged;
    }

    /// <summary>
    /// Replaces the current document at once, with no prompt about unsaved edits.
    /// </summary>
    [RelayCommand]
    private void New()
    {
        PrepareNewDocument();
    }

    [RelayCommand(CanExecute = nameof(CanDuplicate))]
    private void Duplicate()
    {
        DuplicateDocument();
    }

    /// <summary>
    /// Deletes nothing: it sets the stored status to "canceled" by code and reloads, which drops
    /// any unsaved edits on screen. Errors are shown, and the shown document stays as it was.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanDelete))]
    private async Task Delete()
    {
        if (DocumentModel.Id == null)
        {
            return;
        }

        if (_messageDialogService.Show("Tem a certeza que quer cancelar este documento?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question) != MessageDialogResult.Yes)
        {
            return;
        }

        try
        {
            await _documentService.SetDocumentStatusAsync(DocumentModel.Id.Value, "canceled");
            await LoadDocumentAsync(DocumentModel.Id.Value);
        }
        catch (Exception exception)
        {
            _messageDialogService.Show("Erro ao cancelar documento: " + exception.Message, "Cancelar Documento", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }

    /// <summary>
    /// Stored documents that are not already canceled.
    /// </summary>
    protected bool CanDelete()
    {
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

    /// <summary>
    /// Navigates within the RF type and the current document's series, and skips reloading when the
    /// result is the document already shown.
    /// </summary>
    [RelayCommand]
    private async Task First()
    {
        if (_rfDocumentType == null || DocumentModel.Series == null)
        {
            return;
        }
        var document =
            await _documentService.GetFirstAsync(_rfDocumentType.Id!.Value, DocumentModel.Series.Id!.Value);
        if (document == null || document.Id == DocumentModel.Id)
        {
            return;
        }
        await LoadDocumentAsync(document.Id!.Value);
    }

    /// <summary>
    /// Next and Previous need a stored document's Id as the anchor, so unsaved documents cannot
    /// move.
    /// </summary>
    [RelayCommand]
    private async Task Next()
    {
        if (DocumentModel.Id == null)
        {
            return;
        }

        if (_rfDocumentType == null || DocumentModel.Series == null)
        {
            return;
        }
        var document =
            await _documentService.GetNextAsync(_rfDocumentType.Id!.Value, DocumentModel.Series.Id!.Value,
                DocumentModel.Id!.Value);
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

        if (_rfDocumentType == null || DocumentModel.Series == null)
        {
            return;
        }
        var document =
            await _documentService.GetPreviousAsync(_rfDocumentType.Id!.Value, DocumentModel.Series.Id!.Value,
                DocumentModel.Id!.Value);
        if (document == null || document.Id == DocumentModel.Id)
        {
            return;
        }
        await LoadDocumentAsync(document.Id!.Value);
    }

    /// <summary>
    /// Same as First, but moves to the last document of the series.
    /// </summary>
    [RelayCommand]
    private async Task Last()
    {
        if (_rfDocumentType == null || DocumentModel.Series == null)
        {
            return;
        }
        var document =
            await _documentService.GetLastAsync(_rfDocumentType.Id!.Value, DocumentModel.Series.Id!.Value);
        if (document == null || document.Id == DocumentModel.Id)
        {
            return;
        }
        await LoadDocumentAsync(document.Id!.Value);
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
