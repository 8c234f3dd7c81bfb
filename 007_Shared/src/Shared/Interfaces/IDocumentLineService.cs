/*
 * Reads document lines, either all of them or those of one document, and adds or updates single
 * lines.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IDocumentLineService
{
    Task<List<DocumentLine>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<DocumentLine>> GetByDocumentIdAsync(Guid documentId, string[]? includes = null);
    Task<Guid> AddAsync(DocumentLine documentLine);
    Task<Guid> UpdateAsync(DocumentLine documentLine);
}
