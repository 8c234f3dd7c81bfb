/*
 * A MudBlazor dialog that lets the user pick one supplier from a server-paged table and hands it
 * back through the cascaded dialog instance, with all markup built in code. The table fetches each
 * page through ServerReload. That method combines a clone of the caller's SupplierFilter, the
 * pending-requests toggle and the debounced search text into one ISupplierService call. The
 * checkbox and the search box store their value in a field, then ask the captured table reference
 * to reload. A row click sets selectedSupplier, which highlights the row and enables Confirm;
 * Confirm closes with that supplier as an Ok result.
 */
using CloneExtensions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Interfaces;

namespace Server.Client.Dialogs
{
    /// <summary>
    /// Sequence numbers given to the builder are fixed literals that Blazor's diffing matches
    /// between renders, so a new call needs its own unused number rather than renumbering existing
    /// ones.
    /// </summary>
    public class SupplierSearchDialog : ComponentBase
    {
        [Inject] private ISupplierService SupplierService { get; set; }

        /// <summary>
        /// Cascaded by the dialog host; both the Cancel button and Confirm close the dialog through
        /// this instance.
        /// </summary>
        [CascadingParameter] private IMudDialogInstance MudDialog { get; set; }

        /// <summary>
        /// Optional base filter from the caller; ServerReload works on a clone of it, so the
        /// HasPendingRequests it sets is not written into this object.
        /// </summary>
        [Parameter]
        public SupplierFilter SupplierFilter { get; set; }

        /// <summary>
        /// Controls whether the checkbox is shown and also its starting state, copied in
        /// OnInitialized.
        /// </summary>
        [Parameter]
        public bool ShowHasPendingRequestsFilter { get; set; }


        public List<Supplier> suppliers { get; set; } = new();


        /// <summary>
        /// Set by the reference capture once the table has rendered and null before that, which is
        /// why both change handlers check it before reloading.
        /// </summary>
        MudTable<Supplier> _table;

        /// <summary>
        /// Null means nothing is chosen; it drives the row highlight and disables Confirm.
        /// </summary>
        public Supplier selectedSupplier { get; set; }

        /// <summary>
        /// Stays null until the user types, and is passed to the service as it stands.
        /// </summary>
        private string? _searchTerm;
        private bool _hasPendingRequests;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudBlazor.MudDialog>(0);
            builder.AddComponentParameter(1, "DefaultFocus", DefaultFocus.FirstChild);
            builder.AddAttribute(2, "TitleContent", (RenderFragment)(title =>
            {
                title.OpenComponent<MudText>(3);
                title.AddComponentParameter(4, "Align", Align.Center);
                title.AddAttribute(5, "ChildContent", (RenderFragment)(text => text.AddMarkupContent(6, "Pesquisa Fornecedor")));
                title.CloseComponent();
            }));
            // BuildTable uses sequence numbers 8 to 67, so the actions fragment continues from 68.
            builder.AddAttribute(7, "DialogContent", (RenderFragment)BuildTable);
            builder.AddAttribute(68, "DialogActions", (RenderFragment)(actions =>
            {
                actions.OpenComponent<MudButton>(69);
                actions.AddComponentParameter(70, "Color", Color.Secondary);
                // Cancel closes the dialog without a result value.
                actions.AddComponentParameter(71, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => MudDialog.Cancel()));
                actions.AddAttribute(72, "ChildContent", (RenderFragment)(text => text.AddContent(73, "Cancelar")));
                actions.CloseComponent();

                actions.OpenComponent<MudButton>(75);
                actions.AddComponentParameter(76, "Color", Color.Primary);
                actions.AddComponentParameter(77, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
                // Re-evaluated on each render; the selection callback below is created with this
                // component as receiver, so picking a row re-renders the dialog and enables the
                // button.
                actions.AddComponentParameter(78, "Disabled", selectedSupplier == null);
                actions.AddAttribute(79, "ChildContent", (RenderFragment)(text => text.AddContent(80, "Confirmar")));
                actions.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void BuildTable(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudTable<Supplier>>(8);
            // MudTable calls ServerReload for the first load, for page changes and whenever
            // ReloadServerData is called.
            builder.AddComponentParameter(9, "ServerData", new Func<TableState, CancellationToken, Task<TableData<Supplier>>>(ServerReload));
            builder.AddComponentParameter(10, "Dense", true);
            builder.AddComponentParameter(11, "Hover", true);
            // The pager hides the rows-per-page selector, so the page size stays at 100.
            builder.AddComponentParameter(12, "RowsPerPage", 100);
            builder.AddComponentParameter(13, "Breakpoint", Breakpoint.None);
            builder.AddComponentParameter(14, "RowClass", "cursor-pointer");
            builder.AddComponentParameter(15, "RowClassFunc", new Func<Supplier, int, string>(SelectedRowClassFunc));
            builder.AddComponentParameter(16, "Class", "scrollTable");
            builder.AddComponentParameter(17, "SelectedItem", selectedSupplier);
            // Paired with SelectedItem for two-way binding of the clicked row.
            builder.AddComponentParameter(18, "SelectedItemChanged", EventCallback.Factory.Create<Supplier>(this, value => { selectedSupplier = value; }));
            builder.AddAttribute(19, "ToolBarContent", (RenderFragment)(toolbar =>
            {
                toolbar.OpenElement(20, "div");
                toolbar.AddAttribute(21, "class", "d-flex flex-column flex-grow-1");
                // When the flag is false the checkbox is absent and _hasPendingRequests keeps its
                // initial false, so no pending filter is applied.
                if (ShowHasPendingRequestsFilter)
                {
                    toolbar.OpenComponent<MudCheckBox<bool>>(22);
                    toolbar.AddComponentParameter(23, "Class", "align-self-center");
                    toolbar.AddComponentParameter(24, "Value", _hasPendingRequests);
                    toolbar.AddComponentParameter(25, "Label", "Apenas com encomendas pendentes");
                    toolbar.AddComponentParameter(26, "ValueChanged", EventCallback.Factory.Create<bool>(this, OnFilterChanged));
                    toolbar.CloseComponent();
                }
                toolbar.OpenComponent<MudTextField<string>>(27);
                toolbar.AddComponentParameter(28, "Clearable", true);
                // Only ValueChanged is wired and no Value, so the field keeps its own text.
                // Immediate plus the 300 ms debounce reloads about 300 ms after typing stops
                // instead of on blur.
                toolbar.AddComponentParameter(29, "ValueChanged", EventCallback.Factory.Create<string>(this, OnSearchChanged));
                toolbar.AddComponentParameter(30, "Immediate", true);
                toolbar.AddComponentParameter(31, "DebounceInterval", 300d);
                toolbar.AddComponentParameter(32, "Placeholder", "Pesquisar");
                toolbar.AddComponentParameter(33, "Adornment", Adornment.Start);
                toolbar.AddComponentParameter(34, "AdornmentIcon", Icons.Material.Filled.Search);
                toolbar.AddComponentParameter(35, "IconSize", Size.Medium);
                toolbar.AddComponentParameter(36, "Class", "mt-0");
                toolbar.CloseComponent();
                toolbar.CloseElement();
            }));
            builder.AddAttribute(37, "HeaderContent", (RenderFragment)(header =>
            {
                header.OpenComponent<MudTh>(38);
                header.AddAttribute(39, "ChildContent", (RenderFragment)(text => text.AddMarkupContent(40, "Código")));
                header.CloseComponent();
                header.OpenComponent<MudTh>(42);
                header.AddAttribute(43, "ChildContent", (RenderFragment)(text => text.AddContent(44, "Nome")));
                header.CloseComponent();
            }));
            builder.AddAttribute(45, "RowTemplate", (RenderFragment<Supplier>)(supplier => row =>
            {
                row.OpenComponent<MudTd>(46);
                row.AddComponentParameter(47, "DataLabel", "Código");
                row.AddAttribute(48, "ChildContent", (RenderFragment)(cell => cell.AddContent(49, supplier.Code)));
                row.CloseComponent();
                row.OpenComponent<MudTd>(51);
                row.AddComponentParameter(52, "DataLabel", "Nome");
                row.AddAttribute(53, "ChildContent", (RenderFragment)(cell => cell.AddContent(54, supplier.Name)));
                row.CloseComponent();
            }));
            builder.AddAttribute(55, "NoRecordsContent", (RenderFragment)(content =>
            {
                content.OpenComponent<MudText>(56);
                content.AddAttribute(57, "ChildContent", (RenderFragment)(text => text.AddMarkupContent(58, "Não foram encontrados registos")));
                content.CloseComponent();
            }));
            builder.AddAttribute(59, "LoadingContent", (RenderFragment)(content =>
            {
                content.OpenComponent<MudText>(60);
                content.AddAttribute(61, "ChildContent", (RenderFragment)(text => text.AddContent(62, "A carregar...")));
                content.CloseComponent();
            }));
            builder.AddAttribute(63, "PagerContent", (RenderFragment)(pager =>
            {
                pager.OpenComponent<MudTablePager>(64);
                pager.AddComponentParameter(65, "HideRowsPerPage", true);
                // With 250 results, the first page shows "1-100 de 250".
                pager.AddComponentParameter(66, "InfoFormat", "{first_item}-{last_item} de {all_items}");
                pager.CloseComponent();
            }));
            builder.AddComponentReferenceCapture(67, reference => _table = (MudTable<Supplier>)reference);
            builder.CloseComponent();
        }

        protected override void OnInitialized()
        {
            base.OnInitialized();
            // OnInitialized runs once, so a later change to ShowHasPendingRequestsFilter does not
            // reset a toggle the user has already changed.
            _hasPendingRequests = ShowHasPendingRequestsFilter;
        }

        private async Task OnFilterChanged(bool value)
        {
            // Stored before reloading because ServerReload reads the field rather than the
            // argument.
            _hasPendingRequests = value;
            if (_table is not null)
            {
                await _table.ReloadServerData();
            }
        }


        private async Task OnSearchChanged(string value)
        {
            Console.WriteLine("Search changed: " + value);
            _searchTerm = value;
            if (_table is not null)
            {
                await _table.ReloadServerData();
            }
        }

        private async Task<TableData<Supplier>> ServerReload(TableState state, CancellationToken token)
        {
            // A new SupplierFilter is used when the caller passed none.
            var filter = SupplierFilter?.GetClone() ?? new SupplierFilter();
            // Unchecked sends null, not false, so it sets no pending-requests value on the filter
            // instead of asking for suppliers without pending requests.
            filter.HasPendingRequests = _hasPendingRequests ? true : null;

            // MudTable pages are zero-based and this call adds one, so the table's second page
            // (Page 1) is requested as page 2.
            var result = await SupplierService.GetPaginatedAsync(state.Page + 1, state.PageSize, _searchTerm, filter, null);
            return new TableData<Supplier>() { TotalItems = result.TotalItems, Items = result.Items  };
        }


        private void RowClickEvent(TableRowClickEventArgs<Product> tableRowClickEventArgs)
        {
        }

        /// <summary>
        /// Comparing by Id keeps the row highlighted even when the selected object and the row's
        /// object are different instances, as after a reload.
        /// </summary>
        private string SelectedRowClassFunc(Supplier element, int rowNumber)
        {
            if (selectedSupplier != null && selectedSupplier.Id == element.Id)
            {
                return "selected";
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The guard repeats the disabled state of the button, so Close is only reached with a
        /// supplier to return.
        /// </summary>
        void Confirm()
        {
            if (selectedSupplier == null)
            {
                // não permitir sair
                return;
            }
            MudDialog.Close(DialogResult.Ok(selectedSupplier));
        }
    }
}
