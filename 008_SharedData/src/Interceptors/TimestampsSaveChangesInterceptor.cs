/*
 * Stamps CreatedAt and UpdatedAt on tracked BaseDbEntity instances just before an async save:
 * added entities get both set, modified ones only UpdatedAt. The synchronous hook returns the
 * result unchanged, so a non-async SaveChanges leaves the fields as they are.
 */
using Microsoft.EntityFrameworkCore.Diagnostics;

using Shared.Common.Entities;

using System;
using System.Data.Common;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Shared.Data.Interceptors;

public class TimestampsSaveChangesInterceptor : SaveChangesInterceptor
{
    public override InterceptionResult<int> SavingChanges(
       DbContextEventData eventData,
       InterceptionResult<int> result)
    {
        return result;
    }

    public override ValueTask<InterceptionResult<int>> SavingChangesAsync(
        DbContextEventData eventData,
        InterceptionResult<int> result,
        CancellationToken cancellationToken = default)
    {
        var context = eventData.Context;
        // With no context there is nothing to stamp.
        if (context == null) return base.SavingChangesAsync(eventData, result, cancellationToken);

        // Unchanged, deleted and detached entries are skipped, so deleting never touches the
        // timestamps.
        foreach (var entry in context.ChangeTracker.Entries().Where(e => e.State == Microsoft.EntityFrameworkCore.EntityState.Added || e.State == Microsoft.EntityFrameworkCore.EntityState.Modified))
        {
            if (entry.Entity is not BaseDbEntity baseDbEntity) continue;

            if (entry.State == Microsoft.EntityFrameworkCore.EntityState.Added)
            {
                // Local time from DateTime.Now, read separately for each field.
                baseDbEntity.CreatedAt = DateTime.Now;
                baseDbEntity.UpdatedAt = DateTime.Now;
            }
            else if (entry.State == Microsoft.EntityFrameworkCore.EntityState.Modified)
            {
                baseDbEntity.UpdatedAt = DateTime.Now;
            }
        }

        return base.SavingChangesAsync(eventData, result, cancellationToken);
    }
}
