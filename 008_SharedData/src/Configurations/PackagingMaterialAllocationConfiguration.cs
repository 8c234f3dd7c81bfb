/*
 * Maps packaging material allocations. Each row records a stock movement type stored as text and a
 * required document, product and unit. It holds six decimal quantities and factors that share one
 * mapping, and links to a product, two units and origin and destination locations, none of which
 * cascade on delete.
 */
using Data.Entities.Enums;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class PackagingMaterialAllocationConfiguration : BaseEntityConfiguration<PackagingMaterialAllocation>
{
    public override void Configure(EntityTypeBuilder<PackagingMaterialAllocation> builder)
    {
        base.Configure(builder);

        // The value is stored as the member name of StockMovementType, so renaming a member breaks
        // reading rows already saved.
        builder.Property(c => c.StockMovementType)
           .HasConversion<string>()
           .IsRequired();
        builder.Property(e => e.DocumentId).IsRequired();
        builder.Property(e => e.ProductId).IsRequired();
        builder.Property(e => e.UOMId).IsRequired();

        // All six decimal columns use precision 18 and scale 6, the same as the shipment and pack
        // spec quantities, so values copied between these tables keep their scale.
        builder.Property(d => d.BaseQuantity)
           .HasPrecision(18, 6)
           .HasColumnType("NUMERIC");

        builder.Property(d => d.UnitsPerPackage)
           .HasPrecision(18, 6)
           .HasColumnType("NUMERIC");

        builder.Property(d => d.Quantity)
           .HasPrecision(18, 6)
           .HasColumnType("NUMERIC");

        builder.Property(d => d.UOMFactor)
           .HasPrecision(18, 6)
           .HasColumnType("NUMERIC");

        builder.Property(d => d.MainUOMQuantity)
          .HasPrecision(18, 6)
          .HasColumnType("NUMERIC");

        builder.Property(d => d.UOMToMainFactor)
          .HasPrecision(18, 6)
          .HasColumnType("NUMERIC");

        builder.HasOne<Product>(c => c.Product)
           .WithMany()
           .HasForeignKey(c => c.ProductId)
           .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne<UOM>(c => c.UOM)
           .WithMany()
           .HasForeignKey(c => c.UOMId)
           .OnDelete(DeleteBehavior.NoAction);

        // UOM and MainUOM are separate relationships to one table, as are OriginLocation and
        // DestinationLocation, each kept apart by its own navigation and key.
        builder.HasOne<UOM>(c => c.MainUOM)
           .WithMany()
           .HasForeignKey(c => c.MainUOMId)
           .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne<Location>(c => c.OriginLocation)
           .WithMany()
           .HasForeignKey(c => c.OriginLocationId)
           .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne<Location>(c => c.DestinationLocation)
            .WithMany()
            .HasForeignKey(c => c.DestinationLocationId)
            .OnDelete(DeleteBehavior.NoAction);

    }
}
