/*
 * Binds DocumentLine entities to the generic base repository and the line interface, adding no
 * behaviour of its own.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;


namespace Shared.DB.Repositories;

public class DBDocumentLineRepository(
    AppDbContext dbContext) : DBBaseEntityRepository<DocumentLine>(dbContext), IDocumentLineRepository
{
}
