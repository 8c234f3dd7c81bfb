/*
 * Repository for DocumentTypeDocumentStatusMapping entities on the generic base. It overrides
 * SearchFields as a sealed, init-only property and fills it with an empty array of selectors.
 */
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using System;
using System.Linq.Expressions;

namespace Shared.DB.Repositories
{
    public class DBDocumentTypeDocumentStatusMappingRepository : DBBaseEntityRepository<DocumentTypeDocumentStatusMapping>, IDocumentTypeDocumentStatusMappingRepository
    {
        /// <summary>
        /// Sealed, so no subclass can override it again; init-only, so only object construction, as
        /// in the constructor below, can assign it.
        /// </summary>
        protected sealed override Expression<Func<DocumentTypeDocumentStatusMapping, object>>[] SearchFields { get; init; }

        public DBDocumentTypeDocumentStatusMappingRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [];
        }
    }
}
