/*
 * Maps SequenceCounter, a numbering row per scope. It stores the scope type through a converter,
 * requires the scope key, its hash and the next number, and guards updates with a concurrency
 * token. A filtered unique index on the hash allows one live counter per hash, and the location
 * and series references do not cascade.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Data.ValueConverters;

namespace Shared.Data.Configurations;

internal class SequenceCounterConfiguration : BaseEntityConfiguration<SequenceCounter>
{
    public override void Configure(EntityTypeBuilder<SequenceCounter> builder)
    {
        base.Configure(builder);

        // The scope type is stored as text; the enum has no None member, so the converter gets no
        // default (it never uses one).
        builder.Property(c => c.SequenceScopeTypeCode)
            .HasConversion<string>(new EnumStringConverter<SequenceScopeTypeCode>())
            .IsRequired();

        builder.Property(l => l.ScopeKey).IsRequired();

        builder.Property(l => l.ScopeKeyHash).IsRequired();

        builder.Property(l => l.NextNumber).IsRequired();

        // EF Core adds the original ConcurrencyVersion to the WHERE clause of updates and deletes.
        // If the stored value no longer matches the one read, no row is affected and SaveChanges
        // throws DbUpdateConcurrencyException.
        builder.Property(l => l.ConcurrencyVersion).IsConcurrencyToken();

        // Uniqueness is on the hash rather than ScopeKey, and only over rows with IsDeleted = 0,
        // so a soft-deleted counter leaves its hash free for a new one.
        builder.HasIndex(x => x.ScopeKeyHash)
            .IsUnique()
            .HasFilter($"IsDeleted = 0");

        builder
            .HasOne(x => x.DestinationLocation)
            .WithMany()
            .HasForeignKey(x => x.DestinationLocationId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasOne(x => x.PackingCenterLocation)
            .WithMany()
            .HasForeignKey(x => x.PackingCenterLocationId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasOne(x => x.Series)
            .WithMany()
            .HasForeignKey(x => x.SeriesId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
