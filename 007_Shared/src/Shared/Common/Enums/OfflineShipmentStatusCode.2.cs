/*
 * Codes for offline shipment states, each pinned to an explicit integer value.
 */
namespace Shared.Common.Enums;

public enum OfflineShipmentStatusCode
{
    Canceled = 0,
    Finished = 1,
    Open = 2,
    Locked = 3,
    Received = 4,
    ReadyToSync = 5,
    Pending = 6,
    Completed = 7
}
