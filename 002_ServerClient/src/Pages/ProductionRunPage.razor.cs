/*
 * Blazor page for a scanner terminal that shows one production run and turns scanned handling-unit
 * codes into stock movements for it. Scans arrive either from the layout's text input event or
 * from Enter in the settings barcode field, and both go through ProcessBarcode. A code matching a
 * unit already in a replenishment returns that stock to the location it came from; any other code
 * is looked up as a handling unit label, and its single available stock line is added as a new
 * replenishment. After each movement the run is reloaded and productionRunModel and replenishments
 * are rebuilt, and created or updated Document events from the entity event store also recalculate
 * replenishments. Dispose detaches the layout handler and both event registrations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Data.Entities.Enums;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using Server.Client.Components;
using Server.Client.Dialogs;
using Server.Client.Services;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Services;
using Shared.Common.ValueObjects;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Util;

namespace Server.Client.Pages;

[Route("/ProductionRuns/{Id:guid}")]
public partial class ProductionRunPage : ComponentBase, IDisposable
{
    [Inject] ProductionReplenishmentService ProductionReplenishmentService { get; set; } = default!;
    [Inject] LayoutService LayoutService { get; set; } = default!;
    [Inject] ITerminalService TerminalService { get; set; } = default!;
    [Inject] ISnackbar Snackbar { get; set; } = default!;
    [Inject] ISeriesService SeriesService { get; set; } = default!;
    [Inject] IProductService ProductService { get; set; } = default!;
    [Inject] IPackSpecProductService PackSpecProductService { get; set; } = default!;
    [Inject] IInventoryService InventoryService { get; set; } = default!;
    [Inject] IHandlingUnitService HandlingUnitService { get; set; } = default!;
    [Inject] IEntityEventStore EntityEventStore { get; set; } = default!;

    [Inject] IProductionRunService ProductionRunService { get; set; } = default!;
    [Inject] IDialogService DialogService { get; set; } = default!;
    [Inject] IJSRuntime JSRuntime { get; set; } = default!;
    [Inject] NavigationManager NavigationManager { get; set; } = null!;
    [Parameter] public Guid Id { get; set; }

    /// <summary>
    /// Cascaded loader toggle, switched on before the initial load and off once handlers are
    /// registered.
    /// </summary>
    [CascadingParameter(Name = nameof(ChangeLoaderVisibility))]
    public Action<bool> ChangeLoaderVisibility { get; set; } = null!;
    [CascadingParameter(Name = nameof(OnTerminalSettingsClick))]
    public required EventCallback<MouseEventArgs> OnTerminalSettingsClick { get; set; }
    [CascadingParameter(Name = nameof(CurrentTerminal))]
    public required TerminalModel CurrentTerminal { get; set; }

    /// <summary>
    /// Toggled only through OpenSettings and CloseSettings; every Enter-triggered scan closes the
    /// settings first.
    /// </summary>
    bool isSettingsOpen = false;

    private string OperationDescription
    {
        get => "Leia Código do Volume";
    }

    /// <summary>
    /// Used on every failure that leaves the page without a terminal, series or production run.
    /// </summary>
    private void GoBack() => NavigationManager.NavigateTo("/scan-terminal/ProductionRuns/");

    bool isLoading;
    IDisposable? documentCreatedRegistration;
    IDisposable? documentUpdatedRegistration;

    protected override async Task OnInitializedAsync()
    {
        // These guards return before any handler is attached, which is why Dispose uses
        // null-conditional calls on the registrations.
        if (CurrentTerminal is null)
        {
            Snackbar.Add("Erro interno: Terminal não definido", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            GoBack();
            return;
        }
        if (CurrentTerminal.Series is null)
        {
            Snackbar.Add("Erro interno: Serie não definida", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            GoBack();
            return;
        }

        isLoading = true;
        ChangeLoaderVisibility.Invoke(true);

        // Attached before the run loads and removed again in Dispose, since LayoutService holds a
        // reference to this page through the delegate.
        LayoutService.OnTextInputAction += HandleTextInputAction;

        // If the run is not found, the load only shows an error and navigates away, and
        // initialisation still continues below.
        await LoadProductionRunAsync(Id);

        // Any created or updated Document recalculates the replenishments; the returned task is
        // not awaited. Dispose removes both handlers.
        documentCreatedRegistration = EntityEventStore.RegisterHandler((EntityCreatedEvent<Document, Guid> evt) =>
        {
            Console.WriteLine("EntityCreatedEvent<Document, Guid>");
            RefreshReplenishments();
        });

        documentUpdatedRegistration = EntityEventStore.RegisterHandler((EntityUpdatedEvent<Document, Guid> evt) =>
        {
            Console.WriteLine("EntityUpdatedEvent<Document, Guid>");
            RefreshReplenishments();
        });


        isLoading = false;
        ChangeLoaderVisibility.Invoke(false);
    }

    /// <summary>
    /// The event delegate returns nothing, so ProcessBarcode's success flag is dropped here, unlike
    /// the Enter path, which clears the field on success.
    /// </summary>
    private async void HandleTextInputAction(string text)
    {
        await ProcessBarcode(text);
    }

    /// <summary>
    /// Starts as an empty model and is replaced on each successful load; replenishments are always
    /// computed from whatever model is current.
    /// </summary>
    ProductionRunModel productionRunModel = new();
    List<ProductionReplenishmentModel> replenishments = [];
    protected async Task LoadProductionRunAsync(Guid id)
    {
        // Loads the run together with the related data listed in ProductionRunUtil.Includes, which
        // the supply and product checks in ReturnReplenishment read.
        var productionRun = await ProductionRunService.FindByIdAsync(id, ProductionRunUtil.Includes);

        if (productionRun is null)
        {
            Snackbar.Add("Erro interno: Produção não encontrada", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            GoBack();
            return;
        }

        // The model is rebuilt before the replenishments are recalculated, so they reflect the
        // freshly loaded run.
        productionRunModel = new ProductionRunModel(productionRun);
        await RefreshReplenishments();
        StateHasChanged();
    }

    async Task RefreshReplenishments()
    {
        // The list is replaced wholesale, so line objects taken from an earlier list belong to the
        // old calculation.
        replenishments = await ProductionReplenishmentService.CalculateReplenishmentsAsync(productionRunModel);

        StateHasChanged();
    }

    /// <summary>
    /// The tuple carries the key event and the barcode field's current text; either Code or Key
    /// equal to "Enter" triggers processing.
    /// </summary>
    async Task HandleBarcodeKeyDown((KeyboardEventArgs, string) parameters)
    {
        var eventArgs = parameters.Item1;

        if (eventArgs.Code == "Enter" || eventArgs.Key == "Enter")
        {
            var barCodeText = parameters.Item2;
            CloseSettings();
            var succeeded = await ProcessBarcode(barCodeText);
            if (succeeded)
            {
                // The field is cleared only on success, so a rejected code stays visible.
                settingsComponent.BarcodeText = String.Empty;
            }
        }
    }

    /// <summary>
    /// Must be assigned before HandleBarcodeKeyDown runs, because a successful scan writes to its
    /// BarcodeText.
    /// </summary>
    SettingsComponent settingsComponent = default!;

    protected void OpenSettings()
    {
        isSettingsOpen = true;
        StateHasChanged();
    }

    protected void CloseSettings()
    {
        isSettingsOpen = false;
        StateHasChanged();
    }

    protected async Task ShowCodeNotFound()
    {
        Snackbar.Add("Codigo não encontrado", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
        // Relies on a playAudio JavaScript function being available on the page.
        await JSRuntime.InvokeVoidAsync("playAudio", "audio/training-program-incorrect2-88735.mp3");
    }

    /// <summary>
    /// Lines already on a replenishment take priority; only when none matches is the code treated
    /// as a new handling unit label.
    /// </summary>
    protected async Task<bool> ProcessBarcode(string barcodeText)
    {
        foreach (var r in replenishments)
        {
            foreach (var l in r.Lines)
            {
                Console.WriteLine("Checking line: " + l.StockLevel?.HandlingUnit?.HandlingUnitIdentifier + " against barcode: " + barcodeText);
            }
        }

        // Lines without a stock level or handling unit identifier are filtered out first, so the
        // null-forgiving operators only see set values; the comparison is exact, so "HU1" does not
        // match "hu1".
        var replenishmentLine = replenishments.SelectMany(r => r.Lines).Where(l => l.StockLevel?.HandlingUnit?.HandlingUnitIdentifier is not null)
            .FirstOrDefault(l => l.StockLevel!.HandlingUnit!.HandlingUnitIdentifier == barcodeText);

        if (replenishmentLine is not null)
        {
            return await ReturnReplenishment(replenishmentLine);
        }

        return await TryLoadLocalProduct(barcodeText);
    }

    /// <summary>
    /// Validates the line, finds where its stock came from, asks for a quantity when the line heads
    /// its queue, then performs the return and reloads the run.
    /// </summary>
    protected async Task<bool> ReturnReplenishment(ProductionReplenishmentLineModel productionReplenishmentLine)
    {
        if (productionReplenishmentLine.StockLevel is null)
        {
            Snackbar.Add("Erro interno - stock level não encontrado", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            return false;
        }

        var stockLevel = productionReplenishmentLine.StockLevel;
        var productionReplenishment = productionReplenishmentLine.Parent;

        // Only the head-of-queue line is blocked by an active supply or an in-progress product and
        // only it gets the quantity dialog; other lines are returned in full without a prompt.
        if (productionReplenishmentLine == productionReplenishment.FirstLineInQueue)
        {
            // Ids with no matching entry in the loaded model are skipped rather than treated as
            // errors.
            foreach (var productionRunSupplyId in productionReplenishment.ProductionRunSupplyIds)
            {
                var productionRunSupply = productionRunModel.ProductionRunSupplies?.FirstOrDefault(prs => prs.Id == productionRunSupplyId);
                if (productionRunSupply is not null)
                {
                    if (productionRunSupply.ProductionRunSupplyStatus?.Code == "active")
                    {
                        Snackbar.Add("Não é possível devolver este abastecimento: O fornecimento " + productionRunSupply.EggOrigin?.SupplierName + " está produção", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                        return false;
                    }
                }
            }
            foreach (var productionRunProductId in productionReplenishment.ProductionRunProductIds)
            {
                var productionRunProduct = productionRunModel.ProductionRunProducts?.FirstOrDefault(prp => prp.Id == productionRunProductId);
                if (productionRunProduct is not null)
                {
                    if (productionRunProduct.ProductionState?.Code == "inProgress")
                    {
                        Snackbar.Add("Não é possível devolver este abastecimento: O produto " + productionRunProduct.Product?.Name + " está produção", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                        return false;
                    }
                }
            }
        }

        StockMovement? originMovement = null;
        // BeginBusy returns a disposable, so each early return inside the block also ends the busy
        // state.
        using (LayoutService.BeginBusy())
        {
            // History is narrowed to this product, lot (null when the stock has none) and handling
            // unit.
            var stockHistory = await InventoryService.GetStockHistoryAsync(new InventoryFilter
            {
                ProductIds = new List<Guid>(1) { stockLevel.Product!.Id!.Value },
                LotId = stockLevel.Lot?.Id,
                HandlingUnitId = stockLevel.HandlingUnit!.Id
            });

            // At least two movements are needed: one leaving the origin and one arriving at the
            // current location.
            if (stockHistory.Count <= 1)
            {
                Snackbar.Add("Erro interno - não é possível determinar o local de origem", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return false;
            }

            // The last entry is treated as the most recent and must be at the stock level's own
            // location, otherwise the history and the stock level disagree.
            if (stockHistory.Last().LocationId != stockLevel.Location!.Id)
            {
                Snackbar.Add("Erro interno - descrepancia de local de stock", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return false;
            }

            // Takes the latest outgoing movement at any other location. Example: history [A
            // negative, B positive] with stock at B passes the check above and yields A as the
            // destination.
            originMovement = stockHistory.LastOrDefault(m => m.LocationId != stockLevel.Location!.Id! && m.Direction == StockMovementDirection.Negative);

            if (originMovement is null)
            {
                Snackbar.Add("Erro interno - não é possível determinar o local de origem", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return false;
            }
        }

        var destinationLocation = originMovement.Location!;

        // Non-head lines return the full Quantity, while the dialog for the head line is prefilled
        // with Available and its decimal result replaces this value.
        var returnQuantity = stockLevel.Quantity;

        if (productionReplenishmentLine == productionReplenishment.FirstLineInQueue)
        {
            var options = new DialogOptions { Position = DialogPosition.TopCenter, FullWidth = true };
            var parameters = new DialogParameters<ProductionMovementDialog>
            {
                { x => x.Product, stockLevel.Product },
                { x => x.OriginLocation, stockLevel.Location },
                { x => x.DestinationLocation, destinationLocation },
                { x => x.Quantity, stockLevel.Available },
                { x => x.Cancelable, true }
            };

            // A null result or non-decimal Data, such as from cancelling, returns false with
            // nothing moved.
            var result = await (await DialogService.ShowAsync<ProductionMovementDialog>(null, parameters, options)).Result;

            if (result is null)
            {
                return false;
            }
            if (result.Data is not decimal quantityToDeliver)
            {
                return false;
            }

            returnQuantity = quantityToDeliver;
        }

        using (LayoutService.BeginBusy())
        {
            // The return and the reload share one busy scope, so the refreshed replenishments are
            // shown before the success message.
            await ProductionRunService.ReturnReplenishmentAsync(productionRunModel.Id!.Value, StockLevelReference.FromStockLevel(stockLevel),
                returnQuantity, destinationLocation.Id!.Value);

            await LoadProductionRunAsync(productionRunModel.Id!.Value);

            Snackbar.Add("Movimento de saida realizado com sucesso.", Severity.Info, c =>
            {
                c.SnackbarVariant = Variant.Filled;
            });
            return true;
        }
    }

    /// <summary>
    /// Looks the code up as a label; an unknown code returns false with no message from this
    /// method.
    /// </summary>
    protected async Task<bool> TryLoadLocalProduct(string barcodeText)
    {
        using (LayoutService.BeginBusy())
        {
            HandlingUnit? handlingUnit = await HandlingUnitService.FindByLabelCodeAsync(barcodeText);

            if (handlingUnit is null)
            {
                return false;
            }

            var stockLevels = await InventoryService.GetStockLevelsAsync(new InventoryFilter { HandlingUnitId = handlingUnit.Id }, true, true);

            // Exactly one stock line with positive availability is accepted; zero or several are
            // rejected with a message naming the handling unit.
            var availableStocks = stockLevels.Where(sl => sl.Available > 0).ToList();

            if (availableStocks.Count == 0)
            {
                Snackbar.Add("Nenhum stock disponível neste volume " + handlingUnit.HandlingUnitIdentifier, Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return false;
            }

            if (availableStocks.Count > 1)
            {
                Snackbar.Add("Mais de um stock disponível neste volume: " + handlingUnit.HandlingUnitIdentifier, Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return false;
            }

            var stockLevel = availableStocks.First();

            // Adds the line's full Quantity, not just its available part, as a replenishment of
            // the current run.
            await ProductionRunService.AddReplenishmentAsync(
                productionRunModel.Id!.Value,
                StockLevelReference.FromStockLevel(stockLevel),
                stockLevel.Quantity
            );

            // Reloading rebuilds replenishments, so a second scan of the same unit matches it in
            // ProcessBarcode and is handled as a return.
            await LoadProductionRunAsync(productionRunModel.Id!.Value);

            Snackbar.Add("Movimento de entrada realizado com sucesso.", Severity.Info, c =>
            {
                c.SnackbarVariant = Variant.Filled;
            });

            return true;
        }
    }


    protected async Task<Document?> Save()
    {
        try
        {
            if (productionRunModel is null)
            {
                return null;
            }

            return null;
        }
        catch (Exception ex)
        {
            // Log full error to console
            await JSRuntime.InvokeVoidAsync("console.error", "[Save Error] " + ex.Message + "\n" + ex.StackTrace);

            // Build error chain
            var fullMessage = new StringBuilder();
            // Walks the inner exception chain outermost first, one line per message, stopping when
            // InnerException is null.
            while (ex != null)
            {
                fullMessage.AppendLine(ex.Message);
                ex = ex.InnerException!;
            }

            // Show detailed error to user
            await DialogService.ShowMessageBoxAsync("Erro", "Erro: " + fullMessage);
            return null;

        }
    }

    protected async Task SaveCurrent()
    {
        // The success box appears only when Save returns a document.
        if (await Save() is null)
        {
            return;
        }

        await DialogService.ShowMessageBoxAsync("Successo", "Documento Atualizado!");
    }

    /// <summary>
    /// Removing the layout handler and disposing both registrations stops scans and document events
    /// from reaching a page that is gone.
    /// </summary>
    public void Dispose()
    {
        LayoutService.OnTextInputAction -= HandleTextInputAction;
        documentCreatedRegistration?.Dispose();
        documentUpdatedRegistration?.Dispose();
    }
}
