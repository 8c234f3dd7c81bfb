/*
 * Builds, entirely in code, a MudBlazor dialog that edits one allocation of an offline shipment
 * line: quantity, unit, box packaging for packaged-egg products, lot and best-before date for
 * lot-tracked products, and a read-only target handling unit. OnInitializedAsync wraps the
 * allocation parameter in a model, resolves its packaging against the product's packaging list and
 * records a reference quantity. Each field writes straight into that model through its
 * ValueChanged callback. Confirm turns the model back into an entity, validates it and closes the
 * dialog with that entity as the result. Cancel closes the dialog without data.
 */
using CloneExtensions;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI;
using Shared.Events;
using Shared.Interfaces;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq.Expressions;
using static MudBlazor.Colors;

namespace Server.Client.Dialogs
{
    /// <summary>
    /// Dialog for editing an offline shipment line allocation.
    /// </summary>
    public class OfflineShipmentLineAllocationDetailDialog() : ComponentBase
    {
        /// <summary>
        /// Cascaded by MudBlazor when this component is shown as a dialog; every close path
        /// (Cancel, Confirm, the init guard) goes through it.
        /// </summary>
        [CascadingParameter]
        private IMudDialogInstance MudDialog { get; set; }

        /// <summary>
        /// These three are marked required, yet OnInitializedAsync still checks each for null and
        /// closes the dialog with an error if any is missing.
        /// </summary>
        [Parameter]
        public required OfflineShipment OfflineShipment { get; set; }
        [Parameter]
        public required OfflineShipmentLine OfflineShipmentLine { get; set; }
        [Parameter]
        public required OfflineShipmentLineAllocation OfflineShipmentLineAllocation { get; set; }

        [Inject]
        private IUOMService UOMService { get; set; }
        [Inject]
        private ISupplierService SupplierService { get; set; }
        [Inject]
        private ISequenceCounterService SequenceCounterService { get; set; }

        /// <summary>
        /// Created in OnInitializedAsync and null before that, so BuildDialogContent renders
        /// nothing until then and the field builders use the null-forgiving operator. All edits
        /// made in the dialog land here, not on the allocation parameter.
        /// </summary>
        protected OfflineShipmentLineAllocationModel? OfflineShipmentLineAllocationModel { get; set; }

        [Inject]
        private ISnackbar Snackbar { get; set; }

        [Inject]
        private ILotService LotService { get; set; }
        [Inject]
        private IJSRuntime JSRuntime { get; set; }
        [Inject]
        private IInventoryService InventoryService { get; set; }
        [Inject]
        private IHandlingUnitTypeService HandlingUnitTypeService { get; set; }
        [Inject]
        private IHandlingUnitService HandlingUnitService { get; set; }
        [Inject]
        private IDialogService DialogService { get; set; }

        [Inject]
        private ICompanyService CompanyService { get; set; }

        protected OfflineShipmentLineAllocationValidator OfflineShipmentLineAllocationValidator { get; } = new OfflineShipmentLineAllocationValidator();

        /// <summary>
        /// Set once in OnInitializedAsync to the line's ordered quantity, or to the allocation's
        /// quantity when the ordered quantity is zero.
        /// </summary>
        private decimal OriginalQuantity;
        /// <summary>
        /// Compares against the allocation parameter, not the model; for example, an ordered 10 and
        /// an allocation quantity of 4 give 6.
        /// </summary>
        protected decimal QuantityDifference => OriginalQuantity - OfflineShipmentLineAllocation.Quantity;
        /// <summary>
        /// Returns a non-breaking space instead of "0" when there is no difference; otherwise the
        /// difference formatted with "R".
        /// </summary>
        private string QuantityDifferenceStr => QuantityDifference == 0 ? '\u00A0'.ToString() : QuantityDifference.ToString("R");

        /// <summary>
        /// The tree is built by hand, so each call site keeps a fixed sequence number that lets
        /// Blazor's diff match frames between renders. The three fragments fill MudDialog's title,
        /// content and actions slots.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudDialog>(0);
            builder.AddComponentParameter(1, "DefaultFocus", DefaultFocus.FirstChild);
            builder.AddAttribute(2, "TitleContent", (RenderFragment)BuildTitleContent);
            builder.AddAttribute(3, "DialogContent", (RenderFragment)BuildDialogContent);
            builder.AddAttribute(4, "DialogActions", (RenderFragment)BuildDialogActions);
            builder.CloseComponent();
        }

        private void BuildTitleContent(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudText>(0);
            builder.AddComponentParameter(1, "Align", Align.Center);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(content =>
            {
                content.AddContent(0, OfflineShipmentLine.Product.Name);
                // The ordered quantity is shown only when positive; "0.######" with the invariant
                // culture prints up to six decimals without trailing zeros, so 12.500 shows as
                // "12.5".
                if (OfflineShipmentLine.OrderedQuantity > 0)
                {
                    content.OpenElement(1, "p");
                    content.AddContent(2, "Quantidade pedida: ");
                    content.AddContent(3, OfflineShipmentLine.OrderedQuantity.ToString("0.######", CultureInfo.InvariantCulture));
                    content.CloseElement();
                }
            }));
            builder.CloseComponent();
        }

        private void BuildDialogContent(RenderTreeBuilder builder)
        {
            // Skips the body until initialization has created the model, since every field builder
            // reads it.
            if (OfflineShipmentLineAllocationModel is null)
                return;

            builder.OpenComponent<MudGrid>(0);
            builder.AddComponentParameter(1, "Spacing", 2);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)BuildGridContent);
            builder.CloseComponent();
        }

        private void BuildGridContent(RenderTreeBuilder builder)
        {
            // Quantity and unit share a row (xs 6); the remaining items take the full width on the
            // smallest screens and half from sm upward. Region sequences 0 to 5 stay fixed even
            // when conditional items are skipped.
            AddItem(builder, 0, null, 6, BuildQuantityField);
            AddItem(builder, 1, null, 6, BuildUomField);

            if (OfflineShipmentLineAllocationModel!.Product.ProductType.Code == "packagedegg")
            {
                AddItem(builder, 2, 6, 12, BuildProductPackagingField);
            }

            // Uses the same "lot" condition as Validate, so the lot and date fields are shown
            // exactly when they are required.
            if (OfflineShipmentLineAllocationModel.Product.StockTrackingType.Code == "lot")
            {
                AddItem(builder, 3, 6, 12, BuildLotField);
                AddItem(builder, 4, 6, 12, BuildBestBeforeDateField);
            }

            AddItem(builder, 5, 6, 12, BuildHandlingUnitField);
        }

        private static void AddItem(RenderTreeBuilder builder, int sequence, int? sm, int xs, RenderFragment content)
        {
            // The region gives the item's frames their own sequence space, so the inner numbers
            // can start at 0 for every caller; the sm parameter is left out when null.
            builder.OpenRegion(sequence);
            builder.OpenComponent<MudItem>(0);
            if (sm.HasValue)
                builder.AddComponentParameter(1, "sm", sm.Value);
            builder.AddComponentParameter(2, "xs", xs);
            builder.AddAttribute(3, "ChildContent", content);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        private static void AddLabel(RenderTreeBuilder builder, int sequence, string text)
        {
            // Same region pattern as AddItem, so several labels can sit in one fragment without
            // sequence clashes.
            builder.OpenRegion(sequence);
            builder.OpenComponent<MudText>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        private void BuildQuantityField(RenderTreeBuilder builder)
        {
            AddLabel(builder, 0, "Quantidade");

            builder.OpenComponent<MudNumericField<decimal>>(1);
            // Selects the whole text on focus. The format and invariant culture mirror the title,
            // so the decimal separator is a dot whatever the browser's culture.
            builder.AddAttribute(2, "onfocus", "this.select()");
            builder.AddComponentParameter(3, "AutoFocus", true);
            builder.AddComponentParameter(4, "HideSpinButtons", true);
            builder.AddComponentParameter(5, "Variant", Variant.Text);
            builder.AddComponentParameter(6, "Format", "0.######");
            builder.AddComponentParameter(7, "Culture", CultureInfo.InvariantCulture);
            builder.AddComponentParameter(8, "Class", "mb-2");
            builder.AddComponentParameter(9, "Value", OfflineShipmentLineAllocationModel!.Quantity);
            // Writes each edit into the model only; the allocation parameter stays untouched until
            // Confirm builds a new entity.
            builder.AddComponentParameter(10, "ValueChanged", EventCallback.Factory.Create<decimal>(this, value => OfflineShipmentLineAllocationModel!.Quantity = value));
            builder.CloseComponent();
        }

        private void BuildUomField(RenderTreeBuilder builder)
        {
            AddLabel(builder, 0, "Unidade");

            builder.OpenComponent<MudSelect<UomOption>>(1);
            // The unit can't be changed while the model has a packaging.
            builder.AddComponentParameter(2, "Disabled", OfflineShipmentLineAllocationModel!.ProductPackaging is not null);
            builder.AddComponentParameter(3, "Modal", true);
            builder.AddComponentParameter(4, "Dense", true);
            builder.AddComponentParameter(5, "Value", OfflineShipmentLineAllocationModel.SelectedUomOption);
            builder.AddComponentParameter(6, "ValueChanged", EventCallback.Factory.Create<UomOption>(this, value => OfflineShipmentLineAllocationModel!.SelectedUomOption = value));
            builder.AddAttribute(7, "ChildContent", (RenderFragment)(items =>
            {
                foreach (var uomOption in OfflineShipmentLineAllocationModel!.UomOptions)
                {
                    items.OpenComponent<MudSelectItem<UomOption>>(0);
                    items.AddComponentParameter(1, "Value", uomOption);
                    items.AddAttribute(2, "ChildContent", (RenderFragment)(item =>
                    {
                        item.AddContent(0, uomOption.Uom.Name);
                        // Options flagged AutoPack get a pallet icon after the unit name.
                        if (uomOption.AutoPack)
                            item.AddMarkupContent(1, " <i class=\"ml-2 fa-sharp fa-light fa-pallet-boxes\"></i>");
                    }));
                    items.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }

        private void BuildProductPackagingField(RenderTreeBuilder builder)
        {
            AddLabel(builder, 0, "Caixa");

            builder.OpenComponent<MudSelect<ProductPackaging>>(1);
            builder.AddComponentParameter(2, "Modal", true);
            builder.AddComponentParameter(3, "Dense", true);
            builder.AddComponentParameter(4, "Value", OfflineShipmentLineAllocationModel!.ProductPackaging);
            builder.AddComponentParameter(5, "ValueChanged", EventCallback.Factory.Create<ProductPackaging>(this, value => OfflineShipmentLineAllocationModel!.ProductPackaging = value));
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(items =>
            {
                // A product with no packagings falls back to an empty collection, giving a select
                // with no items. Item values come from GetEntity on the product's packagings, the
                // same source OnInitializedAsync uses for the initial value.
                foreach (var productPackaging in OfflineShipmentLineAllocationModel!.Product.ProductPackagings ?? new ObservableCollection<ProductPackagingModel>())
                {
                    items.OpenComponent<MudSelectItem<ProductPackaging>>(0);
                    items.AddComponentParameter(1, "Value", productPackaging.GetEntity());
                    items.AddAttribute(2, "ChildContent", (RenderFragment)(item => item.AddContent(0, productPackaging.Name)));
                    items.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }

        private void BuildLotField(RenderTreeBuilder builder)
        {
            AddLabel(builder, 0, "Lote");

            builder.OpenComponent<MudTextField<string>>(1);
            builder.AddComponentParameter(2, "Variant", Variant.Text);
            builder.AddComponentParameter(3, "Class", "mb-2");
            builder.AddComponentParameter(4, "Value", OfflineShipmentLineAllocationModel!.LotCode);
            // A cleared field stores whatever the text field reports; Validate rejects empty or
            // whitespace lot codes when the product tracks lots.
            builder.AddComponentParameter(5, "ValueChanged", EventCallback.Factory.Create<string>(this, value => OfflineShipmentLineAllocationModel!.LotCode = value));
            builder.CloseComponent();
        }

        private void BuildBestBeforeDateField(RenderTreeBuilder builder)
        {
            AddLabel(builder, 0, "Data de Validade");

            builder.OpenComponent<MudDatePicker>(1);
            builder.AddComponentParameter(2, "Variant", Variant.Text);
            builder.AddComponentParameter(3, "ShowToolbar", false);
            // Shows dates as day/month/year with the toolbar hidden; the callback takes DateTime?,
            // so clearing the picker stores null.
            builder.AddComponentParameter(4, "DateFormat", "dd/MM/yyyy");
            builder.AddComponentParameter(5, "Class", "mb-2");
            builder.AddComponentParameter(6, "Date", OfflineShipmentLineAllocationModel!.BestBeforeDate);
            builder.AddComponentParameter(7, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => OfflineShipmentLineAllocationModel!.BestBeforeDate = value));
            builder.CloseComponent();
        }

        private void BuildHandlingUnitField(RenderTreeBuilder builder)
        {
            AddLabel(builder, 0, "Volume Destino");

            builder.OpenComponent<MudTextField<string>>(1);
            builder.AddComponentParameter(2, "Variant", Variant.Text);
            builder.AddComponentParameter(3, "Value", OfflineShipmentLineAllocationModel!.HandlingUnitIdentifier);
            // Read-only and with no ValueChanged, so it only shows the model's identifier and
            // can't be edited here.
            builder.AddComponentParameter(4, "ReadOnly", true);
            builder.AddComponentParameter(5, "Class", "mb-2");
            builder.CloseComponent();
        }

        private void BuildDialogActions(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            // justify-content-between with an empty left div pushes the Cancel and Confirm buttons
            // to the right edge.
            builder.AddAttribute(1, "class", "d-flex flex-grow-1 justify-content-between");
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

        protected override async Task OnInitializedAsync()
        {
            try
            {
                // If any parameter is missing, the dialog reports an internal error and closes
                // before the model is built, so the body never renders.
                if (OfflineShipment == null || OfflineShipmentLine == null || OfflineShipmentLineAllocation == null)
                {
                    Snackbar.Add("Erro interno", Severity.Error, options => { options.SnackbarVariant = Variant.Filled; });
                    MudDialog.Close();
                    return;
                }

                OfflineShipmentLineAllocationModel = new OfflineShipmentLineAllocationModel(OfflineShipmentLineAllocation);

                // An existing packaging is looked up by Id in the product's packaging list, so the
                // value is the same instance the select items use; if no Id matches it becomes
                // null.
                if (OfflineShipmentLineAllocationModel.ProductPackaging is not null)
                {
                    OfflineShipmentLineAllocationModel.ProductPackaging = OfflineShipmentLineAllocationModel.Product?.ProductPackagings?.FirstOrDefault(x => x.Id == OfflineShipmentLineAllocationModel.ProductPackaging.Id)?.GetEntity();
                }
                else if (OfflineShipmentLineAllocationModel.Product?.ProductPackagings is not null)
                {
                    // With no packaging yet, the code picks the first one whose Quantity equals
                    // the selected unit's ToBaseFactor. For example, a factor of 12 selects a
                    // 12-unit box. With no unit selected the target is 0, so only a zero-quantity
                    // packaging would match.
                    OfflineShipmentLineAllocationModel.ProductPackaging = OfflineShipmentLineAllocationModel.Product.ProductPackagings.FirstOrDefault(x => x.Quantity == (OfflineShipmentLineAllocationModel.SelectedUomOption?.ToBaseFactor ?? 0))?.GetEntity();
                }

                // For example, an ordered 10 gives 10; an ordered 0 with an allocation quantity of
                // 3 gives 3.
                OriginalQuantity = OfflineShipmentLine.OrderedQuantity == 0 ? OfflineShipmentLineAllocation.Quantity : OfflineShipmentLine.OrderedQuantity;

                // Asks for a re-render now that the model exists, so the body and the resolved
                // packaging show.
                StateHasChanged();
            }
            catch (Exception)
            {
                throw;
            }
        }

        private async Task<string?> ShowEggProducerCodeDialog(EggProductionSystem eggProductionSystem)
        {
            // Opens the producer-code dialog at the top centre with the given production system
            // and waits for it to close.
            var dialogOptions = new DialogOptions { Position = DialogPosition.TopCenter };
            DialogParameters<NewEggProducerCodeDialog> parameters = new()
            {
                { x => x.EggProductionSystem, eggProductionSystem }
            };

            var dialog = await DialogService.ShowAsync<NewEggProducerCodeDialog>(null, parameters, dialogOptions);
            var result = await dialog.Result;

            // Returns the dialog's data only when it is a string; a cancelled dialog or any other
            // data type yields null.
            return result is not null && result.Data is not null && result.Data is string eggProducerCode ? eggProducerCode : null;
        }

        private void SetQuantity(decimal quantity)
        {
            // Writes to the allocation parameter rather than the model, then re-renders.
            OfflineShipmentLineAllocation.Quantity = quantity;
            StateHasChanged();
        }

        private void AdjustQuantity(decimal quantity)
        {
            // Adds a signed delta and clamps at zero; for example, 3 plus -5 gives 0.
            OfflineShipmentLineAllocation.Quantity = Math.Max(OfflineShipmentLineAllocation.Quantity + quantity, 0);
            StateHasChanged();
        }

        private void Cancel()
        {
            MudDialog.Close();
        }

        /// <summary>
        /// The checks run in order (unit, quantity, lot, date). The first failure shows a single
        /// snackbar and returns false, so only one error appears at a time.
        /// </summary>
        private bool Validate(OfflineShipmentLineAllocation offlineShipmentLineAllocation)
        {
            if (offlineShipmentLineAllocation.UOM == null)
            {
                Snackbar.Add("Unidade inválida ou vazia", Severity.Error, options => { options.SnackbarVariant = Variant.Filled; });
                return false;
            }
            // Zero and negative quantities are both rejected.
            if (offlineShipmentLineAllocation.Quantity <= 0)
            {
                Snackbar.Add("Quantidade inválida ou vazia", Severity.Error, options => { options.SnackbarVariant = Variant.Filled; });
                return false;
            }
            // Lot and expiry date are required only for products whose stock tracking type is
            // "lot", the only ones where those fields are shown.
            var tracksLot = OfflineShipmentLineAllocationModel!.Product.StockTrackingType.Code == "lot";
            if (tracksLot && string.IsNullOrWhiteSpace(offlineShipmentLineAllocation.LotCode))
            {
                Snackbar.Add("Lote inválido ou vazio", Severity.Error, options => { options.SnackbarVariant = Variant.Filled; });
                return false;
            }
            if (tracksLot && offlineShipmentLineAllocation.BestBeforeDate == null)
            {
                Snackbar.Add("Data de Validade inválida ou vazia", Severity.Error, options => { options.SnackbarVariant = Variant.Filled; });
                return false;
            }

            return true;
        }

        private void Confirm()
        {
            // The entity comes from the model, so it carries the dialog's edits. If validation
            // fails the dialog stays open; otherwise it closes with an Ok result holding that
            // entity.
            var offlineShipmentLineAllocation = OfflineShipmentLineAllocationModel!.GetEntity();

            if (!Validate(offlineShipmentLineAllocation))
                return;

            MudDialog.Close(DialogResult.Ok(offlineShipmentLineAllocation));
        }
    }
}
