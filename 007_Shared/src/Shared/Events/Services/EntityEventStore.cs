using Shared.Events.Interfaces;

namespace Shared.Events.Services;

/// <summary>
/// Calls the matching handlers in the order they were registered, on the raising thread. An
/// exception from a handler propagates to the caller of Raise.
/// </summary>
public class EntityEventStore : IEntityEventStore
{
    private readonly object _lock = new();
    private readonly List<Registration> _registrations = [];

    public IDisposable RegisterHandler<TEvent>(Action<TEvent> handler)
    {
        var registration = new Registration(this, typeof(TEvent), e => handler((TEvent)e));
        lock (_lock)
            _registrations.Add(registration);
        return registration;
    }

    public Task Raise<TEvent>(TEvent entityEvent)
    {
        if (entityEvent is null)
            return Task.CompletedTask;

        Registration[] matching;
        lock (_lock)
            matching = _registrations.Where(r => r.EventType.IsInstanceOfType(entityEvent)).ToArray();

        foreach (var registration in matching)
            registration.Handler(entityEvent);

        return Task.CompletedTask;
    }

    private sealed class Registration(EntityEventStore store, Type eventType, Action<object> handler) : IDisposable
    {
        public Type EventType { get; } = eventType;
        public Action<object> Handler { get; } = handler;

        public void Dispose()
        {
            lock (store._lock)
                store._registrations.Remove(this);
        }
    }
}
