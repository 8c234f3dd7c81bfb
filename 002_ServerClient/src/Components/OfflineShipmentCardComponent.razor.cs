/*
 * Draws a compact dark card that summarises one offline shipment: its barcode with a lock marker,
 * a coloured status chip, the date, the origin location and the customer. BuildRenderTree emits an
 * inline stylesheet and a MudCard, and RenderContent fills the card body from the OfflineShipment
 * parameter each time the component renders. Attributes that the caller sets on the component are
 * passed on to the card.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using Shared.Common.Models;

namespace Server.Client.Components
{

    public class OfflineShipmentCardComponent : ComponentBase
    {
        [Parameter, EditorRequired]
        public required OfflineShipmentModel OfflineShipment { get; set; }

        /// <summary>
        /// Any attribute the caller sets that matches no parameter lands here, for example a class
        /// or a click handler, and is spread onto the MudCard.
        /// </summary>
        [Parameter(CaptureUnmatchedValues = true)]
        public Dictionary<string, object> AdditionalAttributes { get; set; } = new(); 

        [Inject]
        private IDialogService DialogService { get; set; } = null!;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The rules select .mud-paper and .mud-card-content by class name. They are not scoped
            // to this card, so while it is on the page they also restyle matching elements
            // elsewhere.
            builder.AddMarkupContent(0, "<style>\r\n    .mud-paper {\r\n        background: #374151;\r\n        color: #e5e7eb;\r\n    }\r\n\r\n    .mud-card-content {\r\n        padding: 10px;\r\n        font-size: 1rem;\r\n    }\r\n\r\n</style>\r\n\r\n");
            builder.OpenComponent<MudCard>(1);
            // The spread comes before Elevation, so a later value wins: an Elevation supplied by
            // the caller is replaced by the fixed 0.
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
            builder.OpenComponent<MudText>(11);
            builder.AddAttribute(12, "ChildContent", (RenderFragment)(textBuilder =>
                textBuilder.AddContent(13, OfflineShipment.Barcode)));
            builder.CloseComponent();
            // Locked shipments get an orange dot right after the barcode, inside the same flex
            // row.
            if (OfflineShipment.IsLocked)
            {
                builder.AddMarkupContent(14, "<span class=\"status-dot orange ml-2\"></span>");
            }
            builder.CloseElement();

            builder.AddMarkupContent(15, "\r\n            ");
            builder.OpenComponent<MudChip<string>>(16);
            builder.AddComponentParameter(17, "Size", Size.Small);
            // The status colour is inserted as a raw CSS value. A Color of "#16a34a" yields
            // "background-color: #16a34a; color: white", so the value must be valid CSS for the
            // chip to show a colour.
            builder.AddComponentParameter(18, "Style", "height: 20px; margin:0; background-color: " + OfflineShipment.OfflineShipmentStatus.Color + "; color: white");
            builder.AddAttribute(19, "ChildContent", (RenderFragment)(chipBuilder =>
                chipBuilder.AddContent(20, OfflineShipment.OfflineShipmentStatus.Description)));
            builder.CloseComponent();
            builder.CloseElement();

            builder.AddMarkupContent(21, "\r\n        ");
            builder.OpenElement(22, "div");
            builder.OpenElement(23, "div");
            builder.AddAttribute(24, "style", "word-break: break-all;");
            builder.AddMarkupContent(25, "<i class=\"fa-sharp fa-fw fa-light fa-calendar-day mr-1\"></i> ");
            // Prints day, then month, then four-digit year, each padded. In .NET custom formats
            // "/" is the current culture's date separator, so a culture that uses "." prints dots
            // instead.
            builder.AddContent(26, OfflineShipment.Date.ToString("dd/MM/yyyy"));
            builder.CloseElement();
            builder.CloseElement();

            builder.AddMarkupContent(27, "\r\n \r\n        ");
            builder.OpenElement(28, "div");
            builder.AddAttribute(29, "style", "word-break: break-all;");
            builder.AddMarkupContent(30, "<i class=\"fa-sharp fa-fw fa-light fa-warehouse mr-1\"></i> ");
            // A missing origin location leaves empty text after the warehouse icon instead of
            // throwing.
            builder.AddContent(31, OfflineShipment.OriginLocation?.Name);
            builder.CloseElement();

            builder.AddMarkupContent(32, "\r\n        ");
            builder.OpenElement(33, "div");
            builder.AddAttribute(34, "style", "word-break: break-all;");
            builder.AddMarkupContent(35, "<i class=\"fa-sharp fa-fw fa-light fa-user mr-1\"></i> ");
            // A missing customer likewise renders the user icon with no name.
            builder.AddContent(36, OfflineShipment.Customer?.Name);
            builder.CloseElement();
        }
    }
}
