/*
 * Renders one document line as a card showing the product name, the line quantity against the
 * ordered quantity, and one row per allocation with its packaging, handling unit, lot details and
 * action buttons. The render tree is built by hand in BuildRenderTree and RenderCardContent
 * instead of from Razor markup. Add, duplicate and edit clicks are passed to the parent through
 * EventCallbacks that carry the line and, where relevant, the allocation. Quantity changes and
 * deletion change DocumentLine directly and then call DocumentLine.RecalculateQuantity. The
 * quality-control state lives only in this component and is replaced by whatever the
 * quality-control dialog returns.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

using MudBlazor;

using Server.Client.Dialogs;
using Server.Client.Models;

using Shared.Common.Enums;
using Shared.Common.Models;
using Shared.Common.ValueObjects;

namespace Server.Client.Components;

/// <summary>
/// Card for a single DocumentLineModel, with an ordered list of allocation rows under the header.
/// </summary>
public class DocumentLineComponent : ComponentBase
{
    /// <summary>
    /// Opens the quantity dialog for AddCustomQuantity and SetQuantity, and the quality-control
    /// dialog for ShowQualityControl.
    /// </summary>
    [Inject]
    private IDialogService DialogService { get; set; }

    /// <summary>
    /// Any attribute the parent sets that matches no parameter ends up here and is spread onto the
    /// outer MudCard by AddMultipleAttributes.
    /// </summary>
    [Parameter(CaptureUnmatchedValues = true)]
    public Dictionary<string, object> AdditionalAttributes { get; set; } = [];

    [Parameter]
    public required OperationType OperationType { get; set; }

    [Parameter]
    public required DocumentLineModel DocumentLine { get; set; }

    /// <summary>
    /// Local state, not a parameter, so the parent never sees it. It starts as a fresh instance and
    /// is swapped only by ShowQualityControl.
    /// </summary>
    private DummyQualityControlModel DummyQualityControlModel { get; set; } = new();

    [Parameter]
    public bool IsSelected { get; set; }

    [Parameter]
    public bool IsViewMode { get; set; }

    /// <summary>
    /// This is a plain Action rather than an EventCallback, so calling it does not make Blazor
    /// re-render the parent by itself. DeleteDocumentLineAllocation calls StateHasChanged for this
    /// component before invoking it.
    /// </summary>
    [Parameter]
    public Action<DocumentLineModel> OnDocumentLineAllocationDeleted { get; set; }

    [Parameter]
    public required EventCallback<DocumentLineModel> OnAddDocumentLineAllocationClick { get; set; }

    [Parameter]
    public required EventCallback<(DocumentLineModel DocumentLine, DocumentLineAllocationModel DocumentLineAllocation)> OnDuplicateDocumentLineAllocationClick { get; set; }

    [Parameter]
    public required EventCallback<(DocumentLineModel DocumentLine, DocumentLineAllocationModel DocumentLineAllocation)> OnEditDocumentLineAllocationClick { get; set; }

    /// <summary>
    /// Maps the five boolean checks to a colour: all true gives green, all false gives red, and any
    /// mix gives yellow. For example, three of five true gives yellow.
    /// </summary>
    private string QualityControlColor
    {
        get
        {
            if (DummyQualityControlModel.Parameter1 && DummyQualityControlModel.Parameter2 && DummyQualityControlModel.Parameter3 && DummyQualityControlModel.Parameter4 && DummyQualityControlModel.Parameter5)
            {
                return "green";
            }
            else if (!DummyQualityControlModel.Parameter1 && !DummyQualityControlModel.Parameter2 && !DummyQualityControlModel.Parameter3 && !DummyQualityControlModel.Parameter4 && !DummyQualityControlModel.Parameter5)
            {
                return "red";
            }
            else
            {
                return "yellow";
            }
        }
    }

    /// <summary>
    /// Ordered minus the current line quantity. Ordered 10 and quantity 7 give 3. The result is
    /// negative when the line holds more than was ordered: quantity 12 gives -2.
    /// </summary>
    private decimal RemainingQuantity => DocumentLine.OrderedQuantity - DocumentLine.Quantity;

    private string QuantityColor
    {
        get
        {
            // An ordered quantity of zero means there is no target to compare against, so a
            // neutral colour is used.
            if (DocumentLine.OrderedQuantity == decimal.Zero)
            {
                return "black";
            }

            // Only an exact match counts as complete. Both under- and over-allocation are shown in
            // red: 7 of 10 and 12 of 10 are both red.
            if (DocumentLine.Quantity == DocumentLine.OrderedQuantity)
            {
                return Colors.Green.Darken1;
            }
            else
            {
                return Colors.Red.Darken1;
            }
        }
    }

    /// <summary>
    /// Passes the whole line to the parent, which decides how a new allocation is created.
    /// </summary>
    private async Task HandleAddDocumentLineAllocationClick()
    {
        await OnAddDocumentLineAllocationClick.InvokeAsync(DocumentLine);
    }

    /// <summary>
    /// Sends the owning line together with the clicked allocation, so the parent does not need to
    /// look the line up again.
    /// </summary>
    private async Task HandleDuplicateDocumentLineAllocationClick(DocumentLineAllocationModel documentLineAllocationModel)
    {
        await OnDuplicateDocumentLineAllocationClick.InvokeAsync((DocumentLine, documentLineAllocationModel));
    }

    private async Task HandleEditDocumentLineAllocationClick(DocumentLineAllocationModel documentLineAllocationModel)
    {
        await OnEditDocumentLineAllocationClick.InvokeAsync((DocumentLine, documentLineAllocationModel));
    }

    /// <summary>
    /// Tops the allocation up by the line's remaining quantity. With ordered 10, line quantity 7
    /// and allocation 2, the allocation becomes 5. A negative remainder lowers the allocation
    /// instead. RecalculateQuantity runs afterwards so the line figures reflect the changed
    /// allocation.
    /// </summary>
    protected void AddRemainingQuantity(DocumentLineAllocationModel documentLineAllocation)
    {
        documentLineAllocation.Quantity += RemainingQuantity;

        DocumentLine.RecalculateQuantity();
    }

    /// <summary>
    /// Asks for an amount that starts at 1 and adds it to the allocation. If the dialog is
    /// cancelled or returns anything other than a decimal, nothing is changed and nothing is
    /// recalculated.
    /// </summary>
    protected async Task AddCustomQuantity(DocumentLineAllocationModel documentLineAllocation)
    {
        var options = new DialogOptions { Position = DialogPosition.TopCenter };

        var parameters = new DialogParameters<QuantityDialog> { { x => x.Quantity, decimal.One } };

        var dialog = await DialogService.ShowAsync<QuantityDialog>(null, parameters, options);
        var result = await dialog.Result;

        if (result is not null && result.Data is not null)
        {
            if (result.Data is decimal quantity)
            {
                documentLineAllocation.Quantity += quantity;

                DocumentLine.RecalculateQuantity();

                return;
            }
        }
    }

    protected async Task SetQuantity(DocumentLineAllocationModel documentLineAllocation)
    {
        var options = new DialogOptions { Position = DialogPosition.TopCenter };

        // The dialog is pre-filled with the allocation's current quantity, and the result replaces
        // it rather than adding to it.
        var parameters = new DialogParameters<QuantityDialog> { { x => x.Quantity, documentLineAllocation.Quantity } };

        var dialog = await DialogService.ShowAsync<QuantityDialog>(null, parameters, options);
        var result = await dialog.Result;

        if (result is not null && result.Data is not null)
        {
            if (result.Data is decimal quantity)
            {
                documentLineAllocation.Quantity = quantity;

                DocumentLine.RecalculateQuantity();

                return;
            }
        }
    }

    /// <summary>
    /// Passes the current quality-control model to the dialog. The local model is replaced only
    /// when the dialog returns a DummyQualityControlModel. Any other result leaves the previous
    /// state in place.
    /// </summary>
    protected async Task ShowQualityControl(DocumentLineAllocationModel documentLineAllocation)
    {
        var options = new DialogOptions { Position = DialogPosition.TopCenter, MaxWidth = MaxWidth.ExtraSmall, FullWidth = true };

        var parameters = new DialogParameters<QualityControlDialog> { { x => x.DummyQualityControlModel, DummyQualityControlModel } };

        var dialog = await DialogService.ShowAsync<QualityControlDialog>(null, parameters, options);
        var result = await dialog.Result;

        if (result is not null && result.Data is not null)
        {
            if (result.Data is DummyQualityControlModel data)
            {
                DummyQualityControlModel = data;

                return;
            }
        }
    }

    /// <summary>
    /// Removes the allocation, recalculates the line, re-renders this card, and then notifies the
    /// parent. The parent's handler therefore sees the line already updated.
    /// </summary>
    protected void DeleteDocumentLineAllocation(DocumentLineAllocationModel documentLineAllocation)
    {
        DocumentLine.DocumentLineAllocations.Remove(documentLineAllocation);

        DocumentLine.RecalculateQuantity();

        StateHasChanged();

        OnDocumentLineAllocationDeleted?.Invoke(DocumentLine);
    }

    /// <summary>
    /// Sequence numbers are fixed literals tied to each position in the source. Blazor's diffing
    /// depends on them staying stable between renders, so they must not be computed at run time.
    /// New calls need their own unused numbers.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudCard>(0);
        builder.AddMultipleAttributes(1, AdditionalAttributes);
        builder.AddComponentParameter(2, "Class", "mb-1 rounded-0");
        // A gray border marks the selected line. Otherwise the style is empty.
        builder.AddComponentParameter(3, "Style", IsSelected ? "border: 2px solid gray" : "");
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(cardBuilder =>
        {
            cardBuilder.OpenComponent<MudCardContent>(5);
            cardBuilder.AddComponentParameter(6, "Style", "padding: 5px");
            // The card body is drawn by RenderCardContent, passed in as the MudCardContent child
            // fragment.
            cardBuilder.AddAttribute(7, "ChildContent", (RenderFragment)RenderCardContent);
            cardBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Lays out a header row with the product name and the add button, then a quantity summary,
    /// then a container holding one row per allocation.
    /// </summary>
    private void RenderCardContent(RenderTreeBuilder builder)
    {
        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "d-flex align-center justify-space-between");
        builder.OpenElement(10, "div");
        builder.OpenElement(11, "p");
        builder.AddAttribute(12, "class", "m-0");
        builder.AddContent(13, DocumentLine.Product?.Name);
        builder.CloseElement();
        builder.CloseElement();

        // In view mode the add button is left out entirely rather than disabled.
        if (!IsViewMode)
        {
            builder.OpenComponent<MudButton>(14);
            builder.AddComponentParameter(15, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, HandleAddDocumentLineAllocationClick));
            builder.AddComponentParameter(16, "Style", "min-width: 35px; height: 35px");
            builder.AddComponentParameter(17, "Class", "rounded-0");
            builder.AddAttribute(18, "ChildContent", (RenderFragment)(iconBuilder => iconBuilder.AddMarkupContent(19, "<i class=\"fa-sharp fa-light fa-plus\"></i>")));
            builder.CloseComponent();
        }

        builder.CloseElement();

        // This is zero when no ordered quantity exists, so a line without an order never shows a
        // missing amount. Ordered 10 and quantity 7 give 3, which is shown below as "Em falta: 3".
        var missingQuantity = DocumentLine.OrderedQuantity > decimal.Zero ? RemainingQuantity : decimal.Zero;

        builder.OpenElement(20, "p");
        builder.AddAttribute(21, "class", "m-0");
        builder.OpenElement(22, "span");
        builder.AddAttribute(23, "style", "color: " + QuantityColor);
        // The "0.######" format with the invariant culture shows at most six decimals, drops
        // trailing zeros and always uses a dot. For example, 2.500 becomes "2.5".
        builder.AddContent(24, DocumentLine.Quantity.ToString("0.######", CultureInfo.InvariantCulture));
        builder.CloseElement();

        // The "/ ordered" part appears only when there is an ordered quantity, so a line without
        // one shows just its quantity and unit.
        if (DocumentLine.OrderedQuantity > decimal.Zero)
        {
            builder.AddMarkupContent(25, "<span>\r\n                    /\r\n                </span>\r\n                ");
            builder.OpenElement(26, "span");
            builder.AddContent(27, DocumentLine.OrderedQuantity.ToString("0.######", CultureInfo.InvariantCulture));
            builder.CloseElement();
        }

        builder.OpenElement(28, "span");
        builder.AddContent(29, "\u00A0");
        builder.AddContent(30, DocumentLine.UOM?.Name);
        builder.CloseElement();

        // The missing amount is shown only when it is positive. An over-allocated line, whose
        // remainder is negative, shows no missing part.
        if (DocumentLine.OrderedQuantity > decimal.Zero && missingQuantity > decimal.Zero)
        {
            builder.OpenElement(31, "span");
            builder.AddAttribute(32, "class", "m-0");
            builder.AddAttribute(33, "style", "font-size: 0.8em; font-weight: bold");
            builder.AddContent(34, " | Em falta: ");
            builder.OpenElement(35, "span");
            builder.AddAttribute(36, "style", "color: " + Colors.Red.Darken1);
            builder.AddContent(37, missingQuantity.ToString("0.######", CultureInfo.InvariantCulture));
            builder.CloseElement();
            builder.CloseElement();
        }

        builder.CloseElement();

        builder.OpenElement(39, "div");
        builder.AddAttribute(40, "class", "ml-1 mt-2");

        // A null allocation collection is treated as empty, so the container is still rendered
        // with no rows.
        foreach (var documentLineAllocation in DocumentLine.DocumentLineAllocations ?? new ObservableCollection<DocumentLineAllocationModel>())
        {
            // Each iteration reuses the same sequence numbers and no keys are set. Blazor
            // therefore matches the rows by position, and removing one allocation shifts the rows
            // after it.
            builder.OpenElement(41, "div");
            builder.AddAttribute(42, "class", "d-flex justify-space-between align-center mt-1");
            builder.OpenElement(43, "div");

            builder.OpenElement(44, "div");
            builder.AddAttribute(45, "class", "d-flex");
            builder.OpenElement(46, "div");
            builder.AddAttribute(47, "style", "font-weight: bold");
            builder.OpenElement(48, "span");
            builder.AddContent(49, documentLineAllocation.Quantity.ToString("0.######", CultureInfo.InvariantCulture));
            builder.CloseElement();
            builder.AddMarkupContent(50, "\r\n                                ");
            builder.OpenElement(51, "span");
            builder.AddContent(52, documentLineAllocation.UOM?.Name);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(54, "div");
            if (documentLineAllocation.ProductPackaging is not null)
            {
                builder.OpenElement(55, "span");
                builder.AddAttribute(56, "style", "font-weight: bold");
                builder.AddMarkupContent(57, "<i class=\"fa-sharp fa-light fa-box\"></i> ");
                builder.AddContent(58, documentLineAllocation.ProductPackaging.Name);
                builder.CloseElement();
            }
            builder.CloseElement();

            // A gray pallet icon without an identifier means no destination handling unit is set.
            builder.OpenElement(60, "div");
            if (documentLineAllocation.DestinationHandlingUnit is null)
            {
                builder.AddMarkupContent(61, "<span><i class=\"fa-sharp fa-light fa-pallet-boxes\" style=\"color: gray\"></i></span>");
            }
            else
            {
                builder.OpenElement(62, "span");
                builder.AddMarkupContent(63, "<i class=\"fa-sharp fa-light fa-pallet-boxes\"></i> ");
                builder.AddContent(64, documentLineAllocation.DestinationHandlingUnit.HandlingUnitIdentifier);
                builder.CloseElement();
            }
            builder.CloseElement();

            // Lot details appear only for lot-tracked products. Outgoing operations show the lot's
            // own Code, and every other operation type shows SupplierLotCode.
            if (documentLineAllocation.Product.StockTrackingType.Code == "lot")
            {
                var lotCode = OperationType.Code == OperationTypeCode.Outgoing
                    ? documentLineAllocation.Lot?.Code
                    : documentLineAllocation.Lot?.SupplierLotCode;

                builder.OpenElement(65, "div");
                // A blank or whitespace-only code shows a gray barcode icon instead of text.
                if (string.IsNullOrWhiteSpace(lotCode))
                {
                    builder.AddMarkupContent(66, "<span><i class=\"fa-sharp fa-light fa-barcode mr-1\" style=\"color: gray\"></i></span>");
                }
                else
                {
                    builder.OpenElement(67, "span");
                    builder.AddMarkupContent(68, "<i class=\"fa-sharp fa-light fa-barcode mr-1\"></i> ");
                    builder.AddContent(69, lotCode);
                    builder.CloseElement();
                }
                builder.CloseElement();
            }

            // Raw-egg products get two extra cells, lay date and producer code. Each shows a gray
            // icon when the value is missing.
            if (documentLineAllocation.Product.ProductType.Code == "rawegg")
            {
                builder.OpenElement(75, "div");
                if (documentLineAllocation.Lot?.LayDate is not null)
                {
                    builder.OpenElement(76, "span");
                    builder.AddMarkupContent(77, "<i class=\"fa-sharp fa-light fa-calendar mr-1\"></i> ");
                    // The "d" format is the short date pattern of the current culture, so the
                    // displayed order of day, month and year depends on the user's culture.
                    builder.AddContent(78, documentLineAllocation.Lot?.LayDate?.ToString("d"));
                    builder.CloseElement();
                }
                else
                {
                    builder.AddMarkupContent(79, "<span><i class=\"fa-sharp fa-light fa-calendar mr-1\" style=\"color: gray\"></i></span>");
                }
                builder.CloseElement();

                builder.OpenElement(80, "div");
                if (!string.IsNullOrWhiteSpace(documentLineAllocation.Lot?.EggProducerCode))
                {
                    builder.OpenElement(81, "span");
                    builder.AddMarkupContent(82, "<i class=\"fa-sharp fa-light fa-egg mr-1\"></i> ");
                    builder.AddContent(83, documentLineAllocation.Lot?.EggProducerCode);
                    builder.CloseElement();
                }
                else
                {
                    builder.AddMarkupContent(84, "<span><i class=\"fa-sharp fa-light fa-egg mr-1\" style=\"color: gray\"></i></span>");
                }
                builder.CloseElement();
            }

            // Packaged-egg products show the best-before date instead. Unlike the raw-egg cells,
            // this span is not wrapped in its own div.
            if (documentLineAllocation.Product.ProductType.Code == "packagedegg")
            {
                if (documentLineAllocation.Lot?.BestBeforeDate is not null)
                {
                    builder.OpenElement(85, "span");
                    builder.AddMarkupContent(86, "<i class=\"fa-sharp fa-light fa-calendar mr-1\"></i> ");
                    builder.AddContent(87, documentLineAllocation.Lot?.BestBeforeDate?.ToString("d"));
                    builder.CloseElement();
                }
                else
                {
                    builder.AddMarkupContent(88, "<span><i class=\"fa-sharp fa-light fa-calendar mr-1\" style=\"color: gray\"></i></span>");
                }
            }

            builder.CloseElement();

            builder.OpenElement(90, "div");
            builder.AddAttribute(91, "class", "d-flex");

            // In view mode no action buttons are rendered. Otherwise edit and delete are always
            // present, and duplicate is added for incoming operations only.
            if (!IsViewMode)
            {
                if (OperationType.Code == OperationTypeCode.Incoming)
                {
                    builder.OpenComponent<MudButton>(92);
                    builder.AddComponentParameter(93, "Variant", Variant.Filled);
                    builder.AddComponentParameter(94, "Size", Size.Small);
                    builder.AddComponentParameter(95, "Style", "min-width: 35px; height: 35px; background-color: #1b6ec2");
                    builder.AddComponentParameter(96, "Class", "p-1 rounded-0");
                    // Each lambda captures the foreach iteration variable. C# creates a fresh
                    // variable per iteration, so each button acts on its own row's allocation.
                    builder.AddComponentParameter(97, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, (MouseEventArgs _) => HandleDuplicateDocumentLineAllocationClick(documentLineAllocation)));
                    // Duplicate stays disabled until the allocation has a destination handling
                    // unit.
                    builder.AddComponentParameter(98, "Disabled", documentLineAllocation.DestinationHandlingUnit is null);
                    builder.AddAttribute(99, "ChildContent", (RenderFragment)(iconBuilder => iconBuilder.AddMarkupContent(100, "<i class=\"fa-sharp fa-light fa-clone\"></i>")));
                    builder.CloseComponent();
                }

                builder.OpenComponent<MudButton>(101);
                builder.AddComponentParameter(102, "Variant", Variant.Filled);
                builder.AddComponentParameter(103, "Size", Size.Small);
                builder.AddComponentParameter(104, "Style", "min-width: 35px; height: 35px");
                builder.AddComponentParameter(105, "Class", "p-1 ml-2 rounded-0");
                builder.AddComponentParameter(106, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, (MouseEventArgs _) => HandleEditDocumentLineAllocationClick(documentLineAllocation)));
                builder.AddAttribute(107, "ChildContent", (RenderFragment)(iconBuilder => iconBuilder.AddMarkupContent(108, "<i class=\"fa-sharp fa-light fa-pen-to-square\"></i>")));
                builder.CloseComponent();

                builder.OpenComponent<MudButton>(109);
                builder.AddComponentParameter(110, "Variant", Variant.Filled);
                builder.AddComponentParameter(111, "Size", Size.Small);
                builder.AddComponentParameter(112, "Style", "min-width: 35px; height: 35px; background-color: #a50d0d");
                builder.AddComponentParameter(113, "Class", "p-1 ml-3 rounded-0");
                // Delete is handled inside this component instead of going through an
                // EventCallback, so the removal happens before the parent is told about it.
                builder.AddComponentParameter(114, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, (MouseEventArgs _) => DeleteDocumentLineAllocation(documentLineAllocation)));
                builder.AddAttribute(115, "ChildContent", (RenderFragment)(iconBuilder => iconBuilder.AddMarkupContent(116, "<i class=\"fa-sharp fa-light fa-trash\"></i>")));
                builder.CloseComponent();
            }

            builder.CloseElement();
            builder.CloseElement();
        }

        builder.CloseElement();
    }
}
