using Shared.Common.Entities;

namespace Shared.Events;

/// <summary>
/// A document lease was taken, renewed or released; the whole lease is carried.
/// </summary>
public abstract class DocumentLeaseChangedEvent(DocumentLease documentLease)
{
    public DocumentLease DocumentLease { get; } = documentLease;
}

public class DocumentLeaseCreatedEvent(DocumentLease documentLease) : DocumentLeaseChangedEvent(documentLease);

public class DocumentLeaseUpdatedEvent(DocumentLease documentLease) : DocumentLeaseChangedEvent(documentLease);

public class DocumentLeaseDeletedEvent(DocumentLease documentLease) : DocumentLeaseChangedEvent(documentLease);
