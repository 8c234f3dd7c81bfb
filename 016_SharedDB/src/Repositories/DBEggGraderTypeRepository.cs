/*
 * Repository for EggGraderType entities. It overrides SearchFields as a sealed, init-only property
 * and sets the Id and Name selectors.
 */
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using System;
using System.Linq.Expressions;

namespace Shared.DB.Repositories
{
    public class DBEggGraderTypeRepository : DBBaseEntityRepository<EggGraderType>, IEggGraderTypeRepository
    {
        /// <summary>
        /// Sealed and init-only: subclasses cannot override these selectors, and nothing outside
        /// construction can reassign them.
        /// </summary>
        protected sealed override Expression<Func<EggGraderType, object>>[] SearchFields { get; init; }

        public DBEggGraderTypeRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [c => c.Id, c => c.Name];
        }
    }
}
