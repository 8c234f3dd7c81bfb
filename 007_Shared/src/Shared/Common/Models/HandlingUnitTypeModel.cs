/*
 * Wraps a HandlingUnitType entity. Its id is exposed read-only, while its code, name and active
 * flag are properties that read from the entity and write back through SetProperty.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class HandlingUnitTypeModel : BaseEntityModel<HandlingUnitType, HandlingUnitTypeModel>, IFactory<HandlingUnitType, HandlingUnitTypeModel>
{
    public HandlingUnitTypeModel()
        : this(new())
    {
    }

    public HandlingUnitTypeModel(HandlingUnitType handlingUnitType)
        : base(handlingUnitType)
    {
    }

    /// <summary>
    /// This is the static New required by IFactory and just wraps the given entity. The
    /// parameterless constructor instead wraps a new() entity.
    /// </summary>
    public static HandlingUnitTypeModel New(HandlingUnitType e)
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

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
    }
}
