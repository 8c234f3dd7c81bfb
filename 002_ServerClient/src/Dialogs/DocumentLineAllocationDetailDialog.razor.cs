/*
 * Renders a MudBlazor dialog, built in code rather than markup, that edits one allocation of a
 * document line and returns that allocation as the dialog result on Confirm. OnInitializedAsync
 * decides whether the document draws from stock, which holds for outgoing, internal and external
 * operations. If it does, it loads the product's stock levels at the document's origin location
 * and derives the lot and packaging choices from them; otherwise it loads the supplier's egg
 * producer codes. The render methods read that state and build a grid whose fields depend on the
 * operation type and on how the product is tracked. Picking a stock level, typing a quantity or
 * scanning a barcode updates the model or the allocation, and Validate checks unit, quantity, lot
 * attributes and available stock before the dialog closes.
 */
using System.Globalization;
using CodeBeam.MudBlazor.Extensions.Options;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using Shared.Client.Services;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.Common.Validators;
using Shared.Interfaces;
using Shared.Util;

namespace Server.Client.Dialogs;

public class DocumentLineAllocationDetailDialog : ComponentBase
{
    /// <summary>
    /// Cascaded by the MudBlazor dialog host. Close() without a result cancels, and
    /// Close(DialogResult.Ok(...)) hands the edited allocation back to the caller.
    /// </summary>
    [CascadingParameter]
    private IMudDialogInstance MudDialog { get; set; } = default!;
    [Parameter, EditorRequired]
    public required Document Document { get; set; }
    [Parameter, EditorRequired]
    public required DocumentLine DocumentLine { get; set; }
    [Parameter, EditorRequired]
    public required DocumentLineAllocation DocumentLineAllocation { get; set; }
    [Parameter, EditorRequired]
    public required List<HandlingUnit> HandlingUnits { get; set; }
    [Parameter, EditorRequired]
    public required BarcodeProcessor BarcodeProcessor { get; set; }
    /// <summary>
    /// The parent passes in a registrar, and OnInitializedAsync gives it HandleTextInputAsync so
    /// the parent can forward scanned or typed text to this dialog.
    /// </summary>
    [Parameter]
    public Action<Func<string, Task>>? RegisterTextInputHandler { get; set; }

    [Inject] private IUOMService UOMService { get; set; } = default!;
    [Inject] private ISupplierService SupplierService { get; set; } = default!;
    [Inject] private ISequenceCounterService SequenceCounterService { get; set; } = default!;
    [Inject] private ISnackbar Snackbar { get; set; } = default!;
    [Inject] private ILotService LotService { get; set; } = default!;
    [Inject] private IJSRuntime JSRuntime { get; set; } = default!;
    [Inject] private IInventoryService InventoryService { get; set; } = default!;
    [Inject] private IHandlingUnitTypeService HandlingUnitTypeService { get; set; } = default!;
    [Inject] private IHandlingUnitService HandlingUnitService { get; set; } = default!;
    [Inject] private IDialogService DialogService { get; set; } = default!;
    [Inject] private ICompanyService CompanyService { get; set; } = default!;

    protected EggProducerCodeValidator EggProducerCodeValidator { get; } = new EggProducerCodeValidator();
    protected DocumentLineAllocationValidator DocumentLineAllocationValidator { get; } = new DocumentLineAllocationValidator();
    protected LotValidator LotValidator { get; } = new LotValidator();

    /// <summary>
    /// Built from DocumentLineAllocation in OnInitializedAsync, and the content area renders
    /// nothing while it is null. The stock-level, quantity and unit fields bind to this model,
    /// while the lot, packaging and lot-attribute fields write to DocumentLineAllocation directly.
    /// </summary>
    protected DocumentLineAllocationModel? DocumentLineAllocationModel { get; set; }
    
    /// <summary>
    /// Filled from AllStockLevels only when the document draws from stock; otherwise it stays
    /// empty.
    /// </summary>
    protected List<Lot> Lots = [];
    
    /// <summary>
    /// Every stock level of this product at the document's origin location, loaded by
    /// RefreshAllStockLevels. It is the source for Lots, ProductPackagings and the availability
    /// checks.
    /// </summary>
    protected List<StockLevel> AllStockLevels = [];
    /// <summary>
    /// Filled only for documents that do not draw from stock, with the codes of the supplier's egg
    /// producer sites.
    /// </summary>
    private List<string> EggProducerCodes = [];
    private List<ProductPackaging> ProductPackagings = [];

    /// <summary>
    /// TryProcessBarcodeAsync reads and writes this through Interlocked and Volatile, so at most
    /// one barcode is processed at a time.
    /// </summary>
    private int _isProcessingBarcode = 0; // 0 = not running, 1 = running
    /// <summary>
    /// Both are loaded in OnInitializedAsync before the model is built.
    /// </summary>
    private Company _company = null!;
    private HandlingUnitType _palletHandlingUnitType = null!;
    /// <summary>
    /// Set in OnInitializedAsync to the ordered quantity, or to the allocation's starting quantity
    /// when nothing was ordered.
    /// </summary>
    private decimal OriginalQuantity;
    /// <summary>
    /// Set once in OnInitializedAsync and true for Outgoing, Internal and External operations. It
    /// selects stock-based loading, which fields render and whether Validate checks availability.
    /// </summary>
    private bool isSourceStock;

    /// <summary>
    /// Positive when the allocation holds less than OriginalQuantity. For example, 10 ordered and 7
    /// allocated gives 3.
    /// </summary>
    protected decimal QuantityDifference => OriginalQuantity - DocumentLineAllocation.Quantity;

    /// <summary>
    /// A zero difference gives a single non-breaking space instead of "0", so the resulting text is
    /// never empty.
    /// </summary>
    private string QuantityDifferenceStr => QuantityDifference != 0 ? QuantityDifference.ToString("R") : '\u00A0'.ToString();

    /// <summary>
    /// Passes three render fragments to MudDialog as its title, content and action slots.
    /// DefaultFocus.FirstChild focuses the first focusable child when the dialog opens.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudBlazor.MudDialog>(0);
        builder.AddComponentParameter(1, "DefaultFocus", DefaultFocus.FirstChild);
        builder.AddAttribute(2, "TitleContent", (RenderFragment)RenderTitleContent);
        builder.AddAttribute(3, "DialogContent", (RenderFragment)RenderDialogContent);
        builder.AddAttribute(4, "DialogActions", (RenderFragment)RenderDialogActions);
        builder.CloseComponent();
    }

    private void RenderTitleContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudText>(0);
        builder.AddComponentParameter(1, "Align", Align.Center);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(title =>
        {
            title.AddContent(0, DocumentLine.Product.Name);
            // The ordered-quantity line appears only when something was ordered. It uses invariant
            // culture with up to six decimals, so 2.5 prints as "2.5" and 3 as "3".
            if (DocumentLine.OrderedQuantity > 0)
            {
                title.OpenElement(1, "p");
                title.AddContent(2, "Quantidade pedida: ");
                title.AddContent(3, DocumentLine.OrderedQuantity.ToString("0.######", CultureInfo.InvariantCulture));
                title.CloseElement();
            }
        }));
        builder.CloseComponent();
    }

    private void RenderDialogContent(RenderTreeBuilder builder)
    {
        // Blazor renders once before the first await in OnInitializedAsync completes, so the model
        // can still be null here; the grid appears on the render after initialization builds it.
        if (DocumentLineAllocationModel is null) return;

        builder.OpenComponent<MudGrid>(0);
        builder.AddComponentParameter(1, "Spacing", 2);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)RenderGridContent);
        builder.CloseComponent();
    }

    /// <summary>
    /// Each grid item owns a fixed block of sequence numbers (0, 10, 20 …). Items that come and go
    /// keep stable sequence numbers for Blazor's diffing, and AddItem uses the next three numbers
    /// of each block.
    /// </summary>
    private void RenderGridContent(RenderTreeBuilder builder)
    {
        var operationType = Document.DocumentType.OperationType;

        // These are the same three operation types that set isSourceStock, so the stock picker
        // appears exactly when stock is drawn from the origin location.
        if (operationType == OperationType.Outgoing || operationType == OperationType.External || operationType == OperationType.Internal)
        {
            AddItem(builder, 0, null, 12, RenderStockLevelField);
        }

        // Quantity and unit sit side by side at xs 6. The items after them span the full width at
        // xs and half the width from the sm breakpoint up.
        AddItem(builder, 10, null, 6, RenderQuantityField);
        AddItem(builder, 20, null, 6, RenderUomField);

        // Packaging is offered only on outgoing documents for products of type "packagedegg". Its
        // options come from ProductPackagings, which is filled from stock because outgoing
        // documents draw from stock.
        if (operationType == OperationType.Outgoing && DocumentLineAllocation.Product.ProductType.Code == "packagedegg")
        {
            AddItem(builder, 30, 6, 12, RenderProductPackagingField);
        }

        // For lot-tracked products, a stock draw shows only the lot picker. Otherwise the lot's
        // own attributes are edited: each one is shown unless its requirement is Hidden, and its
        // label gets the "required" class when the requirement is Required.
        if (DocumentLineAllocation.Product.StockTrackingType.Code == "lot")
        {
            if (isSourceStock)
            {
                AddItem(builder, 40, 6, 12, RenderLotField);
            }
            else
            {
                // This branch dereferences the allocation's Lot, so a lot-tracked product on a
                // document that does not draw from stock must arrive with a Lot set.
                var lot = DocumentLineAllocation.Lot;

                if (lot.EggProducerCodeRequirement != PropertyRequirement.Hidden)
                {
                    AddItem(builder, 50, 6, 12, RenderEggProducerCodeField);
                }

                if (lot.LayDateRequirement != PropertyRequirement.Hidden)
                {
                    AddItem(builder, 60, 6, 12, item =>
                    {
                        AddLabel(item, 0, "Data de Postura", lot.LayDateRequirement == PropertyRequirement.Required ? "required" : string.Empty);
                        AddDatePicker(item, 10, lot.LayDate, value => { DocumentLineAllocation.Lot.LayDate = value; });
                    });
                }

                if (lot.BestBeforeDateRequirement != PropertyRequirement.Hidden)
                {
                    AddItem(builder, 70, 6, 12, item =>
                    {
                        AddLabel(item, 0, "Data de Validade", lot.BestBeforeDateRequirement == PropertyRequirement.Required ? "required" : null);
                        AddDatePicker(item, 10, lot.BestBeforeDate, value => { DocumentLineAllocation.Lot.BestBeforeDate = value; });
                    });
                }

                if (lot.ProductionDateRequirement != PropertyRequirement.Hidden)
                {
                    AddItem(builder, 80, 6, 12, item =>
                    {
                        AddLabel(item, 0, "Data de Expiração", lot.ProductionDateRequirement == PropertyRequirement.Required ? "required" : null);
                        AddDatePicker(item, 10, lot.ProductionDate, value => { DocumentLineAllocation.Lot.ProductionDate = value; });
                    });
                }

                // The supplier lot code field is shown for every lot-tracked allocation that does
                // not draw from stock, whatever the lot's requirements.
                AddItem(builder, 90, 6, 12, RenderSupplierLotCodeField);
            }
        }

        // The origin volume is displayed read-only when drawing from stock or in production.
        if (isSourceStock || operationType == OperationType.Production)
        {
            AddItem(builder, 100, 6, 12, item =>
            {
                AddLabel(item, 0, "Volume Origem");
                AddReadOnlyTextField(item, 10, DocumentLineAllocation.OriginHandlingUnit?.HandlingUnitIdentifier);
            });
        }

        // The destination volume is always shown read-only. ChangeStockLevel and
        // AfterQuantityChanged set it, and nothing here edits it.
        AddItem(builder, 110, 6, 12, item =>
        {
            AddLabel(item, 0, "Volume Destino");
            AddReadOnlyTextField(item, 10, DocumentLineAllocation.DestinationHandlingUnit?.HandlingUnitIdentifier);
        });
    }

    /// <summary>
    /// A read-only, clickable field that shows the model's OriginName. A click runs
    /// ChangeStockLevel, which opens the stock search dialog and refills the model from the chosen
    /// stock level.
    /// </summary>
    private void RenderStockLevelField(RenderTreeBuilder builder)
    {
        AddLabel(builder, 0, "Item Stock");

        builder.OpenComponent<MudField>(10);
        builder.AddComponentParameter(11, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ChangeStockLevel));
        builder.AddComponentParameter(12, "readOnly", "true");
        builder.AddComponentParameter(13, "Variant", Variant.Text);
        builder.AddComponentParameter(14, "Adornment", Adornment.End);
        builder.AddAttribute(15, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenElement(0, "div");
            content.AddAttribute(1, "class", "d-flex justify-space-between cursor-pointer align-center");
            content.OpenElement(2, "span");
            content.AddContent(3, DocumentLineAllocationModel!.OriginName);
            content.CloseElement();
            content.AddMarkupContent(4, "<div class=\"d-flex \"><i class='fa-sharp fa-light fa-list ' style=\"font-size: 20px\"></i></div>");
            content.CloseElement();
        }));
        builder.CloseComponent();
    }

    private void RenderQuantityField(RenderTreeBuilder builder)
    {
        AddLabel(builder, 0, "Quantidade");

        builder.OpenComponent<MudNumericField<decimal>>(10);
        // The onfocus attribute selects the current value, so typing replaces it instead of
        // appending to it.
        builder.AddAttribute(11, "onfocus", "this.select()");
        builder.AddComponentParameter(12, "HideSpinButtons", true);
        // Immediate makes MudBlazor raise ValueChanged while the user types rather than on blur,
        // so AfterQuantityChanged runs on each edit.
        builder.AddComponentParameter(13, "Immediate", true);
        builder.AddComponentParameter(14, "Variant", Variant.Text);
        builder.AddComponentParameter(15, "Format", "0.######");
        builder.AddComponentParameter(16, "Culture", CultureInfo.InvariantCulture);
        builder.AddComponentParameter(17, "Class", "mb-2");
        builder.AddComponentParameter(18, "Value", DocumentLineAllocationModel!.Quantity);
        builder.AddComponentParameter(19, "ValueChanged", EventCallback.Factory.Create<decimal>(this, value =>
        {
            DocumentLineAllocationModel!.Quantity = value;
            // Recomputes whether the whole origin volume is being taken, and moves or clears the
            // destination volume to match.
            AfterQuantityChanged();
        }));
        builder.CloseComponent();
    }

    private void RenderUomField(RenderTreeBuilder builder)
    {
        AddLabel(builder, 0, "Unidade");

        builder.OpenComponent<MudSelect<UomOption>>(10);
        // While the model has a packaging, the unit comes from that packaging (ChangeStockLevel
        // sets it), so the select is disabled.
        builder.AddComponentParameter(11, "Disabled", DocumentLineAllocationModel!.ProductPackaging is not null);
        builder.AddComponentParameter(12, "Modal", true);
        builder.AddComponentParameter(13, "Dense", true);
        builder.AddComponentParameter(14, "Value", DocumentLineAllocationModel.SelectedUomOption);
        builder.AddComponentParameter(15, "ValueChanged", EventCallback.Factory.Create<UomOption>(this, value =>
        {
            DocumentLineAllocationModel!.SelectedUomOption = value;
        }));
        builder.AddAttribute(16, "ChildContent", (RenderFragment)(items =>
        {
            foreach (var uomOption in DocumentLineAllocationModel!.UomOptions)
            {
                items.OpenComponent<MudSelectItem<UomOption>>(0);
                items.AddComponentParameter(1, "Value", uomOption);
                items.AddAttribute(2, "ChildContent", (RenderFragment)(item =>
                {
                    item.AddContent(0, uomOption.Uom.Name);
                    // Options marked AutoPack get a pallet icon after the unit name.
                    if (uomOption.AutoPack)
                    {
                        item.AddMarkupContent(1, " <i class=\"ml-2 fa-sharp fa-light fa-pallet-boxes\"></i>");
                    }
                }));
                items.CloseComponent();
            }
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Writes the chosen packaging straight to DocumentLineAllocation, not to the model.
    /// </summary>
    private void RenderProductPackagingField(RenderTreeBuilder builder)
    {
        AddLabel(builder, 0, "Caixa");

        builder.OpenComponent<MudSelect<ProductPackaging>>(10);
        builder.AddComponentParameter(11, "Modal", true);
        builder.AddComponentParameter(12, "Dense", true);
        builder.AddComponentParameter(13, "Value", DocumentLineAllocation.ProductPackaging);
        builder.AddComponentParameter(14, "ValueChanged", EventCallback.Factory.Create<ProductPackaging>(this, value =>
        {
            DocumentLineAllocation.ProductPackaging = value;
        }));
        builder.AddAttribute(15, "ChildContent", (RenderFragment)(items =>
        {
            foreach (var productPackaging in ProductPackagings)
            {
                items.OpenComponent<MudSelectItem<ProductPackaging>>(0);
                items.AddComponentParameter(1, "Value", productPackaging);
                items.AddAttribute(2, "ChildContent", (RenderFragment)(item => item.AddContent(0, productPackaging.Name)));
                items.CloseComponent();
            }
        }));
        builder.CloseComponent();
    }

    private void RenderLotField(RenderTreeBuilder builder)
    {
        AddLabel(builder, 0, "Lote");

        builder.OpenComponent<MudSelect<Lot>>(10);
        builder.AddComponentParameter(11, "Modal", true);
        // This field is rendered only when isSourceStock is true, so the select is always disabled
        // here and the lot is shown, not changed.
        builder.AddComponentParameter(12, "Disabled", isSourceStock);
        builder.AddComponentParameter(13, "Dense", true);
        builder.AddComponentParameter(14, "Value", DocumentLineAllocation.Lot);
        builder.AddComponentParameter(15, "ValueChanged", EventCallback.Factory.Create<Lot>(this, value =>
        {
            DocumentLineAllocation.Lot = value;
        }));
        builder.AddAttribute(16, "ChildContent", (RenderFragment)(items =>
        {
            foreach (var lot in Lots)
            {
                items.OpenComponent<MudSelectItem<Lot>>(0);
                items.AddComponentParameter(1, "Value", lot);
                items.AddAttribute(2, "ChildContent", (RenderFragment)(item => item.AddContent(0, lot.Code)));
                items.CloseComponent();
            }
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// A select of the known producer codes next to a plus button. The button runs
    /// AddEggProducerSite, which can create a new code and assign it to the lot.
    /// </summary>
    private void RenderEggProducerCodeField(RenderTreeBuilder builder)
    {
        AddLabel(builder, 0, "Código de Produtor",
            DocumentLineAllocation.Lot.EggProducerCodeRequirement == PropertyRequirement.Required ? "required" : string.Empty);

        builder.OpenElement(10, "div");
        builder.AddAttribute(11, "class", "d-flex");

        builder.OpenComponent<MudSelect<string>>(12);
        builder.AddComponentParameter(13, "Disabled", isSourceStock);
        builder.AddComponentParameter(14, "Dense", true);
        builder.AddComponentParameter(15, "Value", DocumentLineAllocation.Lot.EggProducerCode);
        builder.AddComponentParameter(16, "ValueChanged", EventCallback.Factory.Create<string>(this, value =>
        {
            DocumentLineAllocation.Lot.EggProducerCode = value;
        }));
        builder.AddAttribute(17, "ChildContent", (RenderFragment)(items =>
        {
            foreach (var eggProducerCode in EggProducerCodes)
            {
                items.OpenComponent<MudSelectItem<string>>(0);
                items.AddComponentParameter(1, "Value", eggProducerCode);
                items.AddAttribute(2, "ChildContent", (RenderFragment)(item => item.AddContent(0, eggProducerCode)));
                items.CloseComponent();
            }
        }));
        builder.CloseComponent();

        builder.OpenComponent<MudButton>(18);
        // The button is styled to the height of the adjacent select so the two sit flush in the
        // flex row.
        builder.AddComponentParameter(19, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, AddEggProducerSite));
        builder.AddComponentParameter(20, "Color", Color.Primary);
        builder.AddComponentParameter(21, "Style", "margin-left: 2px; height: 37px; min-width: 37px; border-radius: 0");
        builder.AddAttribute(22, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(0, "<i class=\"fa-sharp fa-light fa-plus\"></i>")));
        builder.CloseComponent();

        builder.CloseElement();
    }

    private void RenderSupplierLotCodeField(RenderTreeBuilder builder)
    {
        AddLabel(builder, 0, "Código Lote Fornecedor");

        builder.OpenComponent<MudTextField<string>>(10);
        builder.AddComponentParameter(11, "Variant", Variant.Text);
        builder.AddComponentParameter(12, "Disabled", isSourceStock);
        builder.AddComponentParameter(13, "Class", "mb-2");
        builder.AddComponentParameter(14, "Value", DocumentLineAllocation.Lot.SupplierLotCode);
        builder.AddComponentParameter(15, "ValueChanged", EventCallback.Factory.Create<string>(this, value =>
        {
            DocumentLineAllocation.Lot.SupplierLotCode = value;
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// The action row holds Cancel and Confirm. Only Confirm validates and returns data.
    /// </summary>
    private void RenderDialogActions(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "d-flex flex-grow-1 justify-content-between");
        // The empty left div fills the start of the row, so justify-content-between pushes the
        // buttons to the end.
        builder.AddMarkupContent(2, "<div class=\"d-flex\"></div>");
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "d-flex");

        builder.OpenComponent<MudButton>(5);
        builder.AddComponentParameter(6, "Color", Color.Primary);
        builder.AddComponentParameter(7, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
        builder.AddAttribute(8, "ChildContent", (RenderFragment)(content => content.AddContent(0, "Cancelar")));
        builder.CloseComponent();

        builder.OpenComponent<MudButton>(9);
        builder.AddComponentParameter(10, "Color", Color.Primary);
        builder.AddComponentParameter(11, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
        builder.AddAttribute(12, "ChildContent", (RenderFragment)(content => content.AddContent(0, "Confirmar")));
        builder.CloseComponent();

        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Wraps content in a MudItem and uses sequence+1 to sequence+3 for its parameters, so callers
    /// must leave gaps of at least four between items. A null sm omits that breakpoint, so only xs
    /// applies.
    /// </summary>
    private static void AddItem(RenderTreeBuilder builder, int sequence, int? sm, int xs, RenderFragment content)
    {
        builder.OpenComponent<MudItem>(sequence);
        if (sm is not null)
        {
            builder.AddComponentParameter(sequence + 1, "sm", sm.Value);
        }
        builder.AddComponentParameter(sequence + 2, "xs", xs);
        builder.AddAttribute(sequence + 3, "ChildContent", content);
        builder.CloseComponent();
    }

    /// <summary>
    /// A null cssClass omits the Class parameter entirely, while string.Empty still passes an empty
    /// Class. The label therefore uses sequence+1 and sequence+2.
    /// </summary>
    private static void AddLabel(RenderTreeBuilder builder, int sequence, string text, string? cssClass = null)
    {
        builder.OpenComponent<MudText>(sequence);
        if (cssClass is not null)
        {
            builder.AddComponentParameter(sequence + 1, "Class", cssClass);
        }
        builder.AddAttribute(sequence + 2, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
        builder.CloseComponent();
    }

    /// <summary>
    /// Uses sequence+1 to sequence+7, which fits because callers place it at 10 after a label at 0.
    /// Each picked date goes through setDate, and the callers' setDate writes it onto the
    /// allocation's Lot.
    /// </summary>
    private void AddDatePicker(RenderTreeBuilder builder, int sequence, DateTime? date, Action<DateTime?> setDate)
    {
        builder.OpenComponent<MudDatePicker>(sequence);
        builder.AddComponentParameter(sequence + 1, "Variant", Variant.Text);
        builder.AddComponentParameter(sequence + 2, "Disabled", isSourceStock);
        builder.AddComponentParameter(sequence + 3, "DateFormat", "dd/MM/yyyy");
        builder.AddComponentParameter(sequence + 4, "ShowToolbar", false);
        builder.AddComponentParameter(sequence + 5, "Class", "mb-2");
        builder.AddComponentParameter(sequence + 6, "Date", date);
        builder.AddComponentParameter(sequence + 7, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, setDate));
        builder.CloseComponent();
    }

    /// <summary>
    /// A null value shows an empty field. It uses sequence+1 to sequence+4.
    /// </summary>
    private static void AddReadOnlyTextField(RenderTreeBuilder builder, int sequence, string? value)
    {
        builder.OpenComponent<MudTextField<string>>(sequence);
        builder.AddComponentParameter(sequence + 1, "Variant", Variant.Text);
        builder.AddComponentParameter(sequence + 2, "Value", value);
        builder.AddComponentParameter(sequence + 3, "ReadOnly", true);
        builder.AddComponentParameter(sequence + 4, "Class", "mb-2");
        builder.CloseComponent();
    }

    /// <summary>
    /// Keeps the destination volume aligned with the quantity when drawing from stock. Taking
    /// exactly what the origin volume holds of this lot and packaging makes the origin the
    /// destination, and any other quantity clears a destination that equals the origin. For
    /// example, with 120 base units and a unit factor of 12, a quantity of 10 sets the destination
    /// to the origin, and 9 clears it.
    /// </summary>
    private void AfterQuantityChanged()
    {
        if (!isSourceStock) return;
        // Documents whose type code is "EX" skip this adjustment entirely.
        if (Document.DocumentType.Code == "EX") return;
        if (DocumentLineAllocationModel is null) return;
        if (DocumentLineAllocationModel?.OriginHandlingUnit is null) return;
        
        // Matches the stock level by origin volume, lot and packaging Ids. A null Id on both sides
        // counts as equal, so an allocation without a lot matches stock without a lot.
        var availableForSingleHandlingUnit = AllStockLevels.FirstOrDefault(x => x.HandlingUnit?.Id == DocumentLineAllocationModel.OriginHandlingUnit.Id
            && x.Lot?.Id == DocumentLineAllocationModel.Lot?.Id
            && x.ProductPackaging?.Id == DocumentLineAllocationModel.ProductPackaging?.Id);

        if (availableForSingleHandlingUnit == null)
        {
            return;
        }
        
        // Stock quantity is in base units and is divided by the selected unit's ToBaseFactor, so
        // 120 with factor 12 gives 10. The ?? covers the whole quotient, so with no unit option
        // selected the right side is 0.
        var hasAvailableForSingleHandlingUnitSpread = 
            DocumentLineAllocationModel.Quantity ==
            (availableForSingleHandlingUnit.Quantity / DocumentLineAllocationModel.SelectedUomOption?.ToBaseFactor ?? 0);
        
        if (hasAvailableForSingleHandlingUnitSpread)
        {
            if (DocumentLineAllocationModel.OriginHandlingUnit?.Id == DocumentLineAllocationModel.DestinationHandlingUnit?.Id)
            {
                return;
            }
            
            // Taking exactly the full quantity makes the destination unit equal to the origin
            // unit.
            DocumentLineAllocationModel.DestinationHandlingUnit = DocumentLineAllocationModel.OriginHandlingUnit;
        }
        else
        {
            // If the origin was the destination but the quantity no longer empties it, the
            // destination is cleared so another volume can be set.
            if (DocumentLineAllocationModel.OriginHandlingUnit?.Id == DocumentLineAllocationModel.DestinationHandlingUnit?.Id)
            {
                DocumentLineAllocationModel.DestinationHandlingUnit = null;
            }
        }
    }

    /// <summary>
    /// Opens StockLevelSearchDialog full-screen, filtered to this product at the document's origin
    /// location. It returns null when there is no model or origin location, or when the dialog
    /// closes without a StockLevel.
    /// </summary>
    private async Task<StockLevel?> SearchStockLevel()
    {
        if (DocumentLineAllocationModel is null) return null;
        if (Document.OriginLocation is null) return null;

        var options = new DialogOptions { FullScreen = true };
        var filter = new InventoryFilter
        {
            ProductIds = new List<Guid>(1) { DocumentLineAllocationModel.Product.Id!.Value },
            LocationIds = new List<Guid>(1) { Document.OriginLocation.Id!.Value }
        };
        var parameters = new DialogParameters<StockLevelSearchDialog>
        {
            { x => x.InventoryFilter, filter },
        };
        var dialog = await DialogService.ShowAsync<StockLevelSearchDialog>(null, parameters, options);
        var result = await dialog.Result;
        if (result != null && result.Data != null && result.Data is StockLevel searchStockLevel)
        {
            return searchStockLevel;
        }

        return null;
    }

    /// <summary>
    /// Refills the model from a stock level picked in the search dialog: origin location, lot,
    /// packaging, origin volume, unit and, in some cases, destination volume and quantity. Nothing
    /// changes if the search returns null.
    /// </summary>
    protected async Task ChangeStockLevel()
    {
        if (DocumentLineAllocationModel is null) return;

        var result = await SearchStockLevel();
        if (result is null) return;

        DocumentLineAllocationModel.OriginLocation = result.Location;
        // Lot and packaging are swapped for the instances with the same Id from Lots and
        // ProductPackagings, or set to null when no match exists.
        DocumentLineAllocationModel.Lot = result.Lot is not null ? Lots.FirstOrDefault(x => x.Id == result.Lot.Id) : null;
        DocumentLineAllocationModel.ProductPackaging = result.ProductPackaging is not null ? ProductPackagings.FirstOrDefault(x => x.Id == result.ProductPackaging.Id) : null;
        DocumentLineAllocationModel.OriginHandlingUnit = result.HandlingUnit;

        // A factor of 1 leaves quantities in the stock level's own unit when no packaging is
        // involved.
        decimal factor = 1;
        
        if (DocumentLineAllocationModel.ProductPackaging is null)
        {
            DocumentLineAllocationModel.UOM = result.UOM;
        }
        else
        {
            // First throws if the product has no unit whose UOMId matches the packaging's. The
            // unit's ToBaseFactor then converts base quantities into packages.
            var productUom = DocumentLineAllocationModel.Product.ProductUoms.First(x => x.UOMId == DocumentLineAllocationModel.ProductPackaging.UOMId);
            DocumentLineAllocationModel.UOM = productUom.UOM;
            factor = productUom.ToBaseFactor;
        }
        
        var quantity = result.Quantity;
        if (result.HandlingUnit is not null)
        {
            // auto-set destination volume if origin has exactly 1 item
            var handlingUnitContents = await InventoryService.GetStockLevelsAsync(new InventoryFilter { HandlingUnitId = result.HandlingUnit.Id }, true, true);
            // When the chosen volume holds exactly one stock level, the whole volume is treated as
            // taken: it becomes the destination, and its content quantity replaces the stock
            // level's quantity.
            if (handlingUnitContents.Count == 1)
            {
                Console.WriteLine($"handlingUnitContents[0].Quantity: {handlingUnitContents[0].Quantity}");
                DocumentLineAllocationModel.DestinationHandlingUnit = result.HandlingUnit;
                quantity = handlingUnitContents[0].Quantity;
            }
        }
        
        // Converts to the chosen unit; for example, 120 base units with factor 12 gives 10.
        var howmuch = quantity / factor;
        
        Console.WriteLine($"factor: {factor}");
        Console.WriteLine($"DocumentLine.OrderedQuantity: {DocumentLine.OrderedQuantity}");
        
        // The quantity is written only when an order exists or a destination volume was set.
        // Otherwise the model keeps its current quantity.
        if (DocumentLine.OrderedQuantity > 0 || DocumentLineAllocationModel.DestinationHandlingUnit is not null)
        {
            // This caps the quantity at the ordered amount, when there is one, and then raises it
            // to at least 1. With nothing ordered but a destination set, the full 2.5 is kept. With
            // 2.5 available and 2 ordered, the result is 2.
            howmuch = DocumentLine.OrderedQuantity > 0 ? Math.Min(howmuch, DocumentLine.OrderedQuantity) : howmuch;
            howmuch = Math.Max(howmuch, 1);
            DocumentLineAllocationModel.Quantity = howmuch;
        }
    }

    /// <summary>
    /// The parent invokes this handler with incoming text, and it re-renders only when a barcode
    /// changed the allocation.
    /// </summary>
    private async Task HandleTextInputAsync(string text)
    {
        if (await TryProcessBarcodeAsync(text))
        {
            StateHasChanged();
        }
    }

    /// <summary>
    /// Drops a scan that arrives while another is still being processed. Exchange sets the flag to
    /// 1 and returns its old value, so a concurrent caller sees 1 and returns false. The finally
    /// block resets the flag even when processing throws.
    /// </summary>
    private async Task<bool> TryProcessBarcodeAsync(string barcode)
    {
        // atomic test-and-set: only act if not already processing
        if (Interlocked.Exchange(ref _isProcessingBarcode, 1) == 1)
        {
            return false;
        }

        try 
        {
            return await ProcessBarcodeAsync(barcode);
        }
        finally
        {
            // use atomic write to clear
            Volatile.Write(ref _isProcessingBarcode, 0);
        }
    }

    /// <summary>
    /// For incoming documents, fills the quantity, supplier lot code and best-before date from a
    /// GS1 barcode. It returns true when it may have changed the allocation, and any exception is
    /// shown in a snackbar and yields false.
    /// </summary>
    protected async Task<bool> ProcessBarcodeAsync(string barcodeText)
    {
        try
        {
            if (Document.DocumentType?.OperationType is null)
            {
                Snackbar.Add("OperationType is null", MudBlazor.Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return false;
            }

            // Only incoming documents take barcode data here. Other operation types return false
            // without a message.
            if (Document.DocumentType.OperationType != OperationType.Incoming)
            {
                return false;
            }

            // The parse receives the document supplier's Id, or null when there is no supplier.
            var barcodeParseResult = await BarcodeProcessor.ProcessIncoming(barcodeText, Document.Supplier?.Id);
            // A parse that resolves a product returns false here and changes nothing.
            if (barcodeParseResult.ProductId is not null)
            {
                return false;
            }

            // Only GS1 barcodes that carry GS1 data continue past this point.
            if (barcodeParseResult.BarcodeType != BarcodeType.GS1 || barcodeParseResult.Gs1Data is null)
            {
                return false;
            }
            
            // TradeItemCount wins, and VariableCount is used only when it is null.
            var itemCount = barcodeParseResult.Gs1Data.TradeItemCount ?? barcodeParseResult.Gs1Data.VariableCount;
            // The scanned count only fills an empty quantity. For example, a quantity of 0 with a
            // count of 12 becomes 12, while an existing 5 is kept.
            if (DocumentLineAllocation.Quantity == 0 && itemCount is not null && itemCount > 0)
            {
                DocumentLineAllocation.Quantity = itemCount.Value;
            }
            
            // With no lot there is nothing more to fill, but the quantity may have changed, so the
            // method returns true.
            if (DocumentLineAllocation.Lot is null)
            {
                return true;
            }
            
            // A blank batch value leaves the existing supplier lot code untouched.
            if (!string.IsNullOrWhiteSpace(barcodeParseResult.Gs1Data.BatchOrLot))
            {
                DocumentLineAllocation.Lot.SupplierLotCode = barcodeParseResult.Gs1Data.BatchOrLot;
            }
            
            // HasBestBeforeDate is compared with true, so a null value counts as no best-before
            // date.
            if (DocumentLineAllocation.Lot.HasBestBeforeDate == true)
            {
                if (barcodeParseResult.Gs1Data.BestBeforeDate is not null)
                {
                    DocumentLineAllocation.Lot.BestBeforeDate = barcodeParseResult.Gs1Data.BestBeforeDate;
                }
            }
            
            return true;
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Exception in ProcessBarcodeAsync: {ex}");
            Console.WriteLine($"Error processing barcode: {ex.Message}\n{ex.StackTrace}");
            Snackbar.Add("Erro interno ao ler codigo barras: " + ex.Message, MudBlazor.Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            return false;
        }
    }

    /// <summary>
    /// The order of steps matters here. The model must exist before isSourceStock and the stock
    /// queries are used, stock levels load before the lots and packagings derived from them, and
    /// the allocation's lot and packaging are rebound to those lists afterward.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        // Missing required parameters close the dialog without a result after showing an error.
        if (Document == null || DocumentLine is null || DocumentLineAllocation is null)
        {
            Snackbar.Add("Erro interno", MudBlazor.Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            MudDialog.Close();
            return;
        }
        
        RegisterTextInputHandler?.Invoke(HandleTextInputAsync);
        
        var hutypes = await HandlingUnitTypeService.GetAllAsync();
        // First throws if no handling unit type has the pallet code.
        _palletHandlingUnitType = hutypes.First(hut => hut.Code == HandlingUnitType.PalletCode);
        _company = await CompanyService.GetAsync();

        DocumentLineAllocationModel = new DocumentLineAllocationModel(DocumentLineAllocation);
        
        // The same three operation types that show the stock picker in RenderGridContent.
        isSourceStock = Document.DocumentType.OperationType == OperationType.Outgoing || 
                        Document.DocumentType.OperationType == OperationType.Internal ||
                        Document.DocumentType.OperationType == OperationType.External;

        if (isSourceStock)
        {
            // RefreshAllStockLevels must run first, because RefreshLots and
            // RefreshProductPackagings read AllStockLevels.
            await RefreshAllStockLevels();
            await RefreshLots();
            await RefreshProductPackagings();

            if (DocumentLineAllocation.Lot is not null)
            {
                // A lot without an Id cannot match any stock lot, so it is dropped before the
                // lookup.
                if (DocumentLineAllocation.Lot.Id == null)
                {
                    DocumentLineAllocation.Lot = null;
                }
            }
            
            if (DocumentLineAllocation.Lot is not null)
            {
                Console.WriteLine($"DocumentLineAllocation.Lot.Id: {DocumentLineAllocation.Lot.Id}");
                foreach (var availableLot in Lots)
                {
                    Console.WriteLine($"availableLot.Id: {availableLot.Id}");
                }
                // Replaces the lot with the instance of the same Id from Lots. The result is null
                // if that lot has no stock at the origin location.
                DocumentLineAllocation.Lot = Lots.FirstOrDefault(x => x.Id == DocumentLineAllocation.Lot.Id);
            }
            
            // The packaging is rebound the same way and becomes null when it is absent from stock.
            if (DocumentLineAllocation.ProductPackaging is not null)
                DocumentLineAllocation.ProductPackaging = ProductPackagings.FirstOrDefault(x => x.Id == DocumentLineAllocation.ProductPackaging.Id);
        }
        else
        {
            // Documents that do not draw from stock get the supplier's producer codes for the egg
            // producer select.
            RefreshEggproducerCodes();
        }
        
        // For example, an order of 10 gives 10, and no order with an allocation of 4 gives 4.
        // QuantityDifference is measured from this value.
        OriginalQuantity = DocumentLine.OrderedQuantity == 0
            ? DocumentLineAllocation.Quantity
            : DocumentLine.OrderedQuantity;
        
        StateHasChanged();
    }

    /// <summary>
    /// Requires a model ProductId and a document OriginLocation with an Id. The ! operators throw
    /// when either is missing.
    /// </summary>
    private async Task RefreshAllStockLevels()
    {
        var baseFilter = new InventoryFilter
        {
            ProductIds = new List<Guid>(1) { DocumentLineAllocationModel!.ProductId!.Value },
            LocationIds = new List<Guid>(1) { Document.OriginLocation!.Id!.Value }
        };

        AllStockLevels = await InventoryService.GetStockLevelsAsync(baseFilter, true, true);
    }

    /// <summary>
    /// Runs synchronously despite its async signature. DistinctBy keeps the first lot instance per
    /// Id, so several stock rows of one lot become a single option.
    /// </summary>
    private async Task RefreshLots()
    {
        Lots = AllStockLevels.Where(x => x.Lot is not null).Select(x => x.Lot).DistinctBy(x => x!.Id).ToList()!;
    }
    
    /// <summary>
    /// Derives the packaging options the same way as RefreshLots, keeping one instance per Id.
    /// </summary>
    private async Task RefreshProductPackagings()
    {
        ProductPackagings = AllStockLevels.Where(x => x.ProductPackaging is not null).Select(x => x.ProductPackaging).DistinctBy(x => x!.Id).ToList()!;
    }

    /// <summary>
    /// Adds codes only for lot-tracked products on non-outgoing documents whose lot shows the
    /// producer code and whose product has a production system. The switch has only a default case,
    /// so every production system takes all the supplier's site codes. It appends to the list, and
    /// a document without a supplier adds nothing.
    /// </summary>
    private void RefreshEggproducerCodes()
    {
        if (DocumentLineAllocation.Product.StockTrackingType.Code == "lot"
            && Document.DocumentType.OperationType != OperationType.Outgoing
            && DocumentLineAllocation.Lot.EggProducerCodeRequirement != PropertyRequirement.Hidden
            && DocumentLineAllocation.Product.EggProductionSystem is not null)
        {
            switch (DocumentLineAllocation.Product.EggProductionSystem)
            {
                default:
                    foreach (var eggProducerSite in Document.Supplier?.EggProducerSites ?? [])
                    {
                        EggProducerCodes.Add(eggProducerSite.Code);
                    }
                    break;
            }
        }
    }
    
    /// <summary>
    /// Opens NewEggProducerCodeDialog at the top centre for the given production system. It returns
    /// the entered code, or null when the dialog closes without a string.
    /// </summary>
    private async Task<string?> ShowEggProducerCodeDialog(EggProductionSystem eggProductionSystem)
    {
        var options = new DialogOptions { Position = DialogPosition.TopCenter };
        var parameters = new DialogParameters<NewEggProducerCodeDialog>
        {
            { x => x.EggProductionSystem, eggProductionSystem },
        };
        var dialog = await DialogService.ShowAsync<NewEggProducerCodeDialog>(null, parameters, options);
        var result = await dialog.Result;
        if (result != null && result.Data != null && result.Data is string newEggProducerCode)
        {
            return newEggProducerCode;
        }

        return null;
    }

    /// <summary>
    /// Sets the quantity to a specific value
    /// </summary>
    private void SetQuantity(decimal quantity)
    {
        DocumentLineAllocation.Quantity = quantity;
        StateHasChanged();
    }

    /// <summary>
    /// Adds a specific quantity to the current quantity
    /// </summary>
    private void AdjustQuantity(decimal quantity)
    {
        // Never goes below zero; for example, 3 adjusted by -5 becomes 0.
        DocumentLineAllocation.Quantity = Math.Max(DocumentLineAllocation.Quantity + quantity, 0);
        StateHasChanged();
    }

    /// <summary>
    /// Lets the user enter a new producer code and persists it as a new site on the supplier, which
    /// is loaded fresh with SupplierUtil.EditIncludes and saved through SupplierService. Only after
    /// SaveAsync succeeds does it add the site to the document's supplier and set the code on the
    /// lot. A failure therefore shows a snackbar and leaves both unchanged.
    /// </summary>
    private async Task AddEggProducerSite()
    {
        StateHasChanged();

        // Returns silently when there is no supplier site list, no lot or no production system to
        // pass to the dialog.
        if (Document.Supplier?.EggProducerSites is null) return;
        if (DocumentLineAllocation.Lot is null) return;
        if (DocumentLineAllocation.Product?.EggProductionSystem is null) return;
        var newEggProducerCode = await ShowEggProducerCodeDialog(DocumentLineAllocation.Product.EggProductionSystem);
        if (newEggProducerCode is null) return;

        try
        {
            var newEggProducerSite = new EggProducerSite()
            {
                SupplierId = Document.Supplier.Id,
                Code = newEggProducerCode
            };
            var supplier = await SupplierService.FindByIdAsync(Document.Supplier.Id!.Value, SupplierUtil.EditIncludes);
            // Assumes FindByIdAsync finds the supplier, and throws inside the try otherwise, which
            // ends in the snackbar.
            supplier!.EggProducerSites.Add(newEggProducerSite);
            await SupplierService.SaveAsync(supplier);
            
            Document.Supplier.EggProducerSites.Add(newEggProducerSite);
            DocumentLineAllocation.Lot.EggProducerCode = newEggProducerCode;
        }
        catch (Exception e)
        {
            Snackbar.Add("Erro ao adicionar código de produtor: " + e.Message, MudBlazor.Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            return;
        }

        StateHasChanged();
    }
    
    private void Cancel() => MudDialog.Close();

    /// <summary>
    /// Checks run in order and stop at the first failure, which is reported in a snackbar: the unit
    /// must be set, the quantity must be positive, the lot attributes must pass LotValidator, and
    /// when drawing from stock enough must be available.
    /// </summary>
    private bool Validate()
    {
        if (DocumentLineAllocation.UOM is null)
        {
            Snackbar.Add("Unidade inválida ou vazia", MudBlazor.Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            return false;
        }
        
        if (DocumentLineAllocation.Quantity <= 0)
        {
            Snackbar.Add("Quantidade inválida ou vazia", MudBlazor.Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            return false;
        }
        
        if (DocumentLineAllocation.Lot is not null)
        {
            var validationResult = LotValidator.ValidateAttributes(DocumentLineAllocation.Lot);
            if (!validationResult.IsValid)
            {
                Snackbar.Add(validationResult.Reason, MudBlazor.Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return false;
            }
        }

        // Uses the same Id matching as AfterQuantityChanged, where null equals null, but sums
        // Available across every matching row.
        var availableForSingleHandlingUnit = AllStockLevels.Where(x => x.HandlingUnit?.Id == DocumentLineAllocation.OriginHandlingUnit?.Id
           && x.Lot?.Id == DocumentLineAllocation.Lot?.Id
           && x.ProductPackaging?.Id == DocumentLineAllocation.ProductPackaging?.Id);

        if (isSourceStock)
        {
            var available = availableForSingleHandlingUnit.Sum(x => x.Available);
            // Available base units are converted with the selected unit's factor. For example, 30
            // available with factor 12 allows 2.5, so a quantity of 3 is rejected and 2 passes.
            // With no selected unit option the left side is 0, which rejects any positive
            // quantity.
            if ((available / DocumentLineAllocationModel?.SelectedUomOption?.ToBaseFactor ?? 0) < DocumentLineAllocation.Quantity)
            {
                Snackbar.Add("Não existe quantidade suficiente em stock", MudBlazor.Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return false;
            }
        }
        
        return true;
    }

    private void Confirm()
    {
        if (!Validate()) return;
        
        // The result data is the DocumentLineAllocation parameter object itself, carrying the
        // edits made to it.
        MudDialog.Close(DialogResult.Ok(DocumentLineAllocation));
    }
}
