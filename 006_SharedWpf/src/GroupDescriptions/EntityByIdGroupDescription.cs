using System;
using Shared.Common.Entities;

namespace Shared.Wpf.GroupDescriptions;

/// <summary>
/// Groups items by a related entity, matching entities by Id, e.g. locations by their parent.
/// </summary>
public class EntityByIdGroupDescription<TItem, TEntity> : ObjectByKeyGroupDescription<TItem, TEntity, Guid?>
    where TEntity : BaseDbEntity
{
    public EntityByIdGroupDescription(Func<TItem, TEntity?> entitySelector)
        : base(entitySelector, entity => entity.Id)
    {
    }
}
