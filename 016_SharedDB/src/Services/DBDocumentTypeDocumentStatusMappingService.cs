/*
 * Serves document type to document status mappings through the generic entity-service base. It
 * adds one query that lists every mapping for a document type, which it runs on the mapping
 * repository also passed to the base.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBDocumentTypeDocumentStatusMappingService : DBBaseEntityService<DocumentTypeDocumentStatusMapping>, IDocumentTypeDocumentStatusMappingService
{
    private readonly IDocumentTypeDocumentStatusMappingRepository _documentTypeDocumentStatusMappingRepository;
    
    public DBDocumentTypeDocumentStatusMappingService(AppDbContext dbContext, IDocumentTypeDocumentStatusMappingRepository documentTypeDocumentStatusMappingRepository, IEntityEventStore entityEventStore) : base(dbContext, documentTypeDocumentStatusMappingRepository, entityEventStore)
    {
        _documentTypeDocumentStatusMappingRepository = documentTypeDocumentStatusMappingRepository;
    }

    public async Task<List<DocumentTypeDocumentStatusMapping>> GetByDocumentTypeIdAsync(Guid documentTypeId, string[] includes = null)
    {
        // GetByAsync is typed with Guid?, so documentTypeId is passed as a nullable Guid that is
        // never null here. The method returns the list from the repository as is, and includes is
        // passed through unchanged.
        return await (_documentTypeDocumentStatusMappingRepository).GetByAsync<Guid?>(x => x.DocumentTypeId, documentTypeId, includes);
    }
}
