/*
 * Maps allocation rows for an offline shipment line. The line, product and unit keys are required,
 * and three quantities share one decimal mapping. References to product, packaging and units use
 * NoAction, so the database rejects deleting any of those rows while an allocation still points at
 * it.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class OfflineShipmentLineAllocationConfiguration : BaseEntityConfiguration<OfflineShipmentLineAllocation>
{
    public override void Configure(EntityTypeBuilder<OfflineShipmentLineAllocation> builder)
    {
        base.Configure(builder);

        // Required keys make the Product and UOM relationships below mandatory; ProductPackagingId
        // and MainUOMId get no such call, so their optionality follows their CLR types.
        builder.Property(e => e.OfflineShipmentLineId).IsRequired();
        builder.Property(e => e.ProductId).IsRequired();
        builder.Property(e => e.UOMId).IsRequired();

        builder.Property(d => d.UnitsPerPackage)
           .HasPrecision(18, 6)
           .HasColumnType("NUMERIC");

        builder.Property(d => d.Quantity)
           .HasPrecision(18, 6)
           .HasColumnType("NUMERIC");

        builder.Property(d => d.MainUOMQuantity)
          .HasPrecision(18, 6)
          .HasColumnType("NUMERIC");

        builder.HasOne<Product>(c => c.Product)
           .WithMany()
           .HasForeignKey(c => c.ProductId)
           .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne<ProductPackaging>(c => c.ProductPackaging)
           .WithMany()
           .HasForeignKey(c => c.ProductPackagingId)
           .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne<UOM>(c => c.UOM)
           .WithMany()
           .HasForeignKey(c => c.UOMId)
           .OnDelete(DeleteBehavior.NoAction);

        // This is a second relationship to UOM, kept apart from the first by its own navigation
        // and key column, so one allocation can name two different units.
        builder.HasOne<UOM>(c => c.MainUOM)
           .WithMany()
           .HasForeignKey(c => c.MainUOMId)
           .OnDelete(DeleteBehavior.NoAction);
    }
}
