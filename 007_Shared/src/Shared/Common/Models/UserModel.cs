/*
 * Wraps a user entity in a model that reads each field from the entity and passes every edit to
 * SetProperty with the entity and an assignment lambda; Id is read-only.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class UserModel : BaseEntityModel<User, UserModel>, IFactory<User, UserModel>
{
    /// <summary>
    /// Parameterless construction builds a fresh User and wraps it through the entity constructor
    /// below.
    /// </summary>
    public UserModel() : this(new User())
    {
    }

    public UserModel(User user) : base(user)
    {
    }

    /// <summary>
    /// Static factory required by IFactory, equivalent to calling the entity constructor.
    /// </summary>
    public static UserModel New(User e) => new(e);

    public Guid? Id => _entity.Id;

    public string Username
    {
        get => _entity.Username; 
        set => SetProperty(_entity.Username, value, _entity, (u, n) => u.Username = n);
    }

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n); 
    }

    public string Email
    {
        get => _entity.Email;
        set => SetProperty(_entity.Email, value, _entity, (u, n) => u.Email = n); 
    }

    public string Password
    {
        get => _entity.Password;
        set => SetProperty(_entity.Password, value, _entity, (u, n) => u.Password = n);
    }

    public string PinCode
    {
        get => _entity.PinCode;
        set => SetProperty(_entity.PinCode, value, _entity, (u, n) => u.PinCode = n);
    }

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
    }
}
