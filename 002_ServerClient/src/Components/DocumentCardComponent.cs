/*
 * Renders a document card by writing the render tree by hand. BuildRenderTree opens a flat MudCard
 * whose MudCardContent body comes from RenderContent, and RenderContent reads only the Document
 * parameter. The body is a header row with the barcode, the dot and an optional status chip, then
 * the date line, then the location line, then a party line when there is a name to show. Each
 * render rebuilds the whole tree from the current Document, so a changed Document appears on the
 * next render.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using Shared.Common.Models;

namespace Server.Client.Components;

/// <summary>
/// Card of one document in the document lists: barcode (with a dot while another terminal holds
/// it), status, date, locations and customer or supplier.
/// </summary>
public class DocumentCardComponent : ComponentBase
{
    /// <summary>
    /// RenderContent reads this parameter with no null check.
    /// </summary>
    [Parameter, EditorRequired]
    public required DocumentModel Document { get; set; }

    /// <summary>
    /// Attributes the parent passes that match no parameter, such as class or style, are collected
    /// here and spread onto the MudCard at sequence 2.
    /// </summary>
    [Parameter(CaptureUnmatchedValues = true)]
    public Dictionary<string, object> AdditionalAttributes { get; set; } = new();

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The style block is written out with every card. Its selectors are not scoped, so they
        // match every MudBlazor paper and card content on the page.
        builder.AddMarkupContent(0, "<style>\r\n    .mud-paper {\r\n        background: #374151;\r\n        color: #e5e7eb;\r\n    }\r\n\r\n    .mud-card-content {\r\n        padding: 10px;\r\n        font-size: 1rem;\r\n    }\r\n\r\n</style>\r\n\r\n");
        builder.OpenComponent<MudCard>(1);
        builder.AddMultipleAttributes(2, AdditionalAttributes);
        builder.AddComponentParameter(3, "Elevation", 0);
        // The sequence numbers are fixed per call site so Blazor's diff can match frames between
        // renders. They keep counting upward inside the child fragments.
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(cardBuilder =>
        {
            cardBuilder.OpenComponent<MudCardContent>(5);
            cardBuilder.AddAttribute(6, "ChildContent", (RenderFragment)RenderContent);
            cardBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void RenderContent(RenderTreeBuilder builder)
    {
        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", "d-flex flex-grow-1 justify-space-between");

        builder.OpenElement(9, "div");
        builder.AddAttribute(10, "class", "d-flex align-center");
        builder.OpenComponent<MudText>(11);
        builder.AddAttribute(12, "ChildContent", (RenderFragment)(textBuilder =>
            textBuilder.AddContent(13, Document.Barcode)));
        builder.CloseComponent();
        // The dot sits inside the barcode's flex row, right after the text.
        if (Document.IsLocked)
        {
            builder.AddMarkupContent(14, "<span class=\"status-dot orange ml-2\"></span>");
        }
        builder.CloseElement();

        // No chip is shown without a status. The status's Color string goes straight into the
        // chip's inline background style.
        if (Document.DocumentStatus != null)
        {
            builder.OpenComponent<MudChip<string>>(15);
            builder.AddComponentParameter(16, "Size", Size.Small);
            builder.AddComponentParameter(17, "Style", "height: 20px; margin:0; background-color: " + Document.DocumentStatus.Color + "; color: white");
            builder.AddAttribute(18, "ChildContent", (RenderFragment)(chipBuilder =>
                chipBuilder.AddContent(19, Document.DocumentStatus.Description)));
            builder.CloseComponent();
        }
        builder.CloseElement();

        builder.OpenElement(20, "div");
        builder.AddAttribute(21, "style", "word-break: break-all;");
        builder.AddMarkupContent(22, "<i class=\"fa-sharp fa-fw fa-light fa-calendar-day mr-1\"></i> ");
        // In a custom format the slash stands for the current culture's date separator, so the
        // separator follows the culture while day and month are always two digits.
        builder.AddContent(23, Document.Date.ToString("dd/MM/yyyy"));
        builder.CloseElement();

        builder.OpenElement(24, "div");
        builder.AddAttribute(25, "style", "word-break: break-all;");
        builder.AddMarkupContent(26, "<i class=\"fa-sharp fa-fw fa-light fa-warehouse mr-1\"></i> ");
        // A null origin adds no text. The arrow and destination are added only when there is a
        // destination, so a document with destination B and no origin shows " > B".
        builder.AddContent(27, Document.OriginLocation?.Name);
        if (Document.DestinationLocation != null)
        {
            builder.AddContent(28, " > ");
            builder.AddContent(29, Document.DestinationLocation.Name);
        }
        builder.CloseElement();

        // The customer's name wins. If there is no customer, or the customer has no name, the
        // supplier's name is used. With neither, the whole line is left out.
        var partyName = Document.Customer?.Name ?? Document.Supplier?.Name;
        if (partyName != null)
        {
            builder.OpenElement(30, "div");
            builder.AddAttribute(31, "style", "word-break: break-all;");
            builder.AddMarkupContent(32, "<i class=\"fa-sharp fa-fw fa-light fa-user mr-1\"></i> ");
            builder.AddContent(33, partyName);
            builder.CloseElement();
        }
    }
}
