/*
 * Lists document types, either by search text and DocumentTypeFilter or by a since-time,
 * optionally with deleted ones included.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;

namespace Shared.Interfaces;

public interface IDocumentTypeService
{
    Task<List<DocumentType>> GetAllAsync(string? search = null, DocumentTypeFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<List<DocumentType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
}
