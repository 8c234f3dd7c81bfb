/*
 * Repository for EggGrade entities. It overrides SearchFields as a sealed, init-only property and
 * sets the Id and Name selectors in the constructor.
 */
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using System;
using System.Linq.Expressions;

namespace Shared.DB.Repositories
{
    public class DBEggGradeRepository : DBBaseEntityRepository<EggGrade>, IEggGradeRepository
    {
        /// <summary>
        /// Sealed so derived classes cannot replace the selectors; init-only so they are fixed once
        /// the object is built.
        /// </summary>
        protected sealed override Expression<Func<EggGrade, object>>[] SearchFields { get; init; }

        public DBEggGradeRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [c => c.Id, c => c.Name];
        }
    }
}
