/*
 * Shows a MudBlazor dialog that lists documents of the document type whose code is "RF", lets the
 * user pick one row and hands that document back as the dialog result. The markup is built in code
 * by BuildRenderTree. MudTable calls ServerReload for each page it needs. ServerReload looks up
 * the RF type once, keeps it in _rfDocumentType, fetches every matching document with its Supplier
 * and slices out the requested page in memory. A row click sets selectedDocument, which drives the
 * row highlight, the Confirm button's enabled state and the value that Confirm returns.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Interfaces;

namespace Server.Client.Dialogs;
public class DocumentRFSearchDialog : ComponentBase
{
    /// <summary>
    /// Cascaded by MudBlazor when this component is shown as a dialog; Cancel and Confirm both
    /// close the dialog through it.
    /// </summary>
    [CascadingParameter]
    IMudDialogInstance MudDialog { get; set; } = default!;

    public List<Document> items { get; set; } = new();
    [Inject] ISeriesService SeriesService { get; set; } = default!;
    [Inject] ISupplierService SupplierService { get; set; } = default!;
    [Inject] IDocumentTypeService DocumentTypeService { get; set; } = default!;
    [Inject] IDocumentService DocumentService { get; set; } = default!;
    /// <summary>
    /// Stays null until a row is clicked, so Confirm stays disabled until then.
    /// </summary>
    public Document? selectedDocument { get; set; }

    /// <summary>
    /// Despite the default! initializer this is null until the first ServerReload fills it; later
    /// reloads reuse it instead of querying document types again.
    /// </summary>
    private DocumentType _rfDocumentType = default!;

    /// <summary>
    /// Sequence numbers are fixed literals so Blazor's diff can match frames between renders; keep
    /// each one unique and unchanged when editing this tree.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudDialog>(0);
        builder.AddComponentParameter(1, "DefaultFocus", DefaultFocus.FirstChild);
        builder.AddAttribute(2, "TitleContent", (RenderFragment)(title =>
        {
            title.OpenComponent<MudText>(3);
            title.AddComponentParameter(4, "Align", Align.Center);
            title.AddAttribute(5, "ChildContent", (RenderFragment)(text =>
            {
                text.AddMarkupContent(6, "Documentos Disponíveis");
            }));
            title.CloseComponent();
        }));
        builder.AddAttribute(7, "DialogContent", (RenderFragment)(content =>
        {
            content.OpenComponent<MudTable<Document>>(8);
            // With ServerData set, the table asks ServerReload for rows on first load and on every
            // page change, passing its current page and page size.
            content.AddComponentParameter(9, "ServerData",
                new Func<TableState, CancellationToken, Task<TableData<Document>>>(ServerReload));
            content.AddComponentParameter(10, "Dense", true);
            content.AddComponentParameter(11, "Hover", true);
            // The pager hides its rows-per-page selector, so the page size stays at 100.
            content.AddComponentParameter(12, "RowsPerPage", 100);
            content.AddComponentParameter(13, "Breakpoint", Breakpoint.None);
            content.AddComponentParameter(14, "RowClass", "cursor-pointer");
            content.AddComponentParameter(15, "RowClassFunc", new Func<Document, int, string>(SelectedRowClassFunc));
            content.AddComponentParameter(16, "Class", "scrollTable");
            content.AddComponentParameter(17, "SelectedItem", selectedDocument);
            // Creating the callback with this as receiver re-renders the dialog after the
            // selection changes. That refreshes the row classes and the Confirm button's Disabled
            // value.
            content.AddComponentParameter(18, "SelectedItemChanged",
                EventCallback.Factory.Create<Document>(this, value => selectedDocument = value));
            content.AddAttribute(19, "ToolBarContent", (RenderFragment)(toolbar =>
            {
                toolbar.OpenComponent<MudTextField<string>>(20);
                toolbar.AddComponentParameter(21, "Placeholder", "Pesquisar");
                toolbar.AddComponentParameter(22, "Adornment", Adornment.Start);
                toolbar.AddComponentParameter(23, "AdornmentIcon", Icons.Material.Filled.Search);
                toolbar.AddComponentParameter(24, "IconSize", Size.Medium);
                toolbar.AddComponentParameter(25, "Class", "mt-0");
                toolbar.CloseComponent();
            }));
            content.AddAttribute(26, "HeaderContent", (RenderFragment)(header =>
            {
                header.OpenComponent<MudTh>(27);
                header.AddAttribute(28, "ChildContent", (RenderFragment)(th => th.AddContent(29, "Data")));
                header.CloseComponent();
                header.OpenComponent<MudTh>(30);
                header.AddAttribute(31, "ChildContent", (RenderFragment)(th => th.AddContent(32, "Documento")));
                header.CloseComponent();
                header.OpenComponent<MudTh>(33);
                header.AddAttribute(34, "ChildContent", (RenderFragment)(th => th.AddContent(35, "Fornecedor")));
                header.CloseComponent();
            }));
            content.AddAttribute(36, "RowTemplate", (RenderFragment<Document>)(context => row =>
            {
                row.OpenComponent<MudTd>(37);
                row.AddComponentParameter(38, "DataLabel", "Data");
                // "d" is the short date pattern of the current culture.
                row.AddAttribute(39, "ChildContent", (RenderFragment)(td => td.AddContent(40, context.Date.ToString("d"))));
                row.CloseComponent();
                row.OpenComponent<MudTd>(41);
                row.AddComponentParameter(42, "DataLabel", "Documento");
                row.AddAttribute(43, "ChildContent", (RenderFragment)(td => td.AddContent(44, context.Barcode)));
                row.CloseComponent();
                row.OpenComponent<MudTd>(45);
                row.AddComponentParameter(46, "DataLabel", "Fornecedor");
                // A document with no Supplier shows an empty cell rather than failing.
                row.AddAttribute(47, "ChildContent", (RenderFragment)(td => td.AddContent(48, context.Supplier?.Name)));
                row.CloseComponent();
            }));
            content.AddAttribute(49, "NoRecordsContent", (RenderFragment)(empty =>
            {
                empty.OpenComponent<MudText>(50);
                empty.AddAttribute(51, "ChildContent", (RenderFragment)(text =>
                    text.AddMarkupContent(52, "Não foram encontrados registos")));
                empty.CloseComponent();
            }));
            content.AddAttribute(53, "LoadingContent", (RenderFragment)(loading =>
            {
                loading.OpenComponent<MudText>(54);
                loading.AddAttribute(55, "ChildContent", (RenderFragment)(text =>
                    text.AddContent(56, "A carregar...")));
                loading.CloseComponent();
            }));
            content.AddAttribute(57, "PagerContent", (RenderFragment)(pager =>
            {
                pager.OpenComponent<MudTablePager>(58);
                pager.AddComponentParameter(59, "HideRowsPerPage", true);
                // The pager fills these placeholders; with 250 documents on the first page it
                // shows "1-100 de 250".
                pager.AddComponentParameter(60, "InfoFormat", "{first_item}-{last_item} de {all_items}");
                pager.CloseComponent();
            }));
            content.CloseComponent();
        }));
        builder.AddAttribute(61, "DialogActions", (RenderFragment)(actions =>
        {
            actions.OpenComponent<MudButton>(62);
            actions.AddComponentParameter(63, "Color", Color.Primary);
            actions.AddComponentParameter(64, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
            actions.AddAttribute(65, "ChildContent", (RenderFragment)(text => text.AddContent(66, "Cancelar")));
            actions.CloseComponent();
            actions.OpenComponent<MudButton>(67);
            actions.AddComponentParameter(68, "Color", Color.Primary);
            actions.AddComponentParameter(69, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
            // Evaluated at render time; it becomes false on the re-render that follows a
            // selection.
            actions.AddComponentParameter(70, "Disabled", selectedDocument is null);
            actions.AddAttribute(71, "ChildContent", (RenderFragment)(text => text.AddContent(72, "Confirmar")));
            actions.CloseComponent();
        }));
        builder.CloseComponent();
    }


    protected override async Task OnInitializedAsync()
    {
        await Task.CompletedTask;
    }


    private async Task<TableData<Document>> ServerReload(TableState state, CancellationToken token)
    {
        if (_rfDocumentType is null)
        {
            var documentTypes = await DocumentTypeService.GetAllAsync(null, null, null, false);
            // First throws InvalidOperationException if no type has code "RF", so the table load
            // fails.
            _rfDocumentType = documentTypes.First(t => t.Code == "RF");
        }

        string[] includes = { nameof(Document.Supplier) };

        // Id!.Value throws if the RF type has no Id.
        var filter = new DocumentFilter
        {
            DocumentTypeId = _rfDocumentType.Id!.Value
        };

        // Fetches every matching document with Supplier included, because paging happens below in
        // memory rather than in the query.
        var data = await DocumentService.GetAllAsync(null, filter, includes, false);

        // The total counts all matching documents, not just one page, so the pager can show the
        // full range.
        var totalItems = data.Count();

        // Page is zero-based: page 2 with size 100 skips 200 and takes up to 100, so 250 documents
        // leave 50 rows on that page.
        var pagedData = data!
            .Skip(state.Page * state.PageSize)
            .Take(state.PageSize)
            .ToArray();

        return new TableData<Document>() { TotalItems = totalItems, Items = pagedData };
    }

    /// <summary>
    /// Compares by reference, so a document equal in value but held in a different object is not
    /// highlighted.
    /// </summary>
    private string SelectedRowClassFunc(Document element, int rowNumber)
    {
        if (selectedDocument is not null && ReferenceEquals(selectedDocument, element))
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
        // Closes the dialog as cancelled, so the caller gets no document.
        MudDialog.Cancel();
    }

    private void Confirm()
    {
        // Confirm is normally disabled while nothing is selected; this keeps the dialog from
        // closing with a null result if the handler runs anyway.
        if (selectedDocument is null)
        {
            return;
        }
        // The caller awaiting the dialog receives the selected document as the data of an Ok
        // result.
        MudDialog.Close(DialogResult.Ok(selectedDocument));
    }


}
