/*
 * Finds a document status by its code or lists all statuses, optionally including deleted ones.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IDocumentStatusService
{
    Task<DocumentStatus?> FindByCodeAsync(string code, string[]? includes = null);
    Task<List<DocumentStatus>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
