/*
 * Wraps an EggSize entity so its code, name and weight bounds can be edited through properties.
 * Each setter passes the current value, the new value, the entity and a lambda that writes the
 * value to the entity on to SetProperty.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class EggSizeModel : BaseEntityModel<EggSize, EggSizeModel>, IFactory<EggSize, EggSizeModel>
{
    public EggSizeModel()
        : this(new())
    {
    }

    public EggSizeModel(EggSize eggSize)
        : base(eggSize)
    {
    }

    /// <summary>
    /// This is the static New required by IFactory. Like the constructor, it only wraps the given
    /// entity.
    /// </summary>
    public static EggSizeModel New(EggSize e)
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

    /// <summary>
    /// MaxWeight is nullable but MinWeight is not, so only the upper bound can be left unset.
    /// </summary>
    public decimal MinWeight
    {
        get => _entity.MinWeight;
        set => SetProperty(_entity.MinWeight, value, _entity, (u, n) => u.MinWeight = n);
    }

    public decimal? MaxWeight
    {
        get => _entity.MaxWeight;
        set => SetProperty(_entity.MaxWeight, value, _entity, (u, n) => u.MaxWeight = n);
    }
}
