using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

/// <summary>
/// Mapping every table shares: the Guid key, indexes on the soft-delete flag and on UpdatedAt (the
/// sync queries read by it), and a query filter that hides soft-deleted rows unless a query calls
/// IgnoreQueryFilters.
/// </summary>
public abstract class BaseEntityConfiguration<T> : IEntityTypeConfiguration<T> where T : BaseDbEntity
{
    public virtual void Configure(EntityTypeBuilder<T> builder)
    {
        builder.HasKey(e => e.Id);
        builder.HasIndex(e => e.IsDeleted);
        builder.HasIndex(e => e.UpdatedAt);
        builder.HasQueryFilter(e => !e.IsDeleted);
    }
}
