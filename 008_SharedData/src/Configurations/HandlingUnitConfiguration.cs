/*
 * Maps a handling unit. Its type and identifier scheme are required, and its identifier is unique
 * among undeleted rows. It references a type, a series and a pack spec, and it is the parent side
 * of its product lines.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Data.ValueConverters;

namespace Shared.Data.Configurations;

class HandlingUnitConfiguration : BaseEntityConfiguration<HandlingUnit>
{
    public override void Configure(EntityTypeBuilder<HandlingUnit> builder)
    {
        base.Configure(builder);

        builder.Property(p => p.HandlingUnitTypeId).IsRequired();

        // Stored as text; the enum has no NonUnique member, so the converter gets no default (it
        // never uses one).
        builder.Property(p => p.HandlingUnitIdentifierScheme)
            // https://docs.microsoft.com/en-us/ef/core/modeling/value-conversions
            .HasConversion(new EnumStringConverter<HandlingUnitIdentifierScheme>())
            .IsRequired();

        // Uniqueness ignores soft-deleted rows, so a deleted unit's identifier can be issued
        // again.
        builder.HasIndex(c => c.HandlingUnitIdentifier)
            .IsUnique()
            .HasFilter("IsDeleted = 0");

        builder.HasOne(c => c.HandlingUnitType).WithMany()
            .HasForeignKey(c => c.HandlingUnitTypeId)
            .OnDelete(DeleteBehavior.NoAction);

        // SeriesId and PackSpecId are not marked required here, so these links stay optional
        // unless their property types say otherwise.
        builder.HasOne(c => c.Series).WithMany()
            .HasForeignKey(c => c.SeriesId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.PackSpec).WithMany()
            .HasForeignKey(c => c.PackSpecId)
            .OnDelete(DeleteBehavior.NoAction);

        // NoAction means a handling unit that still has product lines cannot be deleted until
        // those lines are removed.
        builder.HasMany(hu => hu.HandlingUnitProducts)
            .WithOne(hup => hup.HandlingUnit)
            .HasForeignKey(hup => hup.HandlingUnitId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
