/*
 * Repository for HandlingUnitType entities. It uses Code and Name as search selectors through a
 * sealed, init-only SearchFields override and orders by Code ascending by default.
 */
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using System;
using System.Linq.Expressions;

namespace Shared.DB.Repositories
{
    public class DBHandlingUnitTypeRepository : DBBaseEntityRepository<HandlingUnitType>, IHandlingUnitTypeRepository
    {
        /// <summary>
        /// Sealed and init-only, so these selectors are fixed at construction and cannot be
        /// overridden further down.
        /// </summary>
        protected sealed override Expression<Func<HandlingUnitType, object>>[] SearchFields { get; init; }

        public DBHandlingUnitTypeRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [c => c.Code, c => c.Name];
            DefaultOrder = [new(c => c.Code, SortDirection.Ascending)];
        }
    }
}
