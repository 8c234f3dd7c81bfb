/*
 * Binds document types, their repository and the event store to the generic entity-service base,
 * which also takes DocumentTypeFilter as its filter type.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBDocumentTypeService : DBBaseEntityService<DocumentType, DocumentTypeFilter>, IDocumentTypeService
{
    private readonly IDocumentTypeRepository _documentTypeRepository;
    
    /// <summary>
    /// The base and the private field receive the same repository instance.
    /// </summary>
    public DBDocumentTypeService(AppDbContext dbContext, IDocumentTypeRepository documentTypeRepository, IEntityEventStore entityEventStore) : base(dbContext, documentTypeRepository, entityEventStore)
    {
        _documentTypeRepository = documentTypeRepository;
    }
}
