/*
 * Maps ProductPackaging on top of the shared base mapping. It makes the product id a NOT NULL
 * column, stores Quantity as a six-decimal NUMERIC, and links the row to a unit of measure and to
 * its packaging lines.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class ProductPackagingConfiguration : BaseEntityConfiguration<ProductPackaging>
{
    public override void Configure(EntityTypeBuilder<ProductPackaging> builder)
    {
        // The base mapping runs first, so any later call on the same property replaces what it
        // set.
        base.Configure(builder);

        builder.Property(p => p.ProductId).IsRequired(true);

        builder.Property(d => d.Quantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        builder
            .HasOne(c => c.UOM)
            .WithMany()
            .HasForeignKey(c => c.UOMId).OnDelete(DeleteBehavior.NoAction);

        // Lines point back through ProductPackagingId. With NoAction, the database refuses to
        // delete a packaging row while lines still reference it.
        builder.HasMany(c => c.ProductPackagingLines)
            .WithOne(c => c.ProductPackaging)
            .HasForeignKey(c => c.ProductPackagingId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
