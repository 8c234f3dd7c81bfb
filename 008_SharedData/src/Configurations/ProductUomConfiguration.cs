/*
 * Maps ProductUom, which ties a product to a unit of measure. Both ids are required, the
 * conversion factor is stored as a six-decimal NUMERIC, and the unit reference does not cascade.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class ProductUomConfiguration : BaseEntityConfiguration<ProductUom>
{
    public override void Configure(EntityTypeBuilder<ProductUom> builder)
    {
        base.Configure(builder);

        builder
            .Property(p => p.ProductId)
            .IsRequired(true);

        builder
            .Property(p => p.UOMId)
            .IsRequired(true);

        // Scale 6 keeps a fractional factor such as one twelfth to 0.083333.
        builder.Property(p => p.ToBaseFactor)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        builder
            .HasOne(c => c.UOM)
            .WithMany()
            .HasForeignKey(c => c.UOMId)
          .OnDelete(DeleteBehavior.NoAction);
    }
}
