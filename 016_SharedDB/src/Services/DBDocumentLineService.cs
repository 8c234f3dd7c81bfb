/*
 * Entity service for document lines built on the shared base. It adds one query that lists all
 * lines of a document by DocumentId and forwards any includes to the repository.
 */
using System.Linq.Expressions;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBDocumentLineService : DBBaseEntityService<DocumentLine>, IDocumentLineService
{
    private readonly IDocumentLineRepository _documentLineRepository;

    public DBDocumentLineService(AppDbContext dbContext, IDocumentLineRepository documentLineRepository,
        IEntityEventStore entityEventStore)
        : base(dbContext, documentLineRepository, entityEventStore)
    {
        _documentLineRepository = documentLineRepository;
    }

    public async Task<List<DocumentLine>> GetByDocumentIdAsync(Guid documentId, string[]? includes = null)
    {
        // The result is a list rather than null when nothing matches the DocumentId.
        return await _documentLineRepository.GetByAsync(dl => dl.DocumentId, documentId, includes);
    }
}
