/*
 * Maps the document line allocation entity to database columns and keys. After the shared base
 * setup, it marks the document, document line, product and unit-of-measure keys as required and
 * fixes three quantity columns as exact decimals. It then wires twelve references to other tables.
 * None of those tables gets a collection back to allocations, and none of the references cascades
 * deletes.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class DocumentLineAllocationConfiguration : BaseEntityConfiguration<DocumentLineAllocation>
{
    public override void Configure(EntityTypeBuilder<DocumentLineAllocation> builder)
    {
        // Runs the base rules first, so the property settings below are applied after them and
        // take precedence on the same property.
        base.Configure(builder);
        
        builder.Property(e => e.DocumentId).IsRequired();
        builder.Property(e => e.DocumentLineId).IsRequired();
        builder.Property(e => e.ProductId).IsRequired();
        builder.Property(e => e.UOMId).IsRequired();
        // Precision 18 with scale 6 leaves 12 digits before the point, so a value like
        // 123456789012.123456 fits exactly, and 24 units per package is stored as 24.000000.
        builder.Property(d => d.UnitsPerPackage).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.Quantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.MainUOMQuantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        
        // NoAction means deleting a referenced product does not cascade to allocations; the
        // database refuses the delete while an allocation still points at it.
        builder.HasOne(c => c.Product).WithMany().HasForeignKey(c => c.ProductId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.ProductPackaging).WithMany().HasForeignKey(c => c.ProductPackagingId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.UOM).WithMany().HasForeignKey(c => c.UOMId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.MainUOM).WithMany().HasForeignKey(c => c.MainUOMId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.ProductionBatch).WithMany().HasForeignKey(c => c.ProductionBatchId).OnDelete(DeleteBehavior.NoAction);
        // Origin and destination both point at locations, as the two handling-unit references
        // below do; with no cascading, neither path can remove allocations when such a row is
        // deleted.
        builder.HasOne(c => c.OriginLocation).WithMany().HasForeignKey(c => c.OriginLocationId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.DestinationLocation).WithMany().HasForeignKey(c => c.DestinationLocationId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.Lot).WithMany().HasForeignKey(c => c.LotId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.OriginHandlingUnit).WithMany().HasForeignKey(c => c.OriginHandlingUnitId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.DestinationHandlingUnit).WithMany().HasForeignKey(c => c.DestinationHandlingUnitId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.OutputLot).WithMany().HasForeignKey(c => c.OutputLotId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.EggSize).WithMany().HasForeignKey(c => c.EggSizeId).OnDelete(DeleteBehavior.NoAction);
    }
}
