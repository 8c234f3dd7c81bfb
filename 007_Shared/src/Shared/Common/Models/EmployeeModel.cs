/*
 * Wraps an Employee entity for editing. The simple fields are read from the entity and written
 * back through SetProperty, with a lambda that stores the value on it. The linked User is set
 * through its navigation property, and that setter also updates the privately set UserId so the
 * key matches the object.
 */
using Shared.Common.Entities;
using Shared.Common.Validators;

namespace Shared.Common.Models;

public class EmployeeModel : BaseEntityModel<Employee, EmployeeModel>, IFactory<Employee, EmployeeModel>
{
    public EmployeeModel()
        : this(new())
    {
    }

    public EmployeeModel(Employee employee)
        : base(employee)
    {
    }

    /// <summary>
    /// This is the static New required by IFactory. It wraps the given entity exactly as the
    /// constructor does.
    /// </summary>
    public static EmployeeModel New(Employee e)
    {
        return new(e);
    }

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

    public string? WorkEmail
    {
        get => _entity.WorkEmail;
        set => SetProperty(_entity.WorkEmail, value, _entity, (u, n) => u.WorkEmail = n);
    }

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
    }

    public Guid? UserId
    {
        get => _entity.UserId;
        private set => SetProperty(_entity.UserId, value, _entity, (u, n) => u.UserId = n);
    }

    public User User
    {
        get => _entity.User;
        set
        {
            SetProperty(_entity.User, value, _entity, (u, n) => u.User = n);
            // Assigning null leaves UserId null, because value?.Id yields null even though User is
            // declared non-nullable.
            UserId = value?.Id;
        }
    }
}
