/*
 * Shows a pick-list dialog of documents that the user can search, page through and select one
 * from. The list is filtered to one document type and one status, and optionally to the Supplier
 * parameter. The MudTable pulls its rows through ServerReload, which fetches every matching
 * document, applies the search text in memory and returns one page. Typing in the toolbar field
 * stores the text in searchString and asks the captured table reference to reload, so ServerReload
 * sees the new text. Selecting a row enables Confirm, which closes the dialog with the selected
 * document's entity as its result.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

using MudBlazor;


using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Interfaces;

namespace Server.Client.Dialogs;

public class DocumentRMSearchDialog : ComponentBase
{
    /// <summary>
    /// SVG path markup passed to the search field as its AdornmentIcon.
    /// </summary>
    private const string SearchIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M15.5 14h-.79l-.28-.27C15.41 12.59 16 11.11 16 9.5 16 5.91 13.09 3 9.5 3S3 5.91 3 9.5 5.91 16 9.5 16c1.61 0 3.09-.59 4.23-1.57l.27.28v.79l5 4.99L20.49 19l-4.99-5zm-6 0C7.01 14 5 11.99 5 9.5S7.01 5 9.5 5 14 7.01 14 9.5 11.99 14 9.5 14z\"/>";

    [Inject] private ISeriesService SeriesService { get; set; } = null!;
    [Inject] private ISupplierService SupplierService { get; set; } = null!;
    [Inject] private IDocumentTypeService DocumentTypeService { get; set; } = null!;

    [Inject] private IDocumentService DocumentService { get; set; } = null!;

    [CascadingParameter] private IMudDialogInstance MudDialog { get; set; } = null!;

    /// <summary>
    /// Optional; when set, its Id narrows the query to that supplier's documents.
    /// </summary>
    [Parameter] public Supplier? Supplier { get; set; }

    public List<DocumentModel> items { get; set; } = [];

    /// <summary>
    /// Kept in sync by the table's SelectedItemChanged callback; drives the row highlight and
    /// whether Confirm is enabled.
    /// </summary>
    public DocumentModel? selectedDocument { get; set; }

    /// <summary>
    /// Read by ServerReload on every load, so it must be updated before a reload is requested.
    /// </summary>
    private string searchString = string.Empty;

    /// <summary>
    /// Filled by the reference capture during rendering and stays null until the first render
    /// completes.
    /// </summary>
    private MudTable<DocumentModel>? documentTable;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudBlazor.MudDialog>(0);
        builder.AddComponentParameter(1, "DefaultFocus", DefaultFocus.FirstChild);
        builder.AddComponentParameter(2, "TitleContent", (RenderFragment)(title =>
        {
            title.OpenComponent<MudText>(3);
            title.AddComponentParameter(4, "Align", Align.Center);
            title.AddComponentParameter(5, "ChildContent", (RenderFragment)(text => text.AddContent(6, "Documentos Disponíveis")));
            title.CloseComponent();
        }));
        builder.AddComponentParameter(7, "DialogContent", (RenderFragment)(content =>
        {
            content.OpenComponent<MudTable<DocumentModel>>(8);
            content.AddComponentParameter(9, "ServerData", new Func<TableState, CancellationToken, Task<TableData<DocumentModel>>>(ServerReload));
            content.AddComponentParameter(10, "Dense", true);
            content.AddComponentParameter(11, "Hover", true);
            content.AddComponentParameter(12, "RowsPerPage", 100);
            content.AddComponentParameter(13, "Breakpoint", Breakpoint.None);
            content.AddComponentParameter(14, "RowClass", "cursor-pointer");
            // Row styling is computed per row from selectedDocument, so the chosen row gets the
            // "selected" class.
            content.AddComponentParameter(15, "RowClassFunc", new Func<DocumentModel, int, string>(SelectedRowClassFunc));
            content.AddComponentParameter(16, "Class", "scrollTable");
            content.AddComponentParameter(17, "SelectedItem", selectedDocument);
            // Creating the callback with this as receiver re-renders the dialog after a selection,
            // which re-evaluates the Disabled state of Confirm.
            content.AddComponentParameter(18, "SelectedItemChanged", EventCallback.Factory.Create<DocumentModel>(this, value => selectedDocument = value));
            content.AddComponentParameter(19, "ToolBarContent", (RenderFragment)(toolbar =>
            {
                toolbar.OpenComponent<MudTextField<string>>(20);
                toolbar.AddComponentParameter(21, "Placeholder", "Pesquisar");
                toolbar.AddComponentParameter(22, "Adornment", Adornment.Start);
                toolbar.AddComponentParameter(23, "AdornmentIcon", SearchIcon);
                toolbar.AddComponentParameter(24, "IconSize", Size.Medium);
                toolbar.AddComponentParameter(25, "Class", "mt-0");
                toolbar.AddComponentParameter(26, "Value", searchString);
                toolbar.AddComponentParameter(27, "ValueChanged", EventCallback.Factory.Create<string>(this, OnSearch));
                toolbar.CloseComponent();
            }));
            content.AddComponentParameter(26, "HeaderContent", (RenderFragment)(header =>
            {
                header.OpenComponent<MudTh>(27);
                header.AddComponentParameter(28, "ChildContent", (RenderFragment)(cell =>
                {
                    cell.AddMarkupContent(29, "Documento<br>");
                    cell.AddMarkupContent(30, "<b>Data</b>");
                }));
                header.CloseComponent();
                header.OpenComponent<MudTh>(32);
                header.AddComponentParameter(33, "ChildContent", (RenderFragment)(cell => cell.AddMarkupContent(34, "Fornecedor<br>")));
                header.CloseComponent();
                header.OpenComponent<MudTh>(36);
                header.AddComponentParameter(37, "ChildContent", (RenderFragment)(cell => cell.AddContent(38, "Data Entrega")));
                header.CloseComponent();
            }));
            content.AddComponentParameter(39, "RowTemplate", (RenderFragment<DocumentModel>)(context => row =>
            {
                row.OpenComponent<MudTd>(40);
                row.AddComponentParameter(41, "DataLabel", "Documento/Data");
                row.AddComponentParameter(42, "ChildContent", (RenderFragment)(cell =>
                {
                    cell.AddContent(43, context.Barcode);
                    cell.AddMarkupContent(44, "<br>");
                    cell.OpenElement(45, "b");
                    cell.AddContent(46, context.Date.ToString("dd/MM/yyyy"));
                    cell.CloseElement();
                }));
                row.CloseComponent();
                row.OpenComponent<MudTd>(48);
                row.AddComponentParameter(49, "DataLabel", "Fornecedor");
                row.AddComponentParameter(50, "ChildContent", (RenderFragment)(cell => cell.AddContent(51, context.Supplier?.Name)));
                row.CloseComponent();
                row.OpenComponent<MudTd>(53);
                row.AddComponentParameter(54, "DataLabel", "Data Entrega");
                row.AddComponentParameter(55, "ChildContent", (RenderFragment)(cell => cell.AddContent(56, context.PromisedDeliveryDate?.ToString("dd/MM/yyyy"))));
                row.CloseComponent();
            }));
            content.AddComponentParameter(57, "NoRecordsContent", (RenderFragment)(empty =>
            {
                empty.OpenComponent<MudText>(58);
                empty.AddComponentParameter(59, "ChildContent", (RenderFragment)(text => text.AddContent(60, "Não foram encontrados registos")));
                empty.CloseComponent();
            }));
            content.AddComponentParameter(61, "LoadingContent", (RenderFragment)(loading =>
            {
                loading.OpenComponent<MudText>(62);
                loading.AddComponentParameter(63, "ChildContent", (RenderFragment)(text => text.AddContent(64, "A carregar...")));
                loading.CloseComponent();
            }));
            content.AddComponentParameter(65, "PagerContent", (RenderFragment)(pager =>
            {
                pager.OpenComponent<MudTablePager>(66);
                pager.AddComponentParameter(67, "HideRowsPerPage", true);
                pager.AddComponentParameter(68, "InfoFormat", "{first_item}-{last_item} de {all_items}");
                pager.CloseComponent();
            }));
            content.AddComponentReferenceCapture(82, r => documentTable = (MudTable<DocumentModel>)r);
            content.CloseComponent();
        }));
        builder.AddComponentParameter(69, "DialogActions", (RenderFragment)(actions =>
        {
            actions.OpenComponent<MudButton>(70);
            actions.AddComponentParameter(71, "Color", Color.Primary);
            actions.AddComponentParameter(72, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
            actions.AddComponentParameter(73, "ChildContent", (RenderFragment)(text => text.AddContent(74, "Cancelar")));
            actions.CloseComponent();
            actions.OpenComponent<MudButton>(76);
            actions.AddComponentParameter(77, "Color", Color.Primary);
            actions.AddComponentParameter(78, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
            // Disabled until a row has been picked.
            actions.AddComponentParameter(79, "Disabled", selectedDocument is null);
            actions.AddComponentParameter(80, "ChildContent", (RenderFragment)(text => text.AddContent(81, "Confirmar")));
            actions.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Fetches all confirmed documents of the type and optional supplier, then sorts, searches and
    /// pages them in memory. Rows are sorted newest CreatedAt first. A blank search keeps every
    /// row. Otherwise a row is kept when its barcode or its supplier's name contains the text,
    /// ignoring case, and a null barcode or supplier counts as no match.
    /// </summary>
    private async Task<TableData<DocumentModel>> ServerReload(TableState state, CancellationToken token)
    {
        // Passed as the includes of GetAllAsync.
        string[] fieldsToConsider = ["Supplier"];

        // When no Supplier parameter is given, SupplierId is null.
        DocumentFilter filter = new()
        {
            DocumentTypeId = DocumentType.RFId,
            DocumentStatusIds = [DocumentStatus.ConfirmedId],
            SupplierId = Supplier?.Id,
        };

        var data = (await DocumentService.GetAllAsync(null, filter, fieldsToConsider))
            .OrderByDescending(x => x.CreatedAt)
            .Where(x => string.IsNullOrWhiteSpace(searchString)
                || (x.Barcode?.Contains(searchString, StringComparison.OrdinalIgnoreCase) ?? false)
                || (x.Supplier?.Name?.Contains(searchString, StringComparison.OrdinalIgnoreCase) ?? false))
            .ToList();

        // Counted after the search filter, so the pager's total reflects only matching documents.
        var totalItems = data.Count();

        // State.Page is zero-based. For example, page 2 with the fixed 100 rows per page skips 200
        // rows and takes rows 201 to 300; a page past the end yields an empty array.
        var pagedData = data.Skip(state.Page * state.PageSize).Take(state.PageSize).ToArray();

        // Each entity is wrapped in a new DocumentModel on every reload, so instances differ
        // between loads.
        return new()
        {
            TotalItems = totalItems,
            Items = pagedData.Select(i => new DocumentModel(i)),
        };
    }

    /// <summary>
    /// Compares by Id rather than by reference, because each reload builds new DocumentModel
    /// instances and the same document must stay highlighted.
    /// </summary>
    private string SelectedRowClassFunc(DocumentModel element, int rowNumber)
    {
        if (selectedDocument is not null && selectedDocument.Id == element.Id)
        {
            return "selected";
        }

        return string.Empty;
    }

    /// <summary>
    /// Stores the text first because ServerReload reads searchString. Before the table reference
    /// exists there is nothing to reload, so it returns a completed task.
    /// </summary>
    private Task OnSearch(string text)
    {
        searchString = text;
        return documentTable?.ReloadServerData() ?? Task.CompletedTask;
    }

    /// <summary>
    /// Closes without passing a document back.
    /// </summary>
    private void Cancel() => MudDialog.Close();

    /// <summary>
    /// The guard covers calls made while nothing is selected, even though the button is disabled in
    /// that state. The result carries the entity from GetEntity, not the DocumentModel wrapper.
    /// </summary>
    private void Confirm()
    {
        if (selectedDocument is null)
        {
            return;
        }

        MudDialog.Close(DialogResult.Ok(selectedDocument.GetEntity()));
    }
}
