/*
 * Binds DocumentProductionBatch entities to the generic base repository over AppDbContext, which
 * supplies all of its behaviour.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;


namespace Shared.DB.Repositories;

public class DBDocumentProductionBatchRepository(
    AppDbContext dbContext) : DBBaseEntityRepository<DocumentProductionBatch>(dbContext), IDocumentProductionBatchRepository
{
}
