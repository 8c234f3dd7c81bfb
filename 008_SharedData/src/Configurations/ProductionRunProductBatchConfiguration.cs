/*
 * Maps the quantities a run product reports for one production batch. Each row needs both keys,
 * and its boxes are deleted when the row is deleted.
 */
using Shared.Common.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Shared.Data.Configurations;

internal class ProductionRunProductBatchConfiguration : BaseEntityConfiguration<ProductionRunProductBatch>
{
    public override void Configure(EntityTypeBuilder<ProductionRunProductBatch> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.ProductionRunProductId).IsRequired();
        builder.Property(e => e.ProductionBatchId).IsRequired();

        // Both quantities use precision 18 and scale 6, giving up to 12 whole digits and six
        // decimal places.
        builder.Property(d => d.ReportedQuantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        builder.Property(d => d.Quantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        builder.HasMany(c => c.ProductionRunBoxes)
            .WithOne()
            .HasForeignKey(c => c.ProductionRunProductBatchId)
            .OnDelete(DeleteBehavior.Cascade);
    }
}
