/*
 * Maps ProductPackagingLine, the child row of a packaging. Each line must name its packaging,
 * stores Quantity as a six-decimal NUMERIC, and refers to a unit of measure and a product without
 * cascading deletes.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class ProductPackagingLineConfiguration : BaseEntityConfiguration<ProductPackagingLine>
{
    public override void Configure(EntityTypeBuilder<ProductPackagingLine> builder)
    {
        base.Configure(builder);

        builder.Property(p => p.ProductPackagingId).IsRequired(true);

        // Precision 18 with scale 6 leaves twelve digits before the point, so 123456789012.123456
        // fits.
        builder.Property(d => d.Quantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        builder
            .HasOne(c => c.UOM)
            .WithMany()
            .HasForeignKey(c => c.UOMId).OnDelete(DeleteBehavior.NoAction);

        builder
            .HasOne(c => c.Product)
            .WithMany()
            .HasForeignKey(c => c.ProductId).OnDelete(DeleteBehavior.NoAction);
    }
}
