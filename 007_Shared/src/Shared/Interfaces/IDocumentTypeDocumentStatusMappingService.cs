/*
 * Reads DocumentTypeDocumentStatusMapping records by id, all at once, per document type or by a
 * since-time. Each read takes an optional includes array, and two of them can also return deleted
 * rows.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IDocumentTypeDocumentStatusMappingService
{
    Task<DocumentTypeDocumentStatusMapping?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<DocumentTypeDocumentStatusMapping>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<DocumentTypeDocumentStatusMapping>> GetByDocumentTypeIdAsync(Guid documentTypeId, string[]? includes = null);
    Task<List<DocumentTypeDocumentStatusMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
}
