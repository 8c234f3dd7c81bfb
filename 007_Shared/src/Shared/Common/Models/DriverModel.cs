/*
 * Wraps a Driver entity so that Code, Name and IsActive can be edited through the inherited
 * SetProperty, each call carrying the old value, the new value, the entity and a lambda that
 * assigns it. EmployeeId and VehicleId have no setters of their own; they change only when
 * Employee or Vehicle is assigned, which writes the navigation first and then its Id.
 */
using PolyType;
using Shared.Common.Entities;
using Shared.Common.Services;
using System;

namespace Shared.Common.Models;

public class DriverModel : BaseEntityModel<Driver, DriverModel>, IFactory<Driver, DriverModel>
{
    public DriverModel() : this(new()) { }

    public DriverModel(Driver driver) : base(driver)
    {
    }

    public static DriverModel New(Driver e) => new(e);

    public Guid? Id => _entity.Id;

    public string Code
    {
        get => _entity.Code;
        set => SetProperty(_entity.Code, value, _entity, (u, n) => u.Code = n);
    }

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
    }

    public Guid? EmployeeId => _entity.EmployeeId;

    public Guid? VehicleId => _entity.VehicleId;

    public Employee Employee
    {
        get => _entity.Employee;
        set
        {
            SetProperty(_entity.Employee, value, _entity, (u, n) => u.Employee = n);

            // A null employee clears EmployeeId; the explicit name argument is the navigation
            // property's name, not EmployeeId.
            SetProperty(_entity.EmployeeId, value?.Id, _entity, (u, n) => u.EmployeeId = n, nameof(Employee));
        }

    }
    public Vehicle Vehicle
    {
        get => _entity.Vehicle;
        set
        {
            SetProperty(_entity.Vehicle, value, _entity, (u, n) => u.Vehicle = n);


            SetProperty(_entity.VehicleId, value?.Id, _entity, (u, n) => u.VehicleId = n, nameof(Vehicle));
        }
    }
}
