/*
 * Shows a dialog in which the user picks one confirmed document of the EC document type,
 * optionally limited to the given customer, and returns it as an entity. The MudTable pulls rows
 * through ServerReload, which loads the matching documents, filters them in memory by the current
 * search text, sorts them and cuts one page. The toolbar text field stores its value in
 * searchString and reloads the table through the captured documentTable reference. The table's
 * selection is kept in selectedDocument, which highlights the row, enables Confirm and becomes the
 * dialog result.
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

public class DocumentECSearchDialog : ComponentBase
{
    private const string SearchIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M15.5 14h-.79l-.28-.27C15.41 12.59 16 11.11 16 9.5 16 5.91 13.09 3 9.5 3S3 5.91 3 9.5 5.91 16 9.5 16c1.61 0 3.09-.59 4.23-1.57l.27.28v.79l5 4.99L20.49 19l-4.99-5zm-6 0C7.01 14 5 11.99 5 9.5S7.01 5 9.5 5 14 7.01 14 9.5 11.99 14 9.5 14z\"/>";

    [CascadingParameter]
    IMudDialogInstance MudDialog { get; set; } = default!;

    [Parameter]
    public Customer Customer { get; set; }

    /// <summary>
    /// Written only by the table's SelectedItemChanged callback; null until a row is clicked, which
    /// keeps Confirm disabled.
    /// </summary>
    public DocumentModel selectedDocument { get; set; }

    /// <summary>
    /// Read by MatchesSearch during each reload; empty or whitespace means no filtering.
    /// </summary>
    private string searchString = string.Empty;

    /// <summary>
    /// Assigned by the reference capture in RenderTable, so it stays null until the first render
    /// has finished.
    /// </summary>
    private MudTable<DocumentModel> documentTable;

    /// <summary>
    /// The markup is built by hand, so each AddXxx call carries the sequence number Blazor uses to
    /// diff renders; numbers must stay constant for the same position.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudBlazor.MudDialog>(0);
        builder.AddComponentParameter(1, "DefaultFocus", DefaultFocus.FirstChild);
        builder.AddAttribute(2, "TitleContent", (RenderFragment)RenderTitle);
        builder.AddAttribute(3, "DialogContent", (RenderFragment)RenderTable);
        builder.AddAttribute(4, "DialogActions", (RenderFragment)RenderActions);
        builder.CloseComponent();
    }

    private void RenderTitle(RenderTreeBuilder title)
    {
        title.OpenComponent<MudText>(0);
        title.AddComponentParameter(1, "Align", Align.Center);
        title.AddAttribute(2, "ChildContent", (RenderFragment)(text => text.AddMarkupContent(3, "Documentos Disponíveis")));
        title.CloseComponent();
    }

    private void RenderTable(RenderTreeBuilder table)
    {
        table.OpenComponent<MudTable<DocumentModel>>(0);
        // Server-side mode: the table calls ServerReload on first load, on page change and on
        // ReloadServerData, passing the page index and page size.
        table.AddComponentParameter(1, "ServerData", new Func<TableState, CancellationToken, Task<TableData<DocumentModel>>>(ServerReload));
        table.AddComponentParameter(2, "Dense", true);
        table.AddComponentParameter(3, "Hover", true);
        // With the rows-per-page selector hidden in the pager, every page holds 100 rows.
        table.AddComponentParameter(4, "RowsPerPage", 100);
        table.AddComponentParameter(5, "Breakpoint", Breakpoint.None);
        table.AddComponentParameter(6, "RowClass", "cursor-pointer");
        table.AddComponentParameter(7, "RowClassFunc", new Func<DocumentModel, int, string>(SelectedRowClassFunc));
        table.AddComponentParameter(8, "Class", "scrollTable");
        // SelectedItem plus SelectedItemChanged form a two-way binding; the callback re-renders
        // this dialog so the Confirm button's Disabled state follows.
        table.AddComponentParameter(9, "SelectedItem", selectedDocument);
        table.AddComponentParameter(10, "SelectedItemChanged",
            EventCallback.Factory.Create<DocumentModel>(this, value => selectedDocument = value));

        table.AddAttribute(11, "ToolBarContent", (RenderFragment)(toolbar =>
        {
            toolbar.OpenComponent<MudTextField<string>>(12);
            toolbar.AddComponentParameter(13, "Placeholder", "Pesquisar");
            toolbar.AddComponentParameter(14, "Adornment", Adornment.Start);
            toolbar.AddComponentParameter(15, "AdornmentIcon", SearchIcon);
            toolbar.AddComponentParameter(16, "IconSize", Size.Medium);
            toolbar.AddComponentParameter(17, "Class", "mt-0");
            toolbar.AddComponentParameter(18, "Value", searchString);
            // Each change of the text field updates searchString and triggers a server reload, so
            // filtering and the pager count refresh together.
            toolbar.AddComponentParameter(19, "ValueChanged", EventCallback.Factory.Create<string>(this, OnSearch));
            toolbar.CloseComponent();
        }));

        table.AddAttribute(18, "HeaderContent", (RenderFragment)(header =>
        {
            header.OpenComponent<MudTh>(19);
            header.AddAttribute(20, "ChildContent", (RenderFragment)(cell =>
            {
                cell.AddMarkupContent(21, "Documento<br>");
                cell.AddMarkupContent(22, "<b>Data</b>");
            }));
            header.CloseComponent();

            header.OpenComponent<MudTh>(23);
            header.AddAttribute(24, "ChildContent", (RenderFragment)(cell =>
            {
                cell.AddMarkupContent(25, "Cliente<br>");
                cell.AddMarkupContent(26, "<b>Morada Entrega</b>");
            }));
            header.CloseComponent();

            header.OpenComponent<MudTh>(27);
            header.AddAttribute(28, "ChildContent", (RenderFragment)(cell => cell.AddContent(29, "Data Entrega")));
            header.CloseComponent();
        }));

        table.AddAttribute(30, "RowTemplate", (RenderFragment<DocumentModel>)(context => row =>
        {
            row.OpenComponent<MudTd>(31);
            row.AddComponentParameter(32, "DataLabel", "Documento/Data");
            row.AddAttribute(33, "ChildContent", (RenderFragment)(cell =>
            {
                cell.AddContent(34, context.Barcode);
                cell.AddMarkupContent(35, "<br>");
                cell.OpenElement(36, "b");
                cell.AddContent(37, context.Date.ToString("dd/MM/yyyy"));
                cell.CloseElement();
            }));
            row.CloseComponent();

            row.OpenComponent<MudTd>(38);
            row.AddComponentParameter(39, "DataLabel", "Cliente/Morada Entrega");
            row.AddAttribute(40, "ChildContent", (RenderFragment)(cell =>
            {
                // Null-conditional access renders an empty cell when the customer or delivery
                // address was not loaded.
                cell.AddContent(41, context.Customer?.Name);
                cell.AddMarkupContent(42, "<br>");
                cell.OpenElement(43, "b");
                cell.AddContent(44, context.DeliveryCustomerAddress?.Name);
                cell.CloseElement();
            }));
            row.CloseComponent();

            row.OpenComponent<MudTd>(45);
            row.AddComponentParameter(46, "DataLabel", "Data Entrega");
            row.AddAttribute(47, "ChildContent", (RenderFragment)(cell =>
                cell.AddContent(48, context.PromisedDeliveryDate?.ToString("dd/MM/yyyy"))));
            row.CloseComponent();
        }));

        table.AddAttribute(49, "NoRecordsContent", (RenderFragment)(empty =>
        {
            empty.OpenComponent<MudText>(50);
            empty.AddAttribute(51, "ChildContent", (RenderFragment)(text => text.AddMarkupContent(52, "Não foram encontrados registos")));
            empty.CloseComponent();
        }));

        table.AddAttribute(53, "LoadingContent", (RenderFragment)(loading =>
        {
            loading.OpenComponent<MudText>(54);
            loading.AddAttribute(55, "ChildContent", (RenderFragment)(text => text.AddContent(56, "A carregar...")));
            loading.CloseComponent();
        }));

        table.AddAttribute(57, "PagerContent", (RenderFragment)(pager =>
        {
            pager.OpenComponent<MudTablePager>(58);
            pager.AddComponentParameter(59, "HideRowsPerPage", true);
            pager.AddComponentParameter(60, "InfoFormat", "{first_item}-{last_item} de {all_items}");
            pager.CloseComponent();
        }));

        // Needed so OnSearch can ask the table to reload its data.
        table.AddComponentReferenceCapture(61, r => documentTable = (MudTable<DocumentModel>)r);
        table.CloseComponent();
    }

    private void RenderActions(RenderTreeBuilder actions)
    {
        actions.OpenComponent<MudButton>(0);
        actions.AddComponentParameter(1, "Color", Color.Primary);
        actions.AddComponentParameter(2, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
        actions.AddAttribute(3, "ChildContent", (RenderFragment)(text => text.AddContent(4, "Cancelar")));
        actions.CloseComponent();

        actions.OpenComponent<MudButton>(5);
        actions.AddComponentParameter(6, "Color", Color.Primary);
        actions.AddComponentParameter(7, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
        // Recomputed on each render from selectedDocument.
        actions.AddComponentParameter(8, "Disabled", selectedDocument == null);
        actions.AddAttribute(9, "ChildContent", (RenderFragment)(text => text.AddContent(10, "Confirmar")));
        actions.CloseComponent();
    }

    async Task<TableData<DocumentModel>> ServerReload(TableState state, CancellationToken token)
    {
        // Navigation properties loaded with each document so the row template and MatchesSearch
        // can read the customer and delivery address names.
        string[] properties = ["Customer", "Customer.CustomerAddresses",
            "DeliveryCustomerAddress"];

        DocumentFilter filter = new DocumentFilter()
        {
            DocumentTypeId = DocumentType.ECId,
            DocumentStatusIds = [DocumentStatus.ConfirmedId],
            CustomerId = Customer?.Id,
        };

        // All matching documents are fetched on every reload; search and paging happen afterwards
        // in memory.
        List<Document> documents = await DocumentService.GetAllAsync(filter: filter, includes: properties);
        // Newest documents by CreatedAt come first, then the search filter keeps only rows whose
        // barcode, customer name or delivery address name contain the text.
        List<Document> listDocuments = documents.OrderByDescending(x => x.CreatedAt)
            .Where(x => MatchesSearch(new DocumentModel(x))).ToList();

        // Counted after filtering, so the pager's total reflects only matching documents.
        int totalItems = listDocuments.Count();
        // Page is zero-based: with PageSize 100 and Page 2, rows 200 to 299 of the filtered list
        // are returned.
        Document[] pagedData = listDocuments.Skip(state.Page * state.PageSize).Take(state.PageSize).ToArray();

        return new TableData<DocumentModel>()
        {
            TotalItems = totalItems,
            Items = pagedData.Select(i => new DocumentModel(i)),
        };
    }

    [Inject]
    private ISeriesService SeriesService { get; set; } = default!;

    [Inject]
    private ISupplierService SupplierService { get; set; } = default!;

    [Inject]
    private IDocumentTypeService DocumentTypeService { get; set; } = default!;

    [Inject]
    private IDocumentService DocumentService { get; set; } = default!;
    public List<DocumentModel> items { get; set; } = [];

    /// <summary>
    /// Returns the table's reload task so the callback awaits the new data; before the table exists
    /// there is nothing to reload.
    /// </summary>
    private Task OnSearch(string text)
    {
        searchString = text;
        return documentTable?.ReloadServerData() ?? Task.CompletedTask;
    }

    /// <summary>
    /// Case-insensitive substring match over three fields; a null field counts as no match rather
    /// than throwing.
    /// </summary>
    private bool MatchesSearch(DocumentModel element)
    {
        if (string.IsNullOrWhiteSpace(searchString))
        {
            return true;
        }

        return (element.Barcode?.Contains(searchString, StringComparison.OrdinalIgnoreCase) ?? false)
            || (element.Customer?.Name?.Contains(searchString, StringComparison.OrdinalIgnoreCase) ?? false)
            || (element.DeliveryCustomerAddress?.Name?.Contains(searchString, StringComparison.OrdinalIgnoreCase) ?? false);
    }

    private string SelectedRowClassFunc(DocumentModel element, int rowNumber)
    {
        // Compares by Id because ServerReload builds new DocumentModel instances on every reload,
        // so the selected object is not the same instance as the row after a reload.
        if (selectedDocument != null && selectedDocument.Id == element.Id)
        {
            return "selected";
        }

        return string.Empty;
    }

    private void Cancel()
    {
        MudDialog.Close();
    }

    private void Confirm()
    {
        // Extra guard for the case where Confirm fires without a selection, even though the button
        // is disabled then.
        if (selectedDocument == null)
        {
            return;
        }
        // The caller receives the entity from GetEntity as the dialog's Ok data.
        MudDialog.Close(DialogResult.Ok(selectedDocument.GetEntity()));
    }
}
