/*
 * Shows a server-paged, searchable product table inside a dialog and returns the chosen product
 * when the dialog is confirmed. On each table reload, ServerReload copies the passed ProductFilter
 * and applies the stock toggle. It then fetches one page of products and makes a single inventory
 * call for just those product ids, limited to StockLocation when one is given. The stock figures
 * are merged into the row models. Changing the search text or the toggle stores the new value and
 * asks the table to reload.
 */
using CloneExtensions;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Caching.Memory;
using MudBlazor;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Linq.Expressions;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Server.Client.Dialogs;

public partial class ProductSearchDialog
{
    [CascadingParameter] private IMudDialogInstance MudDialog { get; set; } = default!;

    [Inject] IProductService ProductService { get; set; } = default!;
    [Inject] IInventoryService InventoryService { get; set; } = default!;

    [Parameter]
    public ProductFilter? ProductFilter { get; set; }

    private MudTable<ProductModel>? _table;
    private List<ProductModel> products { get; set; } = new List<ProductModel>();
    private string _searchTerm;

    [Parameter]
    public Location? StockLocation { get; set; }

    [Parameter]
    public bool ShowHasStockFilter { get; set; }

    private bool _hasStock;

    ProductModel? selectedProduct { get; set; }

    /// <summary>
    /// The header names the location code when a location is set, otherwise the general
    /// current-stock label.
    /// </summary>
    private string StockColumnLabel => StockLocation is null
        ? "Stock Atual"
        : $"Stock Arm. ({StockLocation.Code})";


    protected override void OnInitialized()
    {
        base.OnInitialized();
        // The stock toggle starts switched on exactly when ShowHasStockFilter is true.
        _hasStock = ShowHasStockFilter;
    }

    private async Task OnFilterChanged(bool value)
    {
        _hasStock = value;
        // The reload is skipped while _table is still null, but the new value is already stored
        // for the next load.
        if (_table != null)
            await _table.ReloadServerData();
    }

    private async Task OnSearchChanged(string value)
    {
        _searchTerm = value;

        if (_table != null)
            await _table.ReloadServerData();
    }

    /// <summary>
    /// Working on a clone keeps the caller's ProductFilter unchanged when HasStock is overwritten
    /// on every reload.
    /// </summary>
    private async Task<TableData<ProductModel>> ServerReload(TableState state, CancellationToken token)
    {
        // Clone safely
        var filterClone = ProductFilter?.GetClone()
                          ?? new ProductFilter();

        // Apply stock filter
        filterClone.HasStock = _hasStock ? true : null;

        // MudBlazor pages are zero-based, so the first page (Page 0) is requested as page 1.
        var pagedData = await ProductService.GetPaginatedAsync(
            state.Page + 1,
            state.PageSize,
            _searchTerm,
            filterClone,
            ["UOM"]);

        // Extract Ids
        var productIds = pagedData.Items
            .Select(p => p.Id!.Value)
            .ToList();

        // Single call to inventory
        var productStocks = await InventoryService.GetCurrentStockForProductsAsync(
            new InventoryFilter
            {
                LocationIds = StockLocation?.Id is not null
                    ? new List<Guid> { StockLocation.Id.Value }
                    : null,
                ProductIds = productIds
            });

        // Products with no entry in the stock dictionary keep their default CurrentStock.
        var items = pagedData.Items.Select(p =>
        {
            var model = new ProductModel(p);
            if (productStocks.TryGetValue(model.Id!.Value, out var stock))
                model.CurrentStock = stock;

            return model;
        });

        return new TableData<ProductModel>
        {
            TotalItems = pagedData.TotalItems,
            Items = items
        };
    }

    private void RowClickEvent(TableRowClickEventArgs<ProductModel> tableRowClickEventArgs)
    {
    }

    private string SelectedRowClassFunc(ProductModel element, int rowNumber)
    {
        // Rows are matched by Id rather than by reference, because each reload builds new
        // ProductModel instances.
        if (selectedProduct is not null
            && selectedProduct.Id == element.Id)
        {
            return "selected";
        }

        return string.Empty;
    }

    void Cancel() => MudDialog.Close();

    void Confirm()
    {
        // Without a selection, Confirm returns early and the dialog stays open.
        if (selectedProduct is null)
            return;

        MudDialog.Close(DialogResult.Ok(selectedProduct.GetEntity()));
    }

}
