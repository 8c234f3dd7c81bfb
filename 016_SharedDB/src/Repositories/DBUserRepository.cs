/*
 * Repository for users. The constructor makes Username, Name and Email the search fields and sets
 * ascending Name as the default order. PinCodeExistsAsync checks whether a PIN code is already in
 * use.
 */
using System.Linq.Expressions;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;

namespace Shared.DB.Repositories;

public class DBUserRepository : DBBaseEntityRepository<User>, IUserRepository
{
    /// <summary>
    /// The init accessor lets this sealed override be assigned only during construction.
    /// </summary>
    protected override sealed Expression<Func<User, object>>[] SearchFields { get; init; }

    public DBUserRepository(AppDbContext appDbContext)
        : base(appDbContext)
    {
        SearchFields = new Expression<Func<User, object>>[]
        {
            c => c.Username,
            c => c.Name,
            c => c.Email
        };

        DefaultOrder = new List<OrderCriterion<User>>
        {
            new OrderCriterion<User>(c => c.Name,SortDirection.Asc)
        };
    }


    /// <summary>
    /// When userId is given, that user's own row is skipped, so a user who keeps their PIN gets
    /// false.
    /// </summary>
    public async Task<bool> PinCodeExistsAsync(string pinCode, Guid? userId = null)
    {
        // AsNoTracking applies because the query only tests for existence and loads no entities to
        // change.
        var query = _dbSet.AsNoTracking()
                        .Where(entity => entity.PinCode == pinCode);

        if (userId != null)
        {
            query = query.Where(entity => entity.Id != userId);
        }

        return await query.AnyAsync();
    }
}
