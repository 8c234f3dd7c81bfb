using Microsoft.AspNetCore.Components;
using MudBlazor;
using Shared.Common.Models;

namespace Server.Client.Components;

/// <summary>
/// Component responsible for rendering the card for a production replenishment
/// </summary>
public partial class ProductionReplenishmentComponent
{
    #region Parameters

    /// <summary>
    /// The replenishment model to display
    /// </summary>
    [Parameter, EditorRequired]
    public required ProductionReplenishmentModel ProductionReplenishmentModel { get; set; }

    /// <summary>
    /// Additional attributes applied to the card
    /// </summary>
    [Parameter(CaptureUnmatchedValues = true)]
    public Dictionary<string, object> AdditionalAttributes { get; set; } = new Dictionary<string, object>();
    #endregion

    #region Injected Services

    [Inject]
    private IDialogService DialogService { get; set; } = default!;

    #endregion

    #region Methods

        /// <summary>
        /// No class when nothing is required, red when nothing is stocked, orange when short, and
        /// green when covered or over. For example, 5/8 is orange and 10/8 is green.
        /// </summary>
        private string GetStatusClass()
        {
            var required = ProductionReplenishmentModel.Quantity;
            if (required == 0)
                return ""; //normal

            var stocked = ProductionReplenishmentModel.Stock;
            // Must precede the shortfall check, because zero stock is also below the requirement
            // and would otherwise show orange.
            if (stocked == 0)
                return "qty-status--red"; //red

            if (stocked < required)
                return "qty-status--orange"; //orange

            return "qty-status--green"; //green
        }

        #endregion
}
