/*
 * Renders a dropdown for picking a Location, with the choices grouped under their parent
 * locations. BuildRenderTree passes the bound Value, the change callback and the display flags to
 * a MudSelectExtended. It then supplies two fragments: RenderGroups fills the option list from
 * LocationsByParent, and RenderItem draws each entry. The choice reaches the parent only through
 * ValueChanged, and the component keeps no copy of it apart from the captured select reference.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using MudExtensions;
using Shared.Common.Entities;

namespace Server.Client.Components;

public class LocationSelect : ComponentBase
{

    [Parameter, EditorRequired]
    public Location? Value { get; set; }

    [Parameter]
    public EventCallback<Location?> ValueChanged { get; set; }

    [Parameter, EditorRequired]
    public Dictionary<Location, List<Location>> LocationsByParent { get; set; }

    [Parameter]
    public bool Disabled { get; set; }

    [Parameter]
    public bool Modal { get; set; } = true;

    [Parameter]
    public bool Dense { get; set; } = true;

    [Parameter]
    public bool StickyGroups { get; set; } = true;

    private MudExtensions.MudSelectExtended<Location?>? _select;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudSelectExtended<Location?>>(0);
        builder.AddComponentParameter(1, "Value", Value);
        // Wrapping the parent's ValueChanged with this component as receiver hands the picked
        // Location straight to the parent's handler.
        builder.AddComponentParameter(2, "ValueChanged", EventCallback.Factory.Create<Location?>(this, ValueChanged));
        builder.AddComponentParameter(3, "EnableSelectedItemStyle", true);
        builder.AddComponentParameter(4, "ValuePresenter", MudExtensions.ValuePresenter.ItemContent);
        builder.AddComponentParameter(5, "AnchorOrigin", Origin.BottomCenter);
        builder.AddComponentParameter(6, "Modal", Modal);
        builder.AddComponentParameter(7, "Dense", Dense);
        builder.AddComponentParameter(8, "Disabled", Disabled);
        builder.AddAttribute(9, "ChildContent", (RenderFragment)RenderGroups);
        builder.AddAttribute(22, "ItemTemplate", (RenderFragment<MudListItemExtended<Location?>>)RenderItem);
        // Stores the rendered select instance after each render, so this class can reach it.
        builder.AddComponentReferenceCapture(33, component => _select = (MudSelectExtended<Location?>)component);
        builder.CloseComponent();
    }

    private void RenderGroups(RenderTreeBuilder builder)
    {
        if (LocationsByParent == null)
            return;

        // Builds one group per dictionary entry, in the dictionary's enumeration order. The
        // sequence numbers repeat on each pass, which matches how Blazor numbers a loop body.
        foreach (var (parentLocation, locations) in LocationsByParent)
        {
            builder.OpenComponent<MudSelectItemGroupExtended<Location?>>(10);
            builder.AddComponentParameter(11, "Sticky", StickyGroups);
            builder.AddComponentParameter(12, "Style", "");
            builder.AddAttribute(13, "ChildContent", (RenderFragment)(groupBuilder =>
            {
                // The subheader shows the parent's name and follows the same sticky setting as its
                // group.
                groupBuilder.OpenComponent<MudListSubheaderExtended<Location?>>(14);
                groupBuilder.AddComponentParameter(15, "Sticky", StickyGroups);
                groupBuilder.AddAttribute(16, "ChildContent", (RenderFragment)(headerBuilder =>
                    headerBuilder.AddContent(17, parentLocation.Name)));
                groupBuilder.CloseComponent();

                foreach (var location in locations)
                {
                    // The option's value is the Location object itself, so picking it passes that
                    // same object to ValueChanged.
                    groupBuilder.OpenComponent<MudSelectItemExtended<Location?>>(18);
                    groupBuilder.AddComponentParameter(19, "Value", location);
                    groupBuilder.AddAttribute(20, "ChildContent", (RenderFragment)(itemBuilder =>
                        itemBuilder.AddContent(21, location.Name)));
                    groupBuilder.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }
    }

    private RenderFragment RenderItem(MudListItemExtended<Location?> item) => builder =>
    {
        // Entries that carry no Location draw nothing.
        if (item.Value == null)
            return;

        // The selected entry shows its path: a parent named "Hall" and a child named "Bay 2" give
        // "Hall > Bay 2", with the parent part inside the selected-group-prefix span for styling.
        if (item.IsSelected)
        {
            builder.OpenComponent<MudText>(23);
            builder.AddAttribute(24, "ChildContent", (RenderFragment)(textBuilder =>
            {
                textBuilder.OpenElement(25, "span");
                textBuilder.AddAttribute(26, "class", "selected-group-prefix");
                textBuilder.AddContent(27, item.Value.Parent.Name);
                textBuilder.AddContent(28, " > ");
                textBuilder.CloseElement();
                textBuilder.AddContent(29, item.Value.Name);
            }));
            builder.CloseComponent();
            return;
        }

        // Unselected entries show only their own name.
        builder.OpenComponent<MudText>(30);
        builder.AddAttribute(31, "ChildContent", (RenderFragment)(textBuilder =>
            textBuilder.AddContent(32, item.Value.Name)));
        builder.CloseComponent();
    };
}
