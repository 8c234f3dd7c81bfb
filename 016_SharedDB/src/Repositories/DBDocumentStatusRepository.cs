/*
 * Repository for DocumentStatus entities over AppDbContext. The generic base does the work, and
 * the constructor only assigns the property selectors for Id and Description.
 */
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBDocumentStatusRepository : DBBaseEntityRepository<DocumentStatus>, IDocumentStatusRepository
    {
        public DBDocumentStatusRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [c => c.Id, c => c.Description];
        }
    }
}
