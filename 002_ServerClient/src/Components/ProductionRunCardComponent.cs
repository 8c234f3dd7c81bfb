/*
 * Renders a card for a ProductionRun inside the same flat MudCard frame, with the body drawn by
 * RenderContent. The top row holds the date and, when there is a status, a status chip. Below it
 * are the packing centre line and the grader line, both read through the run's EggGrader.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using Shared.Common.Entities;

namespace Server.Client.Components;

/// <summary>
/// Card of one unfinished production run: date, status, packing centre and egg grader.
/// </summary>
public class ProductionRunCardComponent : ComponentBase
{
    [Parameter, EditorRequired]
    public required ProductionRun ProductionRun { get; set; }

    /// <summary>
    /// Unmatched attributes from the parent are spread onto the MudCard.
    /// </summary>
    [Parameter(CaptureUnmatchedValues = true)]
    public Dictionary<string, object> AdditionalAttributes { get; set; } = new();

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, "<style>\r\n    .mud-paper {\r\n        background: #374151;\r\n        color: #e5e7eb;\r\n    }\r\n\r\n    .mud-card-content {\r\n        padding: 10px;\r\n        font-size: 1rem;\r\n    }\r\n\r\n</style>\r\n\r\n");
        builder.OpenComponent<MudCard>(1);
        builder.AddMultipleAttributes(2, AdditionalAttributes);
        builder.AddComponentParameter(3, "Elevation", 0);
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
        builder.AddMarkupContent(11, "<i class=\"fa-sharp fa-fw fa-light fa-calendar-day mr-1\"></i> ");
        // The slash in the format is the culture's date separator, and day and month are
        // zero-padded.
        builder.AddContent(12, ProductionRun.Date.ToString("dd/MM/yyyy"));
        builder.CloseElement();

        if (ProductionRun.ProductionRunStatus != null)
        {
            builder.OpenComponent<MudChip<string>>(13);
            builder.AddComponentParameter(14, "Size", Size.Small);
            // The chip shows the status's Name on a background taken straight from its Color.
            builder.AddComponentParameter(15, "Style", "height: 20px; margin:0; background-color: " + ProductionRun.ProductionRunStatus.Color + "; color: white");
            builder.AddAttribute(16, "ChildContent", (RenderFragment)(chipBuilder =>
                chipBuilder.AddContent(17, ProductionRun.ProductionRunStatus.Name)));
            builder.CloseComponent();
        }
        builder.CloseElement();

        builder.OpenElement(18, "div");
        builder.AddAttribute(19, "style", "word-break: break-all;");
        builder.AddMarkupContent(20, "<i class=\"fa-sharp fa-fw fa-light fa-warehouse mr-1\"></i> ");
        // Both lower lines are always rendered. With no EggGrader, or with a grader that has no
        // packing centre location, they show just the icon.
        builder.AddContent(21, ProductionRun.EggGrader?.PackingCenterLocation?.Name);
        builder.CloseElement();

        builder.OpenElement(22, "div");
        builder.AddAttribute(23, "style", "word-break: break-all;");
        builder.AddMarkupContent(24, "<i class=\"fa-sharp fa-fw fa-light fa-conveyor-belt-arm mr-1\"></i> ");
        builder.AddContent(25, ProductionRun.EggGrader?.Name);
        builder.CloseElement();
    }
}
