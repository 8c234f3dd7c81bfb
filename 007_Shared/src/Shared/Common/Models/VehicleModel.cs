/*
 * Wraps a vehicle entity in a model that reads each field from the entity and passes every edit to
 * SetProperty with the entity and an assignment lambda; Id is read-only, and the parameterless
 * constructor starts from a new Vehicle.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

/// <summary>
///  Represents a vehicle.
/// </summary>
public class VehicleModel : BaseEntityModel<Vehicle, VehicleModel>, IFactory<Vehicle, VehicleModel>
{
    public VehicleModel() : this(new Vehicle())
    {
    }

    public VehicleModel(Vehicle vehicle) : base(vehicle)
    {
    }

    /// <summary>
    /// Static factory required by IFactory.
    /// </summary>
    public static VehicleModel New(Vehicle e) => new(e);

    public Guid? Id => _entity.Id;

    public string LicensePlate
    {
        get => _entity.LicensePlate;
        set => SetProperty(_entity.LicensePlate, value, _entity, (u, n) => u.LicensePlate = n);
    }

    public string Model
    {
        get => _entity.Model;
        set => SetProperty(_entity.Model, value, _entity, (u, n) => u.Model = n);
    }

    /// <summary>
    /// RegistrationDate and ModelYear are nullable, so null is passed on to SetProperty to clear
    /// the entity's value.
    /// </summary>
    public DateTime? RegistrationDate
    {
        get => _entity.RegistrationDate;
        set => SetProperty(_entity.RegistrationDate, value, _entity, (u, n) => u.RegistrationDate = n);
    }

    public DateTime? ModelYear
    {
        get => _entity.ModelYear;
        set => SetProperty(_entity.ModelYear, value, _entity, (u, n) => u.ModelYear = n);
    }

    public string Color
    {
        get => _entity.Color;
        set => SetProperty(_entity.Color, value, _entity, (u, n) => u.Color = n);
    }

    /// <summary>
    /// The seat and door counts are passed on as given; no range check is made here before
    /// SetProperty, so zero or negative values are not rejected.
    /// </summary>
    public int NumberOfSeats
    {
        get => _entity.NumberOfSeats;
        set => SetProperty(_entity.NumberOfSeats, value, _entity, (u, n) => u.NumberOfSeats = n);
    }

    public int NumberOfDoors
    {
        get => _entity.NumberOfDoors;
        set => SetProperty(_entity.NumberOfDoors, value, _entity, (u, n) => u.NumberOfDoors = n);
    }

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
    }
}
