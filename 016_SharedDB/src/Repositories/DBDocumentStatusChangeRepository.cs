/*
 * Gives DocumentStatusChange entities a repository over AppDbContext. All of its behaviour is
 * inherited from the generic base, and no search fields or ordering are set here.
 */
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBDocumentStatusChangeRepository : DBBaseEntityRepository<DocumentStatusChange>, IDocumentStatusChangeRepository
    {
        public DBDocumentStatusChangeRepository(AppDbContext dbContext) : base(dbContext)
        {
        }
    }
}
