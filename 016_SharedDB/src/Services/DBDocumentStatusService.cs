/*
 * Exposes document statuses through the shared entity-service base and adds one lookup by code,
 * which goes to the same status repository instance that is handed to the base constructor.
 */
using System;
using System.Threading.Tasks;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBDocumentStatusService : DBBaseEntityService<DocumentStatus>, IDocumentStatusService
{
    private readonly IDocumentStatusRepository _documentStatusRepository;
    
    public DBDocumentStatusService(AppDbContext dbContext, IDocumentStatusRepository documentStatusRepository, IEntityEventStore entityEventStore) : base(dbContext, documentStatusRepository, entityEventStore)
    {
        _documentStatusRepository = documentStatusRepository;
    }

    /// <summary>
    /// Compares the Code property with code and returns what FindByAsync yields; includes is
    /// forwarded as given.
    /// </summary>
    public async Task<DocumentStatus> FindByCodeAsync(string code, string[] includes = null)
    {
        return await (_documentStatusRepository).FindByAsync<string>(x => x.Code, code, includes);
    }
}
