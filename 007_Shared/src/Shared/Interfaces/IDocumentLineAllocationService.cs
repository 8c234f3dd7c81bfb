/*
 * Lists the allocations recorded for one document line id.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IDocumentLineAllocationService
{
    Task<List<DocumentLineAllocation>> GetByDocumentLineIdAsync(Guid documentLineId, string[]? includes = null);
}
