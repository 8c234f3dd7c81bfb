
/*
 * Vehicle record with plate, description and capacity fields. ModelYear is stored as a full
 * nullable date rather than a number, and IsActive defaults to false.
 */
namespace Shared.Common.Entities;

public class Vehicle : BaseDbEntity
{
    #region Properties

    public string LicensePlate { get; set; } = string.Empty;

    public string Model { get; set; } = string.Empty;

    public string Color { get; set; } = string.Empty;
    public DateTime? RegistrationDate { get; set; }
    public DateTime? ModelYear { get; set; }
    public int NumberOfSeats { get; set; }
    public int NumberOfDoors { get; set; }
    public bool IsActive { get; set; }

    #endregion Properties
}
