/*
 * Repository for TerminalTemplate: a sealed, init-only SearchFields override holds Name, set in
 * the constructor.
 */
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories;

public class DBTerminalTemplateRepository : DBBaseEntityRepository<TerminalTemplate>,
    ITerminalTemplateRepository
{
    protected sealed override Expression<Func<TerminalTemplate, object>>[] SearchFields { get; init; }

    public DBTerminalTemplateRepository(Data.DbContexts.AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Name,
        ];

        // Templates sort by Name ascending by default, so a template named Assembly lists before
        // one named Packing.
        DefaultOrder = [new OrderCriterion<TerminalTemplate>(c => c.Name, SortDirection.Asc)];
    }
}
