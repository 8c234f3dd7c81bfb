/*
 * Pairs a key-selector expression with a sort direction, so that callers can build ordering
 * specifications for entity queries.
 */
using System.Linq.Expressions;

namespace Shared.Common.ValueObjects;

public class OrderCriterion<TEntity>
{
    /// <summary>
    /// Kept as an expression tree, not a delegate, so query providers can translate it.
    /// </summary>
    public Expression<Func<TEntity, object>> KeySelector { get; set; }
    public SortDirection Direction { get; set; }

    public OrderCriterion(Expression<Func<TEntity, object>> selector, SortDirection direction = SortDirection.Ascending)
    {
        KeySelector = selector;
        Direction = direction;
    }
}
