/*
 * Declares an asynchronous attempt to sync one document by Guid, returning a success flag.
 */
namespace Shared.Client.Interfaces;

public interface IDocumentSynchronizer
{
    Task<bool> TrySyncDocument(Guid documentId);
}
