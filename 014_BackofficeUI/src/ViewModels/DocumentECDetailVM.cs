/*
 * View model for the detail window of a single document of type "EC", used both to create a new
 * one and to edit, confirm, cancel, print and browse stored ones. The constructor starts
 * InitializeAsync without awaiting it. InitializeAsync loads the reference data (document type,
 * status mappings, statuses, terminal series, series and UOMs) and then either builds a blank
 * model or loads one by Id. Every later load, save or status change goes through
 * LoadDocumentAsync. LoadDocumentAsync replaces DocumentModel and recomputes IsClosed, AllowEdit
 * and the button-visibility flags from the status mapping. The commands read the shared
 * DocumentModel, SelectedLine and DocumentStatuses, so they depend on InitializeAsync having
 * completed.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Windows;
using System.Windows.Threading;
using Backoffice.UI.Views;
using Backoffice.UI.Views.Dialogs;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Util;
using Shared.Wpf.Components;

namespace Backoffice.UI.ViewModels;

public partial class DocumentECDetailVM : ObservableValidator
{
    /// <summary>
    /// Raised by Cancel and by a failed initialisation; the owner of the view model is expected to
    /// close the window in response.
    /// </summary>
    public event Action? RequestClose;
    /// <summary>
    /// Used as the Owner of every search, print and product dialog this view model opens.
    /// </summary>
    public Window? Window { get; set; }
    
    /// <summary>
    /// For a stored document, for example type description "X" and barcode "123", this gives "X
    /// 123"; for a new one it gives "Criar X". It is refreshed automatically when DocumentModel is
    /// replaced.
    /// </summary>
    public string DocumentTitle =>
        DocumentModel.Id.HasValue ? _ecDocumentType?.Description + " " + DocumentModel.Barcode : $"Criar {_ecDocumentType?.Description}";

    /// <summary>
    /// These computed flags are not listed in the NotifyPropertyChangedFor attributes, so each
    /// method that replaces DocumentModel raises their change notifications by hand.
    /// </summary>
    public bool IsPromisedDeliveryDateEnabled => DocumentModel.DocumentStatus?.Code != "finished";
    public bool IsConfirmButtonVisible => DocumentModel.DocumentStatus?.Code == "open" ||
                                          DocumentModel.DocumentStatus?.Code == "draft";

    /// <summary>
    /// Unlike CanCancelDocument, this also requires an Id, so the button stays hidden for a new
    /// draft.
    /// </summary>
    public bool IsCancelDocumentButtonVisible => DocumentModel.Id.HasValue && (DocumentModel.DocumentStatus?.Code == "open" ||
                                                                               DocumentModel.DocumentStatus?.Code == "draft" ||
                                                                               DocumentModel.DocumentStatus?.Code == "confirmed");

    /// <summary>
    /// Its handler, registered in the constructor, refreshes fulfilled quantities whenever a
    /// document change event arrives.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;
    /// <summary>
    /// Supplies the TerminalId that RefreshTerminal uses to find the default series.
    /// </summary>
    private readonly SessionManager _sessionManager;
    
    private readonly IDocumentService _documentService;
    private readonly IDocumentStatusService _documentStatusService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    private readonly IUOMService _uomService;
    private readonly ISeriesService _seriesService;
    private readonly ITerminalService _terminalService;
    private readonly IToastManager _toastManager;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Used by Validate on a cloned entity just before saving.
    /// </summary>
    private readonly DocumentValidator _documentValidator = new();

    /// <summary>
    /// Set by RefreshData to the type whose Code is "EC". Every status mapping lookup and every
    /// navigation query is scoped to its Id.
    /// </summary>
    private DocumentType _ecDocumentType;
    /// <summary>
    /// Holds the mappings for all document types. Each lookup filters them by the EC type Id and by
    /// IsInitial or by a status Id.
    /// </summary>
    private List<DocumentTypeDocumentStatusMapping> _documentTypeDocumentStatusMappings = new();
    /// <summary>
    /// _terminalSeries is the series that PrepareNewDocument preselects for new documents.
    /// </summary>
    private Terminal _terminal;
    private Series _terminalSeries;

    /// <summary>
    /// Replacing the whole model re-evaluates CanExecute for these commands and refreshes
    /// IsEditMode and DocumentTitle. Edits inside the model do not, which is why SaveCommand is
    /// re-notified from DocumentModel_PropertyChanged.
    /// </summary>
    [ObservableProperty,
     NotifyCanExecuteChangedFor(nameof(DuplicateCommand)),
     NotifyCanExecuteChangedFor(nameof(DeleteCommand)),
     NotifyCanExecuteChangedFor(nameof(SaveCommand)),
     NotifyCanExecuteChangedFor(nameof(SaveAndConfirmCommand)),
     NotifyCanExecuteChangedFor(nameof(CancelDocumentCommand)),
     NotifyCanExecuteChangedFor(nameof(PrintDocumentCommand)),
     NotifyPropertyChangedFor(nameof(IsEditMode)),
     NotifyPropertyChangedFor(nameof(DocumentTitle))]
    private DocumentModel documentModel = new();

    /// <summary>
    /// Filled in SortOrder order by RefreshDocumentStatuses. Status instances are reused from this
    /// list so the model and the list share the same objects.
    /// </summary>
    [ObservableProperty] private ObservableCollection<DocumentStatus> documentStatuses = new();
    
    /// <summary>
    /// Changing the selected line enables or disables RemoveLineCommand.
    /// </summary>
    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(RemoveLineCommand))]
    public DocumentLineModel selectedLine;

    /// <summary>
    /// Uoms and Series are plain lists, so the refresh methods assign a new list to raise a change
    /// notification.
    /// </summary>
    [ObservableProperty]
    public List<UOM> uoms = new();

    [ObservableProperty, ]
    public List<Series> series = new();

    /// <summary>
    /// Both flags come from the mapping of the current status: IsClosed from IsFinal and AllowEdit
    /// from AllowEdit.
    /// </summary>
    [ObservableProperty] private bool isClosed;
    [ObservableProperty] private bool allowEdit;

    /// <summary>
    /// With no documentId a new document is prepared; otherwise that document is loaded.
    /// </summary>
    public DocumentECDetailVM(Guid? documentId = null)
    {
        // All dependencies come from the service locator, so they must be registered before the
        // view model is created.
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
        
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _documentStatusService = ServiceLocator.GetRequiredService<IDocumentStatusService>();
        _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
        _documentTypeDocumentStatusMappingService = ServiceLocator.GetRequiredService<IDocumentTypeDocumentStatusMappingService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _uomService = ServiceLocator.GetRequiredService<IUOMService>();
        _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
        _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        // The handler ignores the event's contents and re-reads the quantities for whatever
        // document is loaded at that moment.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt =>
        {
            // Fire-and-forget: repopulate FulfilledQuantity for the loaded doc's lines
            _ = RefreshFulfilledQuantitiesAsync();
        });

        // Not awaited: the constructor returns before data is loaded, and failures are handled
        // inside InitializeAsync.
        _ = InitializeAsync(documentId);
    }

    protected async Task InitializeAsync(Guid? documentId)
    {
        // Any failure, including a missing EC type, a missing terminal or an unknown documentId,
        // shows the message and raises RequestClose.
        try
        {
            // Must finish first, because PrepareNewDocument and LoadDocumentAsync read the EC
            // type, the mappings, DocumentStatuses and Series.
            await RefreshData();
            if (!documentId.HasValue)
            {
                PrepareNewDocument();
                return;
            }

            await LoadDocumentAsync(documentId.Value);
        }
        catch (Exception e)
        {
            _messageDialogService.Show($"{e.Message}", "Erro interno");
            RequestClose?.Invoke();
        }
    }

    /// <summary>
    /// Order matters. The EC type must be known before statuses are fetched by its Id, and the
    /// terminal series before a new document can preselect it. Series and UOMs do not depend on
    /// each other, so they load in parallel.
    /// </summary>
    protected async Task RefreshData()
    {
        var documentTypes = await _documentTypeService.GetAllAsync();
        // First throws if no document type has Code "EC", which aborts initialisation.
        _ecDocumentType = documentTypes.First(t => t.Code == "EC");
        _documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetAllAsync();
        
        await RefreshDocumentStatuses();

        await RefreshTerminal();

        await Task.WhenAll(RefreshSeries(), RefreshUOMs());
    }
    
    /// <summary>
    /// Rebuilds DocumentStatuses from the EC type's mappings, loading each mapping's DocumentStatus
    /// with it.
    /// </summary>
    protected async Task RefreshDocumentStatuses()
    {
        string[] include = [nameof(DocumentStatus)];

        List<DocumentTypeDocumentStatusMapping> documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetByDocumentTypeIdAsync(_ecDocumentType.Id!.Value, include);
        
        // Sorted by the mapping's SortOrder. Mappings whose status was not loaded are dropped.
        List<DocumentStatus> documentStatuses = documentTypeDocumentStatusMappings
            .OrderBy(dsm => dsm.SortOrder)
            .Where(dsm => dsm.DocumentStatus != null)
            .Select(dsm => dsm.DocumentStatus!)
            .ToList();
        
        // The collection is bound to the view, so it is cleared and refilled on the UI thread.
        _uiThreadHelper.RunOnUIThread(() =>
        {
            DocumentStatuses.Clear();
            foreach (var s in documentStatuses)
            {
                DocumentStatuses.Add(s);
            }
        });
    }

    /// <summary>
    /// Skipped when nothing is stored yet, because only a saved document has line Ids to query.
    /// </summary>
    protected async Task RefreshFulfilledQuantitiesAsync()
    {
        if (DocumentModel?.Id is null) return;

        // The service returns quantities keyed by line Id for the requested document Ids. Here
        // only the current document is requested.
        var quantities = await _documentService.GetFulfilledQuantitiesAsync(new List<Guid> { DocumentModel.Id.Value });

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // New lines without an Id, and lines the service has no entry for, are shown with 0.
            foreach (var line in DocumentModel.DocumentLines)
            {
                if (line.Id is null) { line.FulfilledQuantity = 0; continue; }
                line.FulfilledQuantity = quantities.TryGetValue(line.Id.Value, out var q) ? q : 0;
            }
        });
    }

    /// <summary>
    /// The session's terminal must exist and have a SeriesId. Otherwise the value access throws and
    /// initialisation fails.
    /// </summary>
    protected async Task RefreshTerminal()
    {
        var terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId!.Value);
        _terminal = terminal!;
        var series = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value);
        _terminalSeries = series!;
    }

    protected async Task RefreshUOMs()
    {
        List<UOM> uoms = await _uomService.GetAllAsync();
        _uiThreadHelper.RunOnUIThread(() =>
        {
            Uoms.Clear();
            foreach (var uom in uoms)
            {
                Uoms.Add(uom);
            }
            // The items were already replaced in place. Assigning a new list instance is what
            // makes the property raise PropertyChanged, since List does not notify.
            Uoms = new List<UOM>(Uoms);
        });
    }

    protected async Task RefreshSeries()
    {
        List<Series> series = await _seriesService.GetAllAsync();
        _uiThreadHelper.RunOnUIThread(() =>
        {
            // The selected series is remembered by Id, because the reload brings new instances.
            var selectedSeriesId = DocumentModel.Series?.Id;

            // Cleared before the list is emptied so the model does not keep pointing at an item
            // that is no longer listed.
            DocumentModel.Series = null;
            Series.Clear();
            foreach (var s in series)
            {
                Series.Add(s);
            }
            Series = new List<Series>(Series);

            if (selectedSeriesId is not null)
            {
                // Re-selects the instance from the new list with the same Id, or leaves null if
                // that series no longer exists.
                DocumentModel.Series = Series.FirstOrDefault(s => s.Id == selectedSeriesId);
            }
        });
    }

    /// <summary>
    /// Finds the EC mapping marked IsInitial and returns the matching instance from
    /// DocumentStatuses. Either First throws if there is no initial mapping or its status was not
    /// loaded.
    /// </summary>
    private DocumentStatus GetInitialDocumentStatus()
    {
        var initialDocumentStatusMapping = _documentTypeDocumentStatusMappings.First(m =>
            m.DocumentTypeId == _ecDocumentType?.Id && m.IsInitial);
        var initialDocumentStatus = DocumentStatuses.First(ds => ds.Id == initialDocumentStatusMapping.DocumentStatusId);

        return initialDocumentStatus;
    }

    private void PrepareNewDocument()
    {
        // The series comes from the Series list, so it is null if the terminal's series is not
        // among them.
        var documentModel = new DocumentModel
        {
            Date = DateTime.Today,
            DocumentType = _ecDocumentType,
            DocumentStatus = GetInitialDocumentStatus(),
            Series = Series.FirstOrDefault(s => s.Id == _terminalSeries.Id),
        };
        // Marked unchanged so SaveCommand stays disabled until the user edits something.
        documentModel.IsChanged = false;
        DocumentModel = documentModel;

        // The mapping for the chosen status decides whether the document counts as closed and
        // whether its fields may be edited. First throws if the EC type has no mapping for that
        // status.
        var documentStatusMapping = _documentTypeDocumentStatusMappings.First(m =>
            m.DocumentTypeId == _ecDocumentType?.Id && m.DocumentStatusId == DocumentModel.DocumentStatusId);
        IsClosed = documentStatusMapping.IsFinal;
        AllowEdit = documentStatusMapping.AllowEdit;
        OnPropertyChanged(nameof(IsConfirmButtonVisible));
        OnPropertyChanged(nameof(IsCancelDocumentButtonVisible));
    }

    /// <summary>
    /// Keeps customer, series and lines but clears Id, each line's Id and allocations. The copy saves
    /// as a new document with today's date and the initial status, and delivered allocations are
    /// not carried over.
    /// </summary>
    private void DuplicateDocument()
    {
        // Works from the entity built from the current model, including any unsaved edits.
        var document = DocumentModel.GetEntity();
        
        // Without an Id the next Save creates a new document instead of updating the source.
        document.Id = null;

        foreach (var documentLine in document.DocumentLines ?? [])
        {
            documentLine.Id = null;
            // Line Ids are cleared so the lines are inserted as new rows. Allocations are reset so
            // none are attached to the copy.
            documentLine.DocumentLineAllocations = new();
        }

        var documentModel = new DocumentModel(document)
        {
            Date = DateTime.Today,
            DocumentStatus = GetInitialDocumentStatus()
        };
        // The copy starts unchanged, so Save is disabled until the user edits it.
        documentModel.IsChanged = false;
        DocumentModel = documentModel;

        var documentStatusMapping = _documentTypeDocumentStatusMappings.First(m =>
            m.DocumentTypeId == _ecDocumentType?.Id && m.DocumentStatusId == DocumentModel.DocumentStatusId);
        IsClosed = documentStatusMapping.IsFinal;
        AllowEdit = documentStatusMapping.AllowEdit;
        OnPropertyChanged(nameof(IsConfirmButtonVisible));
        OnPropertyChanged(nameof(IsCancelDocumentButtonVisible));
    }

    /// <summary>
    /// Throws when the document is missing or was returned without lines. Save, Delete and
    /// InitializeAsync catch this; the navigation commands do not.
    /// </summary>
    public async Task LoadDocumentAsync(Guid documentId)
    {
        // DocumentUtil.DocumentECIncludes names the related data loaded with the document.
        Document? document = await _documentService.FindByIdAsync(documentId, DocumentUtil.DocumentECIncludes);
        if (document is null)
        {
            throw new Exception("Documento não encontrado");
        }

        if (document.DocumentLines is null)
        {
            throw new Exception("Documento sem linhas");
        }

        var documentModel = new DocumentModel(document);

        // Replaces the loaded status with the same-Id instance from DocumentStatuses. If the list
        // lacks it, the loaded instance is appended so the list still contains the current status.
        if (documentModel.DocumentStatus is not null)
        {
            var source = DocumentStatuses.FirstOrDefault(ds => ds.Id == documentModel.DocumentStatusId);
            if (source is null)
                DocumentStatuses.Add(documentModel.DocumentStatus);
            else
                documentModel.DocumentStatus = source;
        }

        // Series is matched by SeriesId to an instance from the Series list, or set to null if
        // none matches.
        documentModel.Series = Series.FirstOrDefault(s => s.Id == documentModel.SeriesId);
        documentModel.IsChanged = false;
        DocumentModel = documentModel;

        // Queued on the current thread's dispatcher at ApplicationIdle and awaited. IsChanged is
        // cleared again after pending higher-priority work has run, so writes made while the view
        // takes up the new model do not leave it marked changed.
        await Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(() =>
            {
                DocumentModel.IsChanged = false;
            })
        );

        // First throws if the EC type has no mapping for the loaded status.
        var documentStatusMapping = _documentTypeDocumentStatusMappings.First(m =>
            m.DocumentTypeId == _ecDocumentType?.Id && m.DocumentStatusId == DocumentModel.DocumentStatusId);
        IsClosed = documentStatusMapping.IsFinal;
        AllowEdit = documentStatusMapping.AllowEdit;

        OnPropertyChanged(nameof(IsConfirmButtonVisible));
        OnPropertyChanged(nameof(IsCancelDocumentButtonVisible));
    }

    /// <summary>
    /// Reacts to changes inside DocumentModel, which the DocumentModel attributes do not cover.
    /// </summary>
    private void DocumentModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(DocumentModel.IsChanged):
                // Save is enabled exactly while IsChanged is true, so its CanExecute is
                // re-evaluated on every toggle.
                SaveCommand.NotifyCanExecuteChanged();
                break;
            case nameof(DocumentModel.Customer):
                // Selecting a customer replaces the delivery address with its fiscal address.
                // Clearing the customer sets it to null.
                DocumentModel.DeliveryCustomerAddress = DocumentModel.Customer?.FiscalAddress;
                break;
        }
    }

    /// <summary>
    /// Handles property changes raised by an individual line. Senders of other types are ignored.
    /// </summary>
    private void DocumentModel_DocumentLinePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (sender is not DocumentLineModel documentLine)
        {
            return;
        }

        switch (e.PropertyName)
        {
            case nameof(DocumentLineModel.Product):
                if (documentLine.Product is null)
                {
                    documentLine.UOM = null!;
                }
                else
                {
                    // The default purchase UOM takes precedence over the product's base UOM. The
                    // result is taken from Uoms by Id and is null if it is not listed there.
                    var defaultUomId = documentLine.Product.DefaultPurchaseUOM?.Id ?? documentLine.Product.UOM?.Id;
                    var uom = Uoms.FirstOrDefault(u => u.Id == defaultUomId);
                    documentLine.UOM = uom!;
                }
                break;
        }
    }
    
    /// <summary>
    /// CanPrintDocument disables this command until the document has been stored, because the print
    /// dialog needs an Id.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanPrintDocument))]
    private void PrintDocument()
    {
        if (DocumentModel.Id is null)
        {
            return;
        }

        var dialog = new DocumentPrintDialog(DocumentModel.Id.Value)
        {
            Owner = Window
        };
        dialog.ShowDialog();
    }
    
    private bool CanPrintDocument()
    {
        if (DocumentModel.Id is null)
        {
            return false;
        }

        return true;
    }

    [RelayCommand]
    private void CustomerSearch()
    {
        // Only active customers are offered, and their addresses are loaded with them.
        CustomerFilter filter = new() { IsActive = true };
        string[] include = [nameof(Customer.CustomerAddresses)];
        var dialog = new CustomerSearchWindow(filter, include)
        {
            Owner = Window
        };
        // Closing or cancelling the dialog leaves the current customer untouched.
        if (dialog.ShowDialog() is null || dialog.Result is null)
        {
            return;
        }

        DocumentModel.Customer = new CustomerModel(dialog.Result);
    }
    
    
    [RelayCommand]
    private void CustomerClear()
    {
        DocumentModel.Customer = null!;
    }

    /// <summary>
    /// Opens the product search only when the selected line has no reference typed. A typed
    /// reference is resolved by OnReferenceLostFocus instead.
    /// </summary>
    [RelayCommand]
    private async Task ReferenceDoubleClick()
    {
        if (SelectedLine is null)
        {
            return;
        }

        if (string.IsNullOrWhiteSpace(SelectedLine.ProductReference))
        {
            // The search is limited to the packaged-egg product type.
            var dialog = new ProductSearchWindow(null, null, ProductType.PackagedEggId)
            {
                Owner = Window
            };
            var result = await dialog.ShowDialogSafeAsync();
            if (result != true || dialog.Result is null)
            {
                return;
            }

            await LoadProduct(SelectedLine, dialog.Result.Id!.Value);
        }
    }

    /// <summary>
    /// Resolves the reference typed into the selected line and returns whether the line now holds a
    /// valid product. A blank reference opens the search dialog. A reference equal to the current
    /// product's reference is accepted without reloading. Any other reference is looked up, and
    /// false is returned when no product has it.
    /// </summary>
    public async Task<bool> OnReferenceLostFocus()
    {
        if (SelectedLine is null)
        {
            return false;
        }

        if (string.IsNullOrWhiteSpace(SelectedLine.ProductReference))
        {
            var dialog = new ProductSearchWindow(null, null, ProductType.PackagedEggId)
            {
                Owner = Window
            };
            if (dialog.ShowDialog() != true || dialog.Result is null)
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
        else
        {
            var product = await _productService.FindByReferenceAsync(SelectedLine.ProductReference);
            if (product is null)
            {
                return false;
            }

            await LoadProduct(SelectedLine, product.Id!.Value);
            return true;
        }
    }

    /// <summary>
    /// Loads the product with its UOM-related data so the line can offer its sales UOM options. It
    /// throws when the product is missing or cannot be sold, leaving the line unchanged.
    /// </summary>
    protected async Task LoadProduct(DocumentLineModel documentLine, Guid productId)
    {
        string[] includes =
        [
            nameof(Product.DefaultPurchaseUOM), nameof(Product.DefaultSalesUOM), nameof(Product.ProductType),
            nameof(Product.ProductUoms), $"{nameof(Product.ProductUoms)}.{nameof(ProductUom.UOM)}",
            nameof(Product.StockTrackingType), nameof(Product.UOM)
        ];
        var product = await _productService.FindByIdAsync(productId, includes);
        if (product is null)
        {
            throw new Exception("Producto não encontrado");
        }

        if (!product.CanBeSold)
        {
            throw new Exception($"Producto não disponivel para venda");
        }
        
        documentLine.Product = new ProductModel(product);
        // Picks the option flagged as default sales UOM, else the first option, else null when the
        // product has none.
        documentLine.SelectedUomOption = documentLine.SalesUomOptions.FirstOrDefault(o => o.IsDefaultSalesUom) ??
                                         documentLine.SalesUomOptions.FirstOrDefault();
    }

    /// <summary>
    /// Called when the user moves past the last cell of a line, and always adds a new empty line.
    /// </summary>
    public bool OnEndOfLine()
    {
        AddLine();
        return true;
    }

    [RelayCommand]
    public void AddLine()
    {
        // The new line starts empty and is selected. Save later drops it if no product was set.
        var documentLine = new DocumentLineModel();
        DocumentModel.DocumentLines.Add(documentLine);
        
        SelectedLine = documentLine;
    }

    [RelayCommand]
    public async Task AddProduct()
    {
        // mostra o dialog
        var dialog = new ProductSearchWindow(null, null, ProductType.PackagedEggId)
        {
            Owner = Window
        };
        
        // Nothing is added if the user cancels the search.
        if (dialog.ShowDialog() != true || dialog.Result is null)
        {
            return;
        }
        
        // The line is added and selected before the product is loaded, so the line already exists
        // in the grid if loading throws.
        var documentLine = new DocumentLineModel();
        DocumentModel.DocumentLines.Add(documentLine);
        SelectedLine = documentLine;
        await LoadProduct(SelectedLine, dialog.Result.Id!.Value);
    }

    [RelayCommand(CanExecute = nameof(CanRemoveLine))]
    public async Task RemoveLine()
    {
        if (SelectedLine is null)
        {
            return;
        }

        // The index is taken before removal so the selection can stay at the same position.
        int index = DocumentModel.DocumentLines.IndexOf(SelectedLine);
        DocumentModel.DocumentLines.Remove(SelectedLine);

        if (DocumentModel.DocumentLines.Count == 0)
        {
            return;
        }

        //seleccione se there a next line or the last line
        int nextLineIndex = Math.Min(index, DocumentModel.DocumentLines.Count - 1);
        // Example: with three lines, removing index 2 leaves two and selects index 1. Removing
        // index 0 selects the line that was second.
        SelectedLine = DocumentModel.DocumentLines[nextLineIndex];
        await Task.CompletedTask;
    }

    private bool CanRemoveLine()
    {
        return SelectedLine is not null;
    }

    [RelayCommand]
    public void GridDoubleClick(DocumentLine selectedLine)
    {
    }

    [RelayCommand]
    public void Cancel()
    {
        RequestClose?.Invoke();
    }

    /// <summary>
    /// Shows the validator's reason and returns false on failure, so the caller can stop without
    /// saving.
    /// </summary>
    protected bool Validate(Document document)
    {
        var result = _documentValidator.Validate(document);

        if (!result.IsValid)
        {
            _messageDialogService.ShowError(result.Reason, "Erro Validação");
            return false;
        }

        return true;
    }

    [RelayCommand(CanExecute = nameof(CanSave))]
    public async Task Save(DocumentStatus? newDocumentStatus = null)
    {
        // A clone is used so that dropping empty lines and applying a new status do not touch the
        // model on screen. If validation fails, the model keeps its old status.
        Document document = DocumentModel.GetEntity().GetClone();
        
        // excluir linhas vazias
        document.DocumentLines = document.DocumentLines.Where(dl => dl.Product is not null).ToList();
        
        // SaveAndConfirm and CancelDocument pass a status here, so their status change and any
        // pending edits go out in one save.
        if (newDocumentStatus is not null)
        {
            document.DocumentStatus = newDocumentStatus;
            document.DocumentStatusId = newDocumentStatus.Id;
        }

        if (!Validate(document))
        {
            return;
        }

        // Chosen before saving, because after the save the document always has an Id.
        string message = document.Id.HasValue ? "Registo Atualizado!" : "Registo Criado!";

        try
        {
            var id = await _documentService.SaveDocumentAsync(document);
            // Reloading from the stored document brings back server-assigned values and marks the
            // model unchanged.
            await LoadDocumentAsync(id);
            _toastManager.Show(message, "Successo", "WindowArea");
        }
        catch (Exception e)
        {
            StringBuilder sb = new StringBuilder();
            // Collects the message of the exception and of each inner exception, one per line.
            while (e is not null)
            {
                sb.AppendLine(e.Message);
                e = e.InnerException!;
            }

            _messageDialogService.ShowError($"Erro: {sb.ToString()}", "Erro");
        }
    }

    protected bool CanSave()
    {
        return DocumentModel.IsChanged;
    }

    [RelayCommand(CanExecute = nameof(CanSaveAndConfirm))]
    public async Task SaveAndConfirm()
    {
        // First throws if DocumentStatuses has no status with code "confirmed".
        var confirmed = DocumentStatuses.First(ds => ds.Code == "confirmed");
        await Save(confirmed);
    }

    /// <summary>
    /// Allowed only while the current status code is "draft" or "open". Having no status disables
    /// it.
    /// </summary>
    protected bool CanSaveAndConfirm()
    {
        if (DocumentModel.DocumentStatus is null)
        {
            return false;
        }

        List<string> editableCodes =
        [
            "draft", "open"
        ];

        if (!editableCodes.Contains(DocumentModel.DocumentStatus.Code))
        {
            return false;
        }

        return true;
    }

    [RelayCommand(CanExecute = nameof(CanCancelDocument))]
    public async Task CancelDocument()
    {
        // Asks for confirmation, because canceling cannot be undone.
        if (_messageDialogService.Show("Tem a certeza que quer cancelar este documento?\nEsta ação não pode ser anulada.",
                "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Warning) != MessageDialogResult.Yes)
        {
            return;
        }
        
        // First throws if DocumentStatuses has no status with code "canceled".
        var canceled = DocumentStatuses.First(ds => ds.Code == "canceled");
        await Save(canceled);
    }

    /// <summary>
    /// Cancellation is allowed from "draft", "open" or "confirmed". A document with no status
    /// cannot be cancelled.
    /// </summary>
    protected bool CanCancelDocument()
    {
        if (DocumentModel.DocumentStatus is null)
        {
            return false;
        }

        List<string> editableCodes =
        [
            "draft", 
            "open",
            "confirmed"
        ];

        if (!editableCodes.Contains(DocumentModel.DocumentStatus.Code))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Replaces the current model with a fresh one without checking IsChanged.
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
    /// Despite its name, this sets the stored document's status to "canceled" through the service
    /// and reloads it. Unlike CancelDocument, edits not yet saved are not sent.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanDelete))]
    private async Task Delete()
    {
        if (DocumentModel.Id is null)
        {
            return;
        }

        if (_messageDialogService.Show("Tem a certeza que quer cancelar este documento?", "Confirmação",
                MessageDialogButton.YesNo, MessageDialogIcon.Warning) != MessageDialogResult.Yes)
        {
            return;
        }

        try
        {
            await _documentService.SetDocumentStatusAsync(DocumentModel.Id.Value,
                "canceled");
            await LoadDocumentAsync(DocumentModel.Id.Value);
        }
        catch (Exception e)
        {
            // Errors from the status change or the reload are shown and the current model is kept.
            _messageDialogService.Show($"Erro ao cancelar documento: {e.Message}", "");
        }
    }

    /// <summary>
    /// Needs a stored document that is not already canceled.
    /// </summary>
    protected bool CanDelete()
    {
        if (DocumentModel.Id is null)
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
    /// The navigation commands move within documents of the EC type in the current series. They
    /// reload only when a different document is found.
    /// </summary>
    [RelayCommand]
    private async Task First()
    {
        if (_ecDocumentType is null || DocumentModel.Series is null)
        {
            return;
        }

        Document? document =
            await _documentService.GetFirstAsync(_ecDocumentType.Id!.Value, DocumentModel.Series.Id!.Value);
        if (document is not null && document.Id != DocumentModel.Id)
        {
            await LoadDocumentAsync(document.Id!.Value);
        }
    }

    /// <summary>
    /// Next and Previous also need a stored document as the reference point. For a new document
    /// they do nothing.
    /// </summary>
    [RelayCommand]
    private async Task Next()
    {
        if (DocumentModel.Id is null)
        {
            return;
        }

        if (_ecDocumentType is null || DocumentModel.Series is null)
        {
            return;
        }

        Document? document = await _documentService.GetNextAsync(_ecDocumentType.Id!.Value,
            DocumentModel.Series.Id!.Value, DocumentModel.Id.Value);
        if (document is not null && document.Id != DocumentModel.Id)
        {
            await LoadDocumentAsync(document.Id!.Value);
        }
    }

    [RelayCommand]
    private async Task Previous()
    {
        if (DocumentModel.Id is null)
        {
            return;
        }

        if (_ecDocumentType is null || DocumentModel.Series is null)
        {
            return;
        }

        Document? document = await _documentService.GetPreviousAsync(_ecDocumentType.Id!.Value,
            DocumentModel.Series.Id!.Value, DocumentModel.Id.Value);
        if (document is not null && document.Id != DocumentModel.Id)
        {
            await LoadDocumentAsync(document.Id!.Value);
        }
    }

    /// <summary>
    /// As with First, Last works even for a new document, since it only needs the EC type and a
    /// series.
    /// </summary>
    [RelayCommand]
    private async Task Last()
    {
        if (_ecDocumentType is null || DocumentModel.Series is null)
        {
            return;
        }

        Document? document =
            await _documentService.GetLastAsync(_ecDocumentType.Id!.Value, DocumentModel.Series.Id!.Value);
        if (document is not null && document.Id != DocumentModel.Id)
        {
            await LoadDocumentAsync(document.Id!.Value);
        }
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
