namespace Shared.Common.Enums;

public enum OfflineShipmentStatusCode
{
    /// <summary>
    /// Canceled is zero, so a default or unset status code reads as Canceled.
    /// </summary>
    Canceled = 0,
    Finished = 1,
    Open = 2
}
