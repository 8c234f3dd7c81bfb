/*
 * Repository for DocumentType entities with a DocumentTypeFilter. It uses Code and Description as
 * search selectors and narrows queries by the active flag when the filter gives one.
 */
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DB.Interfaces;
using System.Linq;

namespace Shared.DB.Repositories
{
    public class DBDocumentTypeRepository : DBBaseEntityRepository<DocumentType, DocumentTypeFilter>, IDocumentTypeRepository
    {
        public DBDocumentTypeRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [c => c.Code, c => c.Description];
        }

        protected override IQueryable<DocumentType> ApplyFilters(IQueryable<DocumentType> query, DocumentTypeFilter filter)
        {
            // A null filter, or a filter whose IsActive is null, leaves the query unchanged, so
            // active and inactive types both come back.
            if (filter is not null)
            {
                if (filter.IsActive.HasValue)
                {
                    // Example: IsActive = false keeps only inactive types.
                    query = query.Where(p => p.IsActive == filter.IsActive);
                }
            }

            return query;
        }
    }
}
