/*
 * Binds DocumentLineAllocation entities to the generic base repository over AppDbContext and
 * declares an empty search field list, adding nothing else.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;
using System.Linq.Expressions;

namespace Shared.DB.Repositories;

public class DBDocumentLineAllocationRepository(
    AppDbContext dbContext)
    : DBBaseEntityRepository<DocumentLineAllocation>(dbContext), IDocumentLineAllocationRepository
{
    protected sealed override Expression<Func<DocumentLineAllocation, object>>[] SearchFields { get; init; } =
    [
    ];
}
