/*
 * Shows the stock levels that match an inventory filter in a paged MudBlazor dialog and lets the
 * user pick one row to hand back. The render tree is built by hand: a MudDialog holding a title, a
 * server-data MudTable, and Cancel and Confirm buttons. The table calls ServerReload for each page
 * it needs. That method fetches the full result through the inventory service, slices out the
 * requested page and sets the flag that shows or hides the packaging column. The selected row is
 * kept in selectedStockLevel, which drives the row highlighting, the Confirm button's enabled
 * state and the value that Confirm returns.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Interfaces;

namespace Server.Client.Dialogs
{
    public class StockLevelSearchDialog : ComponentBase
    {
        /// <summary>
        /// ServerReload sets this flag, and both the header and the row templates read it. It
        /// starts false, so the packaging column stays hidden until the first load has finished.
        /// </summary>
        private bool _showProductPackagingColumn;

        /// <summary>
        /// The surrounding dialog provider cascades this instance. Cancel, Confirm and
        /// OnInitialized all close the dialog through it, so the component only works when it is
        /// opened as a dialog.
        /// </summary>
        [CascadingParameter]
        private IMudDialogInstance? MudDialog { get; set; } = default!;

        /// <summary>
        /// The caller must supply this filter. OnInitialized checks its product and location lists,
        /// and ServerReload passes it unchanged to the inventory service on every page load.
        /// </summary>
        [Parameter]
        public required InventoryFilter InventoryFilter { get; set; } = default!;

        [Inject]
        private IProductService ProductService { get; set; } = default!;

        [Inject]
        private IInventoryService InventoryService { get; set; } = default!;

        public List<StockLevel> items { get; set; } = new();

        /// <summary>
        /// This stays null until the user clicks a row. The table's SelectedItemChanged callback
        /// writes it, and Confirm returns it.
        /// </summary>
        public StockLevel? selectedStockLevel { get; set; } = default!;

        /// <summary>
        /// The sequence numbers are fixed literals that Blazor uses to match elements between
        /// renders, so keep each one unique and unchanged when you edit this method. Gaps in the
        /// numbering are harmless.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudBlazor.MudDialog>(0);
            builder.AddComponentParameter(1, "DefaultFocus", DefaultFocus.FirstChild);
            builder.AddAttribute(2, "TitleContent", (RenderFragment)(titleBuilder =>
            {
                titleBuilder.OpenComponent<MudText>(3);
                titleBuilder.AddComponentParameter(4, "Align", Align.Center);
                titleBuilder.AddAttribute(5, "ChildContent", (RenderFragment)(textBuilder =>
                {
                    textBuilder.AddContent(6, "Itens em Stock");
                }));
                titleBuilder.CloseComponent();
            }));
            builder.AddAttribute(7, "DialogContent", (RenderFragment)(contentBuilder =>
            {
                contentBuilder.OpenComponent<MudTable<StockLevel>>(8);
                // In ServerData mode the table does not hold the rows itself. It calls
                // ServerReload with the current page index and page size whenever it loads or
                // changes page.
                contentBuilder.AddComponentParameter(9, "ServerData", new Func<TableState, CancellationToken, Task<TableData<StockLevel>>>(ServerReload));
                contentBuilder.AddComponentParameter(10, "Dense", true);
                contentBuilder.AddComponentParameter(11, "Hover", true);
                contentBuilder.AddComponentParameter(12, "RowsPerPage", 100);
                contentBuilder.AddComponentParameter(13, "Breakpoint", Breakpoint.None);
                contentBuilder.AddComponentParameter(14, "RowClass", "cursor-pointer");
                // The table calls this once per row to get an extra CSS class. Only the selected
                // row gets "selected".
                contentBuilder.AddComponentParameter(15, "RowClassFunc", new Func<StockLevel, int, string>(SelectedRowClassFunc));
                contentBuilder.AddComponentParameter(16, "Class", "scrollTable");
                contentBuilder.AddComponentParameter(17, "SelectedItem", selectedStockLevel);
                // The update comes through an EventCallback, so this component re-renders after a
                // selection. That re-render is what enables the Confirm button and moves the
                // highlight.
                contentBuilder.AddComponentParameter(18, "SelectedItemChanged", EventCallback.Factory.Create<StockLevel>(this, value => selectedStockLevel = value));
                contentBuilder.AddAttribute(19, "ToolBarContent", (RenderFragment)(toolBarBuilder =>
                {
                    toolBarBuilder.OpenComponent<MudTextField<string>>(20);
                    toolBarBuilder.AddComponentParameter(21, "Placeholder", "Pesquisar");
                    toolBarBuilder.AddComponentParameter(22, "Adornment", Adornment.Start);
                    toolBarBuilder.AddComponentParameter(23, "AdornmentIcon", Icons.Material.Filled.Search);
                    toolBarBuilder.AddComponentParameter(24, "IconSize", Size.Medium);
                    toolBarBuilder.AddComponentParameter(25, "Class", "mt-0");
                    toolBarBuilder.CloseComponent();
                }));
                contentBuilder.AddAttribute(26, "HeaderContent", (RenderFragment)(headerBuilder =>
                {
                    // The header and the row template test the same flag, so the header cells and
                    // the data cells always stay the same in number.
                    if (_showProductPackagingColumn)
                    {
                        headerBuilder.OpenComponent<MudTh>(27);
                        headerBuilder.AddAttribute(28, "ChildContent", (RenderFragment)(cellBuilder => cellBuilder.AddContent(29, "Caixa")));
                        headerBuilder.CloseComponent();
                    }
                    headerBuilder.OpenComponent<MudTh>(30);
                    headerBuilder.AddAttribute(31, "ChildContent", (RenderFragment)(cellBuilder => cellBuilder.AddContent(32, "Lote")));
                    headerBuilder.CloseComponent();
                    headerBuilder.OpenComponent<MudTh>(34);
                    headerBuilder.AddAttribute(35, "ChildContent", (RenderFragment)(cellBuilder => cellBuilder.AddContent(36, "HU")));
                    headerBuilder.CloseComponent();
                    headerBuilder.OpenComponent<MudTh>(38);
                    headerBuilder.AddComponentParameter(39, "Style", "text-align:right");
                    headerBuilder.AddAttribute(40, "ChildContent", (RenderFragment)(cellBuilder => cellBuilder.AddContent(41, "Quantidade")));
                    headerBuilder.CloseComponent();
                }));
                contentBuilder.AddAttribute(42, "RowTemplate", (RenderFragment<StockLevel>)(context => rowBuilder =>
                {
                    if (_showProductPackagingColumn)
                    {
                        rowBuilder.OpenComponent<MudTd>(43);
                        rowBuilder.AddComponentParameter(44, "DataLabel", "Caixa");
                        rowBuilder.AddAttribute(45, "ChildContent", (RenderFragment)(cellBuilder => cellBuilder.AddContent(46, context.ProductPackaging?.Name)));
                        rowBuilder.CloseComponent();
                    }
                    rowBuilder.OpenComponent<MudTd>(47);
                    rowBuilder.AddComponentParameter(48, "DataLabel", "Lote");
                    rowBuilder.AddAttribute(49, "ChildContent", (RenderFragment)(cellBuilder => cellBuilder.AddContent(50, context.Lot?.Code)));
                    rowBuilder.CloseComponent();
                    rowBuilder.OpenComponent<MudTd>(52);
                    rowBuilder.AddComponentParameter(53, "DataLabel", "HU");
                    rowBuilder.AddAttribute(54, "ChildContent", (RenderFragment)(cellBuilder => cellBuilder.AddContent(55, context.HandlingUnit?.HandlingUnitIdentifier)));
                    rowBuilder.CloseComponent();
                    rowBuilder.OpenComponent<MudTd>(57);
                    rowBuilder.AddComponentParameter(58, "DataLabel", "Quantidade");
                    rowBuilder.AddComponentParameter(59, "Style", "text-align:right");
                    rowBuilder.AddAttribute(60, "ChildContent", (RenderFragment)(cellBuilder =>
                    {
                        // The format keeps up to six decimal places and drops trailing zeros. For
                        // example, 12.50 shows as "12.5", 3 shows as "3", and 0.1234567 rounds to
                        // "0.123457". The space and the unit abbreviation follow.
                        cellBuilder.AddContent(61, context.Quantity.ToString("0.######"));
                        cellBuilder.AddContent(62, " ");
                        cellBuilder.AddContent(63, context.UOM.Abbreviation);
                    }));
                    rowBuilder.CloseComponent();
                }));
                contentBuilder.AddAttribute(64, "NoRecordsContent", (RenderFragment)(noRecordsBuilder =>
                {
                    noRecordsBuilder.OpenComponent<MudText>(65);
                    noRecordsBuilder.AddAttribute(66, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddMarkupContent(67, "Não foram encontrados registos")));
                    noRecordsBuilder.CloseComponent();
                }));
                contentBuilder.AddAttribute(68, "LoadingContent", (RenderFragment)(loadingBuilder =>
                {
                    loadingBuilder.OpenComponent<MudText>(69);
                    loadingBuilder.AddAttribute(70, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(71, "A carregar...")));
                    loadingBuilder.CloseComponent();
                }));
                contentBuilder.AddAttribute(72, "PagerContent", (RenderFragment)(pagerBuilder =>
                {
                    pagerBuilder.OpenComponent<MudTablePager>(73);
                    pagerBuilder.AddComponentParameter(74, "HideRowsPerPage", true);
                    // The pager fills in these placeholders. With 100 rows per page and 350 items,
                    // the second page reads "101-200 de 350".
                    pagerBuilder.AddComponentParameter(75, "InfoFormat", "{first_item}-{last_item} de {all_items}");
                    pagerBuilder.CloseComponent();
                }));
                contentBuilder.CloseComponent();
            }));
            builder.AddAttribute(76, "DialogActions", (RenderFragment)(actionsBuilder =>
            {
                actionsBuilder.OpenComponent<MudButton>(77);
                actionsBuilder.AddComponentParameter(78, "Color", Color.Primary);
                actionsBuilder.AddComponentParameter(79, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
                actionsBuilder.AddAttribute(80, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(81, "Cancelar")));
                actionsBuilder.CloseComponent();
                actionsBuilder.OpenComponent<MudButton>(83);
                actionsBuilder.AddComponentParameter(84, "Color", Color.Primary);
                actionsBuilder.AddComponentParameter(85, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
                // Confirm stays disabled while nothing is selected. This is recomputed on every
                // render of this component.
                actionsBuilder.AddComponentParameter(86, "Disabled", selectedStockLevel == null);
                actionsBuilder.AddAttribute(87, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(88, "Confirmar")));
                actionsBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }

        protected override void OnInitialized()
        {
            // If either list is missing, the dialog closes straight away instead of showing a
            // table.
            if (InventoryFilter.ProductIds == null || InventoryFilter.LocationIds == null)
            {
                MudDialog!.Close();
                return;
            }
        }

        /// <summary>
        /// Each call fetches the whole filtered result and pages it in memory. For example, page
        /// index 2 with a page size of 100 skips 200 items and takes up to 100. TotalItems carries
        /// the full count so the pager can show the totals.
        /// </summary>
        private async Task<TableData<StockLevel>> ServerReload(TableState state, CancellationToken token)
        {
            var stockLevels = await InventoryService.GetStockLevelsAsync(InventoryFilter, false, true);
            var totalItems = stockLevels.Count();
            var pagedData = stockLevels.Skip(state.Page * state.PageSize).Take(state.PageSize).ToArray();

            // The flag is computed over the whole result, not just the current page, so the column
            // does not appear and disappear as the user changes page.
            _showProductPackagingColumn = stockLevels.Any(x => x.ProductPackaging != null);

            return new TableData<StockLevel>()
            {
                TotalItems = totalItems,
                Items = pagedData
            };
        }

        private string SelectedRowClassFunc(StockLevel element, int rowNumber)
        {
            // The selected item is compared with the row using ==. Any row that does not match
            // gets an empty class and no highlighting.
            if (selectedStockLevel != null && selectedStockLevel == element)
            {
                return "selected";
            }
            else
            {
                return string.Empty;
            }
        }

        private void Cancel()
        {
            // Close is called with no argument, so the selection is not passed back to the caller.
            MudDialog!.Close();
        }

        private void Confirm()
        {
            // This repeats the disabled-button guard, so a call that arrives with nothing selected
            // does nothing and the dialog stays open.
            if (selectedStockLevel == null) return;

            // The selected stock level goes back wrapped in an Ok result, and the code that opened
            // the dialog reads it from there.
            MudDialog!.Close(DialogResult.Ok(selectedStockLevel));
        }
    }
}
