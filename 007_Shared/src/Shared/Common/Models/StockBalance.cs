namespace Shared.Common.Models;

/// <summary>
/// Forecasted is recomputed on each read. OnHand 100, Incoming 20, InTransit 5, Outgoing 40 gives
/// 85. It goes negative when Outgoing exceeds the rest.
/// </summary>
public class StockBalance
{
    /// <summary>
    /// Represents the total quantity of stock currently available for a product.
    /// </summary>
    public decimal OnHand { get; set; }

    /// <summary>
    /// Represents the incoming quantity of stock on hand.
    /// </summary>
    public decimal Incoming { get; set; }

    /// <summary>
    /// In-transit quantity refers to the number of items that have been dispatched
    /// and are currently in the process of being delivered to their designated
    /// destination
    /// </summary>
    public decimal InTransit { get; set; }

    /// <summary>
    /// Represents the quantity of stock on hand that is designated for outgoing orders.
    /// </summary>
    public decimal Outgoing { get; set; }

    /// <summary>
    /// Represents the forecasted stock balance, calculated as on-hand balance + incoming + in-transit - outgoing.
    /// </summary>
    public decimal Forecasted => OnHand + Incoming + InTransit - Outgoing;
}
