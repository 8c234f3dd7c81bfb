namespace Shared.Events.Interfaces;

/// <summary>
/// In-process notice board for entity changes. A handler registered for an event type receives
/// every raised event of that type or of a type derived from it; disposing the returned object
/// removes the handler.
/// </summary>
public interface IEntityEventStore
{
    IDisposable RegisterHandler<TEvent>(Action<TEvent> handler);
    Task Raise<TEvent>(TEvent entityEvent);
}
