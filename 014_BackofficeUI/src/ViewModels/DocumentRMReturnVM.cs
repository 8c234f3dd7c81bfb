/*
 * Backs a return screen for a document. The constructor resolves its services through the service
 * locator and starts loading without awaiting it, so the bound DocumentModel stays an empty
 * placeholder until loading finishes. Loading first reads the document types and units of measure,
 * then wraps the passed document. Validate walks the model in a fixed order and stops at the first
 * failure with a warning dialog. Closing is signalled through RequestClose, both from Cancel and
 * when loading fails.
 */
#region

using System.ComponentModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Client.Managers;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

#endregion

namespace Backoffice.UI.ViewModels;

public partial class DocumentRMReturnVM : ObservableObject
{
    #region Fields

    private readonly IEntityEventStore _entityEventStore;
    private readonly SessionManager _sessionManager;
    private readonly IDocumentService _documentService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly ILogger<DocumentRMReturnVM> _logger;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    private readonly IUIThreadHelper _uiThreadHelper;
    private readonly IUOMService _uomService;
    /// <summary>
    /// Null until RefreshData finds the type with code "RM"; Validate refuses to pass while it is
    /// still null.
    /// </summary>
    private DocumentType? _rmDocumentType;

    /// <summary>
    /// Starts as an empty model so bindings have a target before InitializeAsync replaces it with
    /// one built from the passed document.
    /// </summary>
    [ObservableProperty]
    private DocumentModel _documentModel = new();

    #endregion

    #region Constructors

    public DocumentRMReturnVM(Document document)
    {
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
        _logger = ServiceLocator.GetRequiredService<ILogger<DocumentRMReturnVM>>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        _uomService = ServiceLocator.GetRequiredService<IUOMService>();
        // Not awaited: the constructor returns at the first await inside, and errors are handled
        // inside InitializeAsync rather than thrown here.
        InitializeAsync(document);
    }

    #endregion

    #region Properties

    public Window? Window { get; set; }

    /// <summary>
    /// The toolkit generates the Uoms property from this field; RefreshUOMs clears and refills the
    /// same list instance.
    /// </summary>
    [ObservableProperty]
    public List<UOM> uoms = [];

    [ObservableProperty]
    public DocumentLineModel? selectedLine;

    #endregion

    #region Events

    /// <summary>
    /// Raised by Cancel and by a failed load; listeners decide how the screen closes.
    /// </summary>
    public event Action? RequestClose;

    #endregion

    #region Methods

    private async Task InitializeAsync(Document document)
    {
        try
        {
            // Reference data loads before the model is built, so the unit list is filled by the
            // time the lines are shown.
            await RefreshData();
            DocumentModel = new DocumentModel(document);
            // The handler is attached to the new instance only; the placeholder from the field
            // initializer never gets it.
            DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;
        }
        catch (Exception ex)
        {
            // A missing "RM" type also ends up here, because First throws when nothing matches.
            _logger.LogError(ex, "DocumentRMDetailVM.InitializeAsync");
            _messageDialogService.Show(ex.Message, "Erro interno");
            RequestClose?.Invoke();
        }
    }

    protected async Task RefreshData()
    {
        var documentTypes =
            await _documentTypeService.GetAllAsync();
        // First throws when no type has code "RM"; if several match, the first one returned wins.
        _rmDocumentType = documentTypes.First(t => t.Code == "RM");
        Task tk = RefreshUOMs();
        // With a single task this is the same as awaiting it directly.
        await Task.WhenAll(tk);
    }

    protected async Task RefreshUOMs()
    {
        // The fetch and the refill both run on the UI thread, so the list is never changed from a
        // background thread.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            List<UOM> uoms = await _uomService.GetAllAsync();
            Uoms.Clear();
            foreach (UOM uom in uoms)
            {
                Uoms.Add(uom);
            }
        });
    }

    private void DocumentModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(DocumentModel.Supplier):
                break;
        }
    }

    [RelayCommand]
    public void Cancel()
    {
        RequestClose?.Invoke();
    }

    protected async Task<bool> Validate()
    {
        if (_rmDocumentType == null)
        {
            _messageDialogService.Show("Tipo de documento inválido ou vazio", "Erro Validação",
                MessageDialogButton.OK, MessageDialogIcon.Warning);
            return false;
        }

        if (DocumentModel.DocumentType == null)
        {
            _messageDialogService.Show("Tipo de documento inválido ou vazio", "Erro Validação",
                MessageDialogButton.OK, MessageDialogIcon.Warning);
            return false;
        }

        if (DocumentModel.DocumentStatus == null)
        {
            _messageDialogService.Show("Estado de documento inválido ou vazio", "Erro Validação",
                MessageDialogButton.OK, MessageDialogIcon.Warning);
            return false;
        }

        // At least one line must carry a product; lines without one do not count.
        if (DocumentModel.DocumentLines.Where(dl => dl.Product is not null).Count() == 0)
        {
            _messageDialogService.Show("Sem linhas", "Erro Validação",
                MessageDialogButton.OK, MessageDialogIcon.Warning);
            return false;
        }

        foreach (DocumentLineModel dlm in DocumentModel.DocumentLines)
        {
            // Comment lines skip the unit, location and lot checks.
            if (dlm.DocumentLineType != DocumentLineType.Comment)
            {
                if (dlm.UOMId == null)
                {
                    _messageDialogService.Show("Existem linhas sem unidade", "Erro Validação",
                        MessageDialogButton.OK, MessageDialogIcon.Warning);
                    return false;
                }

                foreach (DocumentLineAllocationModel dla in dlm.DocumentLineAllocations)
                {
                    if (dla.DestinationLocation == null)
                    {
                        _messageDialogService.Show("Existem linhas sem Localidade Destino", "Erro Validação",
                            MessageDialogButton.OK, MessageDialogIcon.Warning);
                        return false;
                    }

                    // A lot whose code is empty or only whitespace fails the same way as a missing
                    // lot.
                    if (dla.Lot == null || string.IsNullOrWhiteSpace(dla.Lot.Code))
                    {
                        _messageDialogService.Show("Existem linhas sem Lote atribuido", "Erro Validação",
                            MessageDialogButton.OK, MessageDialogIcon.Warning);
                        return false;
                    }
                }
            }
        }

        // The extra quantity checks apply only when the chosen status has code "finished".
        if (DocumentModel.DocumentStatus.Code == "finished")
        {
            // Sums every allocation of every line; for example, allocations of 0 and 0 give 0 and
            // block closing.
            if (DocumentModel.DocumentLines.SelectMany(dl => dl.DocumentLineAllocations).Sum(dla => dla.Quantity) ==
                0)
            {
                _messageDialogService.Show("Para fechar o documento tem que haver algo a movimentar", "Erro Validação",
                    MessageDialogButton.OK, MessageDialogIcon.Warning);
                return false;
            }

            // The && short-circuits, so the dialog appears only when some line has less ordered
            // than allocated. For example, ordered 5 and allocated 7 prompts, and Cancel then
            // returns false.
            if (DocumentModel.DocumentLines.Any(dl => dl.OrderedQuantity < dl.GetAllocatedQuantity()) &&
                _messageDialogService.Show("Existem linha não satisfeitas\n Tem a certeza que quer fechar o documento?",
                    "Confirmação",
                    MessageDialogButton.OKCancel, MessageDialogIcon.Question) == MessageDialogResult.Cancel)
            {
                return false;
            }
        }

        // Reached only after every check passes or the user confirms with OK.
        return await Task.FromResult(true);
    }

    [RelayCommand(CanExecute = nameof(CanReturn))]
    private async Task Return()
    {
        await Task.CompletedTask;
    }

    protected bool CanReturn()
    {
        // Always true, so the Return command is never disabled.
        return true;
    }

    [RelayCommand]
    private async Task ReturnEverything()
    {
        await Task.CompletedTask;
    }

    #endregion
}
