/*
 * Builds a MudSelectExtended over TerminalPrinter values. RenderGroups supplies one sticky group
 * per PrintersByTerminal entry, each with a subheader for the terminal and one item per printer,
 * and RenderItem draws every item. Because ValuePresenter is ItemContent, the closed select also
 * shows its selected item through RenderItem, and that is where the terminal prefix appears. Value
 * and ValueChanged together allow two-way binding from the parent.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using MudExtensions;
using Shared.Common.Entities;
using Shared.Common.Models;

namespace Server.Client.Components;

/// <summary>
/// Grouped select over the printers of every terminal, one group per terminal with a dot that
/// shows whether that terminal is connected (green) or not (red). The chosen printer shows as
/// "Terminal &gt; Printer".
/// </summary>
public class TerminalPrinterSelect : ComponentBase
{
    [Parameter]
    public TerminalPrinter? Value { get; set; }

    [Parameter]
    public EventCallback<TerminalPrinter?> ValueChanged { get; set; }

    /// <summary>
    /// Groups appear in the dictionary's enumeration order. A terminal with an empty printer list
    /// still gets its header.
    /// </summary>
    [Parameter, EditorRequired]
    public Dictionary<TerminalModel, List<TerminalPrinter>> PrintersByTerminal { get; set; } = new();

    [Parameter]
    public bool Disabled { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudSelectExtended<TerminalPrinter?>>(0);
        builder.AddComponentParameter(1, "Value", Value);
        builder.AddComponentParameter(2, "ValueChanged", EventCallback.Factory.Create<TerminalPrinter?>(this, ValueChanged));
        builder.AddComponentParameter(3, "EnableSelectedItemStyle", true);
        builder.AddComponentParameter(4, "ValuePresenter", MudExtensions.ValuePresenter.ItemContent);
        builder.AddComponentParameter(5, "AnchorOrigin", Origin.BottomCenter);
        builder.AddComponentParameter(6, "Modal", true);
        builder.AddComponentParameter(7, "Dense", true);
        builder.AddComponentParameter(8, "Disabled", Disabled);
        builder.AddAttribute(9, "ChildContent", (RenderFragment)RenderGroups);
        // Sequence 24 comes after the numbers used inside the group fragments, so each call site
        // keeps its own number.
        builder.AddAttribute(24, "ItemTemplate", (RenderFragment<MudListItemExtended<TerminalPrinter?>>)RenderItem);
        builder.CloseComponent();
    }

    private void RenderGroups(RenderTreeBuilder builder)
    {
        // A parent can still bind null over the empty default. In that case the select has no
        // options.
        if (PrintersByTerminal == null)
            return;

        // Foreach variables are fresh on each iteration. Each group lambda and item lambda runs
        // later, when its child renders, and still sees its own terminal and printer.
        foreach (var (terminal, printers) in PrintersByTerminal)
        {
            builder.OpenComponent<MudSelectItemGroupExtended<TerminalPrinter?>>(10);
            builder.AddComponentParameter(11, "Sticky", true);
            builder.AddAttribute(12, "ChildContent", (RenderFragment)(groupBuilder =>
            {
                groupBuilder.OpenComponent<MudListSubheaderExtended<TerminalPrinter?>>(13);
                groupBuilder.AddComponentParameter(14, "Sticky", true);
                groupBuilder.AddAttribute(15, "ChildContent", (RenderFragment)(headerBuilder =>
                {
                    // IsConnected is read when the header renders, so the dot changes only when
                    // this component renders again.
                    headerBuilder.AddMarkupContent(16, terminal.IsConnected
                        ? "<span class=\"status-dot green mr-2\"></span>"
                        : "<span class=\"status-dot red mr-2\"></span>");
                    headerBuilder.AddContent(17, terminal.Name);
                }));
                groupBuilder.CloseComponent();

                foreach (var printer in printers)
                {
                    groupBuilder.OpenComponent<MudSelectItemExtended<TerminalPrinter?>>(18);
                    groupBuilder.AddComponentParameter(19, "Value", printer);
                    groupBuilder.AddAttribute(20, "ChildContent", (RenderFragment)(itemBuilder =>
                        itemBuilder.AddContent(21, printer.Name)));
                    groupBuilder.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }
    }

    private RenderFragment RenderItem(MudListItemExtended<TerminalPrinter?> item) => builder =>
    {
        // An item with no printer renders nothing.
        if (item.Value == null)
            return;

        builder.OpenComponent<MudText>(25);
        builder.AddAttribute(26, "ChildContent", (RenderFragment)(textBuilder =>
        {
            // The prefix is added only to the selected item, and only when its printer has a
            // Terminal. For example, printer P1 of terminal T1 shows "T1 > P1" while selected (in
            // the closed select as well) and "P1" otherwise.
            if (item.IsSelected && item.Value.Terminal != null)
            {
                textBuilder.OpenElement(27, "span");
                textBuilder.AddAttribute(28, "class", "selected-group-prefix");
                textBuilder.AddContent(29, item.Value.Terminal.Name);
                textBuilder.AddContent(30, " > ");
                textBuilder.CloseElement();
            }
            textBuilder.AddContent(31, item.Value.Name);
        }));
        builder.CloseComponent();
    };
}
