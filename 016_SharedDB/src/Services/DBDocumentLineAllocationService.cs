/*
 * Entity service for document line allocations built on the shared base. It adds one query that
 * returns every allocation for a given document line, with optional related data loaded through
 * includes.
 */
using System.Linq.Expressions;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBDocumentLineAllocationService : DBBaseEntityService<DocumentLineAllocation>,
    IDocumentLineAllocationService
{
    private readonly IDocumentLineAllocationRepository _documentLineAllocationRepository;

    public DBDocumentLineAllocationService(AppDbContext dbContext,
        IDocumentLineAllocationRepository documentLineAllocationRepository,
        IEntityEventStore entityEventStore)
        : base(dbContext, documentLineAllocationRepository, entityEventStore)
    {
        _documentLineAllocationRepository = documentLineAllocationRepository;
    }

    public async Task<List<DocumentLineAllocation>> GetByDocumentLineIdAsync(Guid documentLineId,
        string[]? includes = null)
    {
        // The explicit Guid? type argument sets the key type, so the non-null documentLineId is
        // compared as Guid? against the selected DocumentLineId.
        return await _documentLineAllocationRepository.GetByAsync<Guid?>(dla => dla.DocumentLineId, documentLineId,
            includes);
    }
}
