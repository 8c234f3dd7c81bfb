/*
 * Maps a handling unit's product line. It requires its handling unit, product and unit of measure,
 * and it stores its three quantities as six-place decimals.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

class HandlingUnitProductConfiguration : BaseEntityConfiguration<HandlingUnitProduct>
{
    public override void Configure(EntityTypeBuilder<HandlingUnitProduct> builder)
    {
        base.Configure(builder);

        builder.Property(l => l.HandlingUnitId).IsRequired();
        builder.Property(l => l.ProductId).IsRequired();
        builder.Property(l => l.UOMId).IsRequired();
        // Precision 18 with scale 6 allows 12 digits before the point, so a quantity of 2.5 is
        // stored as 2.500000.
        builder.Property(d => d.BaseQuantity).HasPrecision(18, 6)
            .HasColumnType("NUMERIC");
        builder.Property(d => d.Quantity).HasPrecision(18, 6)
            .HasColumnType("NUMERIC");
        builder.Property(d => d.UOMFactor).HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        // NoAction on both references means a product or unit of measure still used by a line
        // cannot be deleted.
        builder.HasOne(hup => hup.Product).WithMany()
            .HasForeignKey(hup => hup.ProductId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(hup => hup.UOM).WithMany()
            .HasForeignKey(hup => hup.UOMId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
