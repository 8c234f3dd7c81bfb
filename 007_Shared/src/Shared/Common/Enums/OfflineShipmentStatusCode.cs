namespace Shared.Common.Enums;

/// <summary>
/// Business lifecycle states of an offline shipment.
/// These values are deterministic and are used as primary key references in <c>Shipment.Status</c>.
/// </summary>
public enum OfflineShipmentStatusCode
{
    /// <summary>
    /// Shipment has been received and pending for processing.
    /// </summary>
    RecivedToProcess = 1,

    /// <summary>
    /// Shipment has been processed and created in warehouse.
    /// </summary>
    Created = 2,

    /// <summary>
    /// Shipment is awaiting distribution to target centers.
    /// </summary>
    DistributionPending = 3,

    /// <summary>
    /// Shipment has been distributed.
    /// </summary>
    Distributed = 4,

    /// <summary>
    /// Shipment has been fully canceled. No further transitions are allowed.
    /// </summary>
    Cancelled = 5,

    /// <summary>
    /// Shipment has been errored. No further transitions are allowed.
    /// </summary>
    Error = 99
}
