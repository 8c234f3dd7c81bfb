using Backoffice.UI.Views;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Managers;
using Shared.Client.Services;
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
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

namespace Backoffice.UI.ViewModels;

public partial class DocumentLPDetailVM : ObservableValidator
{
    #region Services
    private readonly IEntityEventStore _entityEventStore;
    private readonly global::Shared.Client.Managers.SessionManager _sessionManager;
    private readonly global::Shared.Interfaces.IBOMService _bomService;

    /// <summary>
    /// Serviço de impressão de documentos
    /// </summary>
    private readonly DocumentPrintingService _documentPrintingService;

    /// <summary>
    /// Serviço de Documentos
    /// </summary>
    private readonly global::Shared.Interfaces.IDocumentService _documentService;

    /// <summary>
    /// Serviço de Estado de Documentos
    /// </summary>
    private readonly global::Shared.Interfaces.IDocumentStatusService _documentStatusService;

    private readonly global::Shared.Interfaces.IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;

    /// <summary>
    /// Serviço de Tipos de Documentos
    /// </summary>
    private readonly global::Shared.Interfaces.IDocumentTypeService _documentTypeService;

    /// <summary>
    /// Serviço de Grader de Ovos
    /// </summary>
    private readonly global::Shared.Interfaces.IEggGraderService _eggGraderService;
    private readonly global::Shared.Interfaces.ILocationService _locationService;

    private readonly ILogger<DocumentLPDetailVM> _logger;

    /// <summary>
    /// Serviço de TipoLotes
    /// </summary>
    private readonly global::Shared.Interfaces.ILotTypeService _lotTypeService;

    /// <summary>
    /// Serviço Mensagens
    /// </summary>
    private readonly IMessageDialogService _messageDialogService;

    private readonly global::Shared.Interfaces.IProductionBatchService _productionBatchService;
    private readonly global::Shared.Interfaces.IProductService _productService;
    private readonly global::Shared.Interfaces.IProductTypeService _productTypeService;

    /// <summary>
    /// Serviço de Séries
    /// </summary>
    private readonly global::Shared.Interfaces.ISeriesService _seriesService;

    private readonly global::Shared.Interfaces.ITerminalService _terminalService;

    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Serviço de UOMs
    /// </summary>
    private readonly global::Shared.Interfaces.IUOMService _uomService;
    #endregion

    //==========================================================
    #region Variáveis e Propriedades
    /// <summary>
    /// Janela que contém esta viewModel
    /// </summary>
    public global::System.Windows.Window? Window { get; set; }

    private readonly DocumentValidator _documentValidator = new();
    // == Documentos e Series ==

    private DocumentType _lpDocumentType;

    private List<DocumentTypeDocumentStatusMapping> _documentTypeDocumentStatusMappings = [];

    // == Entidades/Dados Auxiliares ==

    /// <summary>
    /// Entidade Terminal que será utilizada em todo o processo
    /// </summary>
    private Terminal _terminal;

    /// <summary>
    /// Entidade Instalação pertencente ao Terminal
    /// </summary>
    private Location _terminalBuilding;

    /// <summary>
    /// Entidade Series do terminal (aquela que o Terminal permite que Series seja definida no Documento.
    /// </summary>
    private Series _terminalSeries;

    /// <summary>
    /// Tipo de lote de produção
    /// </summary>
    private LotType _productionLotType;

    /// <summary>
    /// Tipo de Produto pertencente a Matérias Primas
    /// </summary>
    private ProductType _rawEggProductType;

    /// <summary>
    /// Documento que serve de base a esta VM
    /// </summary>
    [ObservableProperty]
    private DocumentModel documentModel = new();

    /// <summary>
    /// Coleção de Estados de Documento
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<DocumentStatus> documentStatuses = [];

    /// <summary>
    /// Coleção de Gestores de Ovos
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<EggGrader> eggGraders = [];

    [ObservableProperty]
    public ObservableCollection<Location> originLocations = [];

    [ObservableProperty]
    public ObservableCollection<Location> destinationLocations = [];

    /// <summary>
    /// Quantidade de produção que o operador colocar
    /// </summary>
    [ObservableProperty]
    public decimal productionQuantity = 1;

    /// <summary>
    /// Lista de UOMs disponíveis
    /// </summary>
    [ObservableProperty]
    public List<UOM> uoms = [];

    /// <summary>
    /// Lista de Series disponíveis
    /// </summary>
    [ObservableProperty]
    public List<Series> series = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor("RemoveComponentLineCommand")]
    public DocumentLineModel? selectedComponentLine;

    [ObservableProperty]
    public ObservableCollection<DocumentLineModel> componentLines = [];

    [ObservableProperty]
    public ObservableCollection<DocumentLineModel> byproductLines = [];

    [ObservableProperty]
    public DocumentLineModel? selectedByproductLine;

    [ObservableProperty]
    private bool isEditMode = false;

    [ObservableProperty]
    private bool isClosed = false;

    #endregion

    public event Action RequestClose;

    public bool CanChangeOriginLocation
    {
        // The origin is locked once the document holds a line of a lot or batch type. Plain
        // component lines do not lock it.
        get => !DocumentModel.DocumentLines.Any(l =>
            l.DocumentLineType is DocumentLineType.OriginProductionBatch or DocumentLineType.DestinationLot or DocumentLineType.ConsumedLot or DocumentLineType.ProducedLot);
    }

    //==========================================================
    #region Construtores
    /// <summary>
    /// Construtor por omissão
    /// </summary>
    public DocumentLPDetailVM(global::System.Guid? documentId = null)
    {
        // Obter os serviços necessários
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
        _bomService = ServiceLocator.GetRequiredService<IBOMService>();
        _documentPrintingService = ServiceLocator.GetRequiredService<DocumentPrintingService>();
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _documentStatusService = ServiceLocator.GetRequiredService<IDocumentStatusService>();
        _documentTypeDocumentStatusMappingService = ServiceLocator.GetRequiredService<IDocumentTypeDocumentStatusMappingService>();
        _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
        _eggGraderService = ServiceLocator.GetRequiredService<IEggGraderService>();
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _logger = ServiceLocator.GetRequiredService<ILogger<DocumentLPDetailVM>>();
        _lotTypeService = ServiceLocator.GetRequiredService<ILotTypeService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productionBatchService = ServiceLocator.GetRequiredService<IProductionBatchService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
        _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        _uomService = ServiceLocator.GetRequiredService<IUOMService>();

        // Inicializar os dados necessários
        _ = InitializeAsync(documentId);
    }
    #endregion


    //==========================================================
    #region Métodos Auxiliares

    private async Task InitializeAsync(Guid? documentId)
    {
        // Any failure while loading data or opening the document shows a message and asks the
        // window to close, so the screen never stays open half-initialized.
        try
        {
            // Must run before the document is prepared or loaded, because the initial status, the
            // series and the locations are all looked up in the collections it fills.
            await RefreshData();

            if (documentId == null)
            {
                PrepareNewDocument();
            }
            else
            {
                await LoadDocumentAsync((Guid)documentId);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "DocumentRMDetailVM.InitializeAsync");
            _messageDialogService.Show(ex.Message, "Erro interno",
                MessageDialogButton.OK, MessageDialogIcon.Warning
                );

            RequestClose?.Invoke();
        }
    }

    protected async Task RefreshData()
    {
        // Documentos e Séries
        var documentTypes = await _documentTypeService.GetAllAsync();
        // First throws when no type with this code exists; the whole screen depends on it.
        _lpDocumentType = documentTypes.First(t => t.Code == "LP");
        _documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetAllAsync();

        // Tipo de Produto de Matérias Primas
        var productTypes = await _productTypeService.GetAllAsync();
        _rawEggProductType = productTypes.First(pt => pt.Code == "rawegg");

        // Obter o TipoLote de Produção
        var lotTypes = await _lotTypeService.GetAllAsync();
        _productionLotType = lotTypes.First(lt => lt.Code == "finishedProduct");


        // Statuses are loaded before the lists below so that GetInitialDocumentStatus can find the
        // initial status in DocumentStatuses.
        await RefreshDocumentStatuses();

        // Recarregar os dados necessários para ecrã
        await RefreshTerminal();

        // Recarregar os dados necessários
        await Task.WhenAll(
            RefreshEggGraders(),
            RefreshSeries(),
            RefreshUOMs(),
            RefreshDestinationLocations(),
            RefreshOriginLocations()
        );

    }

    protected async Task RefreshEggGraders()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var items = await _eggGraderService.GetAllAsync();
            EggGraders.Clear();
            items.ForEach(EggGraders.Add);
        });
    }

    protected async Task RefreshDocumentStatuses()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var includes = new string[] { nameof(DocumentStatus) };

            // Only mappings marked CanBeSelected and carrying a status are offered, in SortOrder.
            // A loaded document whose status is not in this list has its status added in
            // LoadDocumentAsync.
            var documentStatusesForDocumentType = (await _documentTypeDocumentStatusMappingService.GetByDocumentTypeIdAsync(_lpDocumentType.Id!.Value, includes))
                .OrderBy(dsm => dsm.SortOrder)
                .Where(dsm => dsm.DocumentStatus != null && dsm.CanBeSelected)
                .Select(dsm => dsm.DocumentStatus)
                .ToList();

            DocumentStatuses.Clear();
            foreach (var status in documentStatusesForDocumentType)
            {
                DocumentStatuses.Add(status);
            }
        });
    }

    protected async Task RefreshTerminal()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // Recuperar o terminal
            _terminal = await _terminalService.FindByIdAsync((Guid)_sessionManager.TerminalId!);
 
            _terminalSeries = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value);

            _terminalBuilding = await _locationService.FindByIdAsync(_terminal.LocationId!.Value);

            // When the terminal's location has a parent, the parent is used as the building. Only
            // one level is climbed.
            if (_terminalBuilding.ParentId != null)
                _terminalBuilding = await _locationService.FindByIdAsync(_terminalBuilding.ParentId!.Value);

        });
    }


    protected async Task RefreshSeries()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var series = await _seriesService.GetAllAsync();

            // Guarda o SeriesId selecionado
            Guid? selectedSeriesId = DocumentModel.Series?.Id;
            // The selection is cleared before the list is replaced, so the ComboBox never points
            // at an item from the old list. It is then reselected by Id among the new instances.
            DocumentModel.Series = null; // Evita referência inválida

            Series.Clear();
            foreach (var s in series)
                Series.Add(s);
            Series = new List<Series>(Series);

            // Restabelece a referência correta, se necessário
            if (selectedSeriesId.HasValue)
            {
                DocumentModel.Series = Series.FirstOrDefault(s => s.Id == selectedSeriesId);
            }
        });
    }

    protected async Task RefreshUOMs()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var items = await _uomService.GetAllAsync();
            Uoms.Clear();
            items.ForEach(Uoms.Add);
        });
    }

    protected async Task RefreshOriginLocations()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // Buscar os armazéns com stock que podem fornecer componentes de produção
            var items = await _locationService.GetAllAsync(
                filter: new LocationFilter { 
                    HasStock = true,
                    CanSupplyProductionComponents = true,
                });

            // Guarda o LocationId selecionado 
            var selectedPavilionId = DocumentModel.OriginLocation != null
                ? DocumentModel.OriginLocation.Id
                : (Guid?)null;

            OriginLocations.Clear();
            foreach (var item in items)
                OriginLocations.Add(item);

            // Reselection works by Id, so the restored origin is the new instance from the
            // reloaded list.
            DocumentModel.OriginLocation = null; // Evita referência inválida

            // Restabelece a referência correta, se necessário
            if (selectedPavilionId != null)
            {
                DocumentModel.OriginLocation = OriginLocations.FirstOrDefault(p => p.Id == selectedPavilionId);
            }

            // Se o armazém recarregado não seja pertencente a nada, escolher o primeiro armazém
            // Bug que não deixa selecionar o primeiro armazém no ComboBox inicialmente.
            if (DocumentModel.OriginLocation == null && OriginLocations.Count() > 0)
            {
                DocumentModel.OriginLocation = OriginLocations.FirstOrDefault();
            }

        });
    }

    protected async Task RefreshDestinationLocations()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            DestinationLocations.Clear();

            // Without an origin the destination list stays empty and DestinationLocation is left
            // unchanged.
            if (DocumentModel.OriginLocation == null)
                return;

            // Destinations are the siblings under the origin's parent, or the origin's children
            // when it has no parent. The origin itself is always excluded.
            Guid? selectedParentLocation = DocumentModel.OriginLocation.ParentId ?? DocumentModel.OriginLocation.Id ;

            // Buscar as salas pertencentes ao Armazém pai dos Armazéns de Stock
            var items = (await _locationService.GetAllAsync(
                    filter: new LocationFilter { 
                        HasStock = true,
                        ParentId = (Guid)selectedParentLocation,
                        CanStoreFinishedProducts = true 
                    }
                    ))
                .Where(l => l.Id != DocumentModel.OriginLocation.Id)
                .ToList();

            // Guarda o LocationId selecionado 
            var selectedWarehouseId = DocumentModel.DestinationLocation != null
                ? DocumentModel.DestinationLocation.Id
                : (Guid?)null;

            DocumentModel.DestinationLocation = null; // Evita referência inválida
            DestinationLocations.Clear();
            foreach (var item in items)
                DestinationLocations.Add(item);

            // Restabelece a referência correta, se necessário
            if (selectedWarehouseId != null)
            {
                DocumentModel.DestinationLocation = DestinationLocations.FirstOrDefault(w => w.Id == selectedWarehouseId);
            }

            // Se o armazém recarregado não seja pertencente a nada, escolher o primeiro armazém
            // Bug que não deixa selecionar o primeiro armazém no ComboBox inicialmente.
            if (DocumentModel.DestinationLocation == null && DestinationLocations.Count() > 0)
            {
                DocumentModel.DestinationLocation = DestinationLocations.FirstOrDefault();
            }

        });
    }

    #endregion

    //==========================================================
    #region Carregar Documento

    private DocumentStatus GetInitialDocumentStatus()
    {
        // Tentar recuperar o Estado inicial apropriado para este tipo de documento
        var initialDocumentStatusMapping = _documentTypeDocumentStatusMappings.First(m => 
            (m.DocumentTypeId == _lpDocumentType?.Id) && 
            m.IsInitial);

        return DocumentStatuses.First(ds => ds.Id == initialDocumentStatusMapping.DocumentStatusId);
    }

    /// <summary>
    /// Prepara um novo documento, por omissão
    /// </summary>
    private void PrepareNewDocument()
    {
        DocumentModel = new DocumentModel()
        {
            Date = DateTime.Today,
            DocumentType = _lpDocumentType,
            DocumentStatus = GetInitialDocumentStatus(),
            Series = Series.FirstOrDefault(s => s.Id == _terminalSeries.Id),
            ProductionDate = DateTime.Now,
            DestinationLocation = DestinationLocations.FirstOrDefault(),
        };

        IsClosed = false;

        // The handler is attached after construction so that the initial values set above do not
        // trigger a BOM lookup or a destination refresh.
        DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;
    }


    /// <summary>
    /// Carrega um documento para edição/visualização
    /// </summary>
    /// <param name="documentId">Id do documento que será editado/visualizado</param>
    public async Task LoadDocumentAsync(Guid documentId)
    {
        // Obtem o documento a partir da Base de Dados
        Document doc = await _documentService.FindByIdAsync(documentId, DocumentUtil.DocumentLPIncludes)
            ?? throw new Exception("Documento não encontrado");

        if (doc.DocumentLines == null)
            throw new Exception("Documento sem linhas");
        
        // Each call replaces DocumentModel. The old model's PropertyChanged handler is left in
        // place but no longer matters, because the binding moves to the new instance.
        DocumentModel = new DocumentModel(doc);

        // Rebinds Series to the instance held in the Series list so that the ComboBox can match it
        // by reference.
        DocumentModel.Series = Series.FirstOrDefault(s => s.Id == DocumentModel.SeriesId);

        // Verifica se o status do doc está na lista, senão, adiciona-o
        if (DocumentModel.DocumentStatus != null)
        {
            var documentStatus = DocumentStatuses.FirstOrDefault(ds => ds.Id == DocumentModel.DocumentStatusId);
            if (documentStatus == null)
            {
                DocumentStatuses.Add(DocumentModel.DocumentStatus);
            }
            else //Por algum motivo, o documentStatus volta a ser NULL ao chamar método enviar
            {
                // Swaps the status for the instance already in the list, so the status ComboBox
                // shows it selected.
                DocumentModel.DocumentStatus = documentStatus;
            }
        }

        // Carregar as Linhas de Documento
        // Linhas de Componentes - usadas para gerir o loaded das ComboBoxes das UOMs
        var documentComponentLines = doc.DocumentLines.Where(dl => 
            dl.DocumentLineType == DocumentLineType.Component)
            .ToList();

        var documentConsumedLotLines = doc.DocumentLines.Where(dl => 
            dl.DocumentLineType == DocumentLineType.ConsumedLot)
            .ToList();

        var documentByproductLines = doc.DocumentLines.Where(dl =>
            dl.DocumentLineType == DocumentLineType.Byproduct)
            .ToList();

        ComponentLines.Clear();

        // Original Component Lines
        foreach (var originalComponentLine in documentComponentLines)
        {
            // Component and consumed-lot lines share one grid: components come first, then
            // consumed lots. Save writes them back in that same order.
            ComponentLines.Add(new DocumentLineModel(originalComponentLine));
        }

        // Consumed Lot Lines
        foreach (var consumedLotLine in documentConsumedLotLines)
        {
            ComponentLines.Add(new DocumentLineModel(consumedLotLine));
        }

        ByproductLines.Clear();
        foreach (var byproductLine in documentByproductLines)
        {
            ByproductLines.Add(new DocumentLineModel(byproductLine));
        }

        // Aplicar "modo de edição"
        var isALockedStatusMapping = _documentTypeDocumentStatusMappings.First(m =>
            m.DocumentTypeId == _lpDocumentType?.Id &&
            m.DocumentStatusId == DocumentModel.DocumentStatusId);
        IsClosed = isALockedStatusMapping.IsFinal;

        // The destinations depend on the loaded origin. The handler is not attached yet, so the
        // refresh is called directly.
        await RefreshDestinationLocations();

        DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;
    }


    /// <summary>
    /// The document takes the product's active BOM (BOMs carry no validity dates); none when the
    /// product is cleared.
    /// </summary>
    private async Task RefreshBomAsync()
    {
        List<BOM> boms = DocumentModel.ProductId == null ? [] : await _bomService.GetByProductIdAsync(DocumentModel.ProductId.Value);
        DocumentModel.BOM = boms.FirstOrDefault(b => b.IsActive);
    }

    private void DocumentModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(DocumentModel.Product):
                _ = RefreshBomAsync();
                DocumentModel.ProductPackaging = DocumentModel.Product?.ProductPackagings?.FirstOrDefault();
                break;
            case nameof(DocumentModel.OriginLocation):
                // Fire-and-forget. The destination list and its selection are rebuilt for the new
                // origin.
                _ = RefreshDestinationLocations();
                break;
            default:
                break;
        }
    }


    protected async Task<Product?> ShowProductSearchWindow(ProductFilter? filter = null)
    {
        ProductSearchWindow w = new(filter)
        {
            Owner = this.Window // Ligar a VM à janela
        };
        // Apresenta a janela e se fechar com Ok então carrega o produto
        var dialogResult = w.ShowDialog();
        // Treats Cancel, as well as an OK that left no result, as "no product chosen". A null
        // dialog result with a result still counts as chosen.
        if ((dialogResult != null && dialogResult == false) || w.Result == null) return null; 

        // Carregar o Produto apenas com os campos minimos.
        return await _productService.FindByIdAsync((Guid)w.Result.Id!, ProductUtil.MinimalIncludes);
    }


    public async Task<bool> OnReferenceLostFocus()
    {
        if (SelectedComponentLine == null) return false;

        // Clear was clicked.
        if (String.IsNullOrWhiteSpace(SelectedComponentLine.ProductReference))
        {
            // Open AdvancedSearch/Search Window
            var result = await ShowProductSearchWindow();

            if (result == null) return false;

            await LoadProduct(SelectedComponentLine, (Guid)result.Id!);
            return true;
        }

        // Product is the same. Nothing to do
        if (SelectedComponentLine.ProductReference == (SelectedComponentLine.Product?.Reference ?? "")) return true;

        // Fetch and assign product. Verify that it's a product that can be consumed in production
        var foundProducts = await _productService.FindByReferenceAsync(SelectedComponentLine.ProductReference!, [nameof(UOM)]);

        // The products found are not assigned to the line; only a null result returns false.
        if (foundProducts == null) return false;
        return true;
    }

    public async Task<bool> OnByproductReferenceLostFocus()
    {
        if (SelectedByproductLine == null) return false;

        // Clear was clicked.
        if (String.IsNullOrWhiteSpace(SelectedByproductLine.ProductReference))
        {
            // Open AdvancedSearch/Search Window
            var result = await ShowProductSearchWindow();

            if (result == null) return false;

            await LoadProduct(SelectedByproductLine, (Guid)result.Id!);
            return true;
        }

        return true;
    }
    
    /// <summary>
    /// Load Product to lines and initializes line 
    /// </summary>
    /// <param name="documentLine"></param>
    /// <param name="productId"></param>
    /// <returns></returns>
    /// <exception cref="Exception"></exception>
    public async Task LoadProduct(DocumentLineModel documentLine, Guid productId)
    {

        var includes = new string[] { "EggProductionSystem", "DefaultPurchaseUOM", "DefaultSalesUOM", 
            "EggGrade", 
            "ProductEggSizeMappings", "ProductEggSizeMappings.EggSize",
            "ProductType", 
            "ProductUoms", "ProductUoms.UOM",
            "StockTrackingType", "UOM"
        };

        var product = await _productService.FindByIdAsync(productId, includes);

        if (product == null)
            throw new Exception("Producto não encontrado");

        var productModel = new ProductModel(product);

        // Define o produto da linha
        documentLine.Product = productModel;

        // Defines a new DocumentLineAllocation that will hold the product
        documentLine.DocumentLineAllocations.Clear();
        documentLine.DocumentLineAllocations.Add(new DocumentLineAllocationModel
        {
            Product = productModel,
            Quantity = documentLine.Quantity,
            UOM = documentLine.UOM,
        });

        // Propagar as alterações para o UI
        this.OnPropertyChanged(nameof(CanChangeOriginLocation));
        
        return;
    }

    public async Task<bool> OnEndOfLine()
    {
        await AddComponentLine();
        return true;
    }
    #endregion

    //==========================================================
    #region Validação de Campos

    /// <summary>
    /// Valida o documento
    /// </summary>
    /// <param name="document"></param>
    /// <returns></returns>
    protected bool Validate(Document document)
    {
        // Documento
        var validationResult = _documentValidator.Validate(document);
        if (!validationResult.IsValid)
        {
            _messageDialogService.ShowError(validationResult.Reason!, "Erro Validação");
            return false;
        }

        return true;
    }
    #endregion


    #region Comandos

    // Limpar o produto
    [RelayCommand]
    protected void ProductClear()
    {
        DocumentModel.Product = null;
    }

    [RelayCommand]
    public void LineDetails(DocumentLineModel? selectedLineModel)
    {
        if (selectedLineModel == null) return;

        // The dialog edits a clone, so cancelling leaves the grid line untouched.
        DocumentLine selectedLine = selectedLineModel.GetEntity().GetClone();

        var detailWin = new DocumentLineDetailDialog(true, DocumentModel, selectedLine, []);
        detailWin.Owner = Window;
        var result = detailWin.ShowDialog();
        if (result == null || result == false || detailWin.Result == null) return;

        int index = ComponentLines.IndexOf(selectedLineModel);
        // The line may have been removed from the grid while the dialog was open; nothing is
        // replaced in that case.
        if (index < 0) return;

        // Update para "reset" o item na Grid
        var updatedLine = new DocumentLineModel(detailWin.Result);
        updatedLine.RecalculateQuantity();

        // Replacing the item at the same index makes the grid redraw the row, where editing the
        // item in place would not.
        ComponentLines.RemoveAt(index);                         // Remove a linha antiga
        ComponentLines.Insert(index, updatedLine);              // Insere a linha atualizada na mesma posição
    }

    
    [RelayCommand]
    public async Task AddComponentLine()
    {
        // Create the new line
        var newLine = new DocumentLineModel();

        if (SelectedComponentLine == null)
        {
            ComponentLines.Add(newLine);
        }
        else
        {
            // The new line goes directly after the selected one; IndexOf returns -1 when the
            // selection is not in the grid, which puts the line at the start.
            int index = ComponentLines.IndexOf(SelectedComponentLine) + 1;
            ComponentLines.Insert(index, newLine);
        }

        SelectedComponentLine = newLine;

        await Task.CompletedTask;
    }

    [RelayCommand(CanExecute = nameof(CanRemoveComponentLine))]
    public async Task RemoveComponentLine()
    {
        if (SelectedComponentLine == null) return;

        int index = ComponentLines.IndexOf(SelectedComponentLine);
        ComponentLines.Remove(SelectedComponentLine);

        // Atualiza a seleção de acordo com a posição da linha removida
        if (ComponentLines.Count == 0) return;

        // Selects the row that took the removed row's place, or the new last row. For example,
        // removing index 3 of 4 rows selects index 2.
        int newIndex = System.Math.Min(index, ComponentLines.Count - 1);
        SelectedComponentLine = ComponentLines[newIndex];

        OnPropertyChanged(nameof(CanChangeOriginLocation));

        await Task.CompletedTask;
    }

    private bool CanRemoveComponentLine()
    {
        if (SelectedComponentLine == null) return false;

        // Lines of type Component cannot be removed; only other line types, such as consumed lots
        // or new lines, are eligible.
        if (SelectedComponentLine.DocumentLineType == DocumentLineType.Component)
        { 
            return false; 
        }

        return true;
    }


    // Gerir manualmente
    [RelayCommand]
    public async Task GridDoubleClick()
    {

        await Task.CompletedTask;
    }

    /// <summary>
    /// Fechar a janela
    /// </summary>
    [RelayCommand]
    public async Task Cancel()
    {
        RequestClose?.Invoke();
        await Task.CompletedTask;
    }



    [RelayCommand]
    public async Task AddByproductLine()
    {
        var newLine = new DocumentLineModel
        {
            DocumentLineType = DocumentLineType.Byproduct
        };

        ByproductLines.Add(newLine);

        await Task.CompletedTask;
    }

    [RelayCommand]
    public async Task RemoveByproductLine()
    {
        if (SelectedByproductLine == null) return;

        int index = ByproductLines.IndexOf(SelectedByproductLine);
        ByproductLines.Remove(SelectedByproductLine);

        // Atualiza a seleção de acordo com a posição da linha removida
        if (ByproductLines.Count == 0) return;

        int newIndex = System.Math.Min(index, ByproductLines.Count - 1);
        SelectedByproductLine = ByproductLines[newIndex];

        await Task.CompletedTask;
    }
    #endregion

    #region Commands

    [RelayCommand]
    public async Task Save(DocumentStatus? newDocumentStatus = null)
    {
        // Setting Destination Location, on the grids' lines as well, since those are the ones saved
        foreach (var line in DocumentModel.DocumentLines.Concat(ComponentLines).Concat(ByproductLines))
        {
            foreach (var allocation in line.DocumentLineAllocations)
            {
                allocation.DestinationLocation = DocumentModel.DestinationLocation;
            }
        }

        // Get the updated entity from the model
        var document = DocumentModel.GetEntity();

        // Converter as linhas de volta para Document.DocumentLines
        // Lines of the kinds no grid holds (primary product, product, finished product...) are kept
        // from the model; the grids' lines replace the rest. This comes first, so empty lines are
        // dropped and the document is validated as it will be saved.
        document.DocumentLines = [
            .. document.DocumentLines.Where(dl => dl.DocumentLineType is not (DocumentLineType.Component or DocumentLineType.ConsumedLot or DocumentLineType.Byproduct)),
            .. ComponentLines.Select(l => l.GetEntity()),
            .. ByproductLines.Select(l => l.GetEntity())
        ];

        // Remove todas as linhas estão vazias
        document.DocumentLines = document.DocumentLines
            .Where(dl => dl.DocumentLineType == DocumentLineType.PrimaryProduct || dl.DocumentLineType == DocumentLineType.Product || dl.Product != null)
            .ToList();

        // Alterar valor de documentStatus se foi passado como argumento
        if (newDocumentStatus != null)
        {
            // Both the navigation and the Id are set, so the validator and the save see the same
            // status whichever of the two they read.
            document.DocumentStatus = newDocumentStatus;
            document.DocumentStatusId = (Guid)newDocumentStatus.Id!;
        }

        // Validar o documento
        if (!Validate(document))
            return;

        // Indica se é uma operação de INSERT ou não
        string message = document.Id == null
            ? "Registo Criado!"
            : "Registo Atualizado!";

        // Inserir
        try
        {
            Guid documentId = await _documentService.SaveDocumentAsync(document);

            // Reloading by the returned id builds a fresh DocumentModel, so the lines, status and
            // IsClosed all come from the stored state. The success message is shown only after
            // this reload completes.
            await LoadDocumentAsync(documentId);

            // Mostra a mensagem após gravar com sucesso
            _messageDialogService.Show(message,"Successo", MessageDialogButton.OK, MessageDialogIcon.Information);

        }
        catch (Exception ex)
        {
            StringBuilder lError = new();
            // Walks the InnerException chain so that each nested message becomes one line of the
            // error text; the loop stops when it reaches null.
            while (ex != null)
            {
                lError.AppendLine(ex.Message);
                ex = ex.InnerException!;
            }

            _messageDialogService.ShowError("Erro: " + lError, "Erro");
        }       
    }

    [RelayCommand]
    public async Task SaveAndFinish()
    {
        // Prepar o documentStatus a ser usado nos documentos
        var documentStatus = DocumentStatuses.First(ds => ds.Code == "finished");

        await Save(documentStatus);
    }
    #endregion



}
