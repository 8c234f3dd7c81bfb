namespace Shared.Events;

/// <summary>
/// Ids of the entities of one type created, updated and deleted by one change. The single-entity
/// events derive from it, so a handler for this type hears about every change to the entity type.
/// </summary>
public class EntitiesChangedEvent<TEntity, TKey>
{
    public EntitiesChangedEvent(IEnumerable<TKey> createdIds, IEnumerable<TKey> updatedIds, IEnumerable<TKey> deletedIds)
    {
        CreatedIds = [.. createdIds];
        UpdatedIds = [.. updatedIds];
        DeletedIds = [.. deletedIds];
    }

    public IReadOnlyList<TKey> CreatedIds { get; }
    public IReadOnlyList<TKey> UpdatedIds { get; }
    public IReadOnlyList<TKey> DeletedIds { get; }
}

/// <summary>
/// A change to one entity; handlers for this type hear about creations, updates and deletions.
/// </summary>
public abstract class EntityChangedEvent<TEntity, TKey> : EntitiesChangedEvent<TEntity, TKey>
{
    protected EntityChangedEvent(TKey entityId, IEnumerable<TKey> createdIds, IEnumerable<TKey> updatedIds, IEnumerable<TKey> deletedIds)
        : base(createdIds, updatedIds, deletedIds)
    {
        EntityId = entityId;
    }

    public TKey EntityId { get; }
}

public class EntityCreatedEvent<TEntity, TKey>(TKey entityId) : EntityChangedEvent<TEntity, TKey>(entityId, [entityId], [], []);

public class EntityUpdatedEvent<TEntity, TKey>(TKey entityId) : EntityChangedEvent<TEntity, TKey>(entityId, [], [entityId], []);

public class EntityDeletedEvent<TEntity, TKey>(TKey entityId) : EntityChangedEvent<TEntity, TKey>(entityId, [], [], [entityId]);
