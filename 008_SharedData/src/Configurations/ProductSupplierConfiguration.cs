/*
 * Maps ProductSupplier, which requires both a product id and a supplier id, and keeps GTIN values
 * unique among live rows.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class ProductSupplierConfiguration : BaseEntityConfiguration<ProductSupplier>
{
    public override void Configure(EntityTypeBuilder<ProductSupplier> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.ProductId).IsRequired(true);
        builder.Property(e => e.SupplierId).IsRequired(true);
        // The filter limits uniqueness to rows with IsDeleted = 0, so a soft-deleted row may share
        // a GTIN with a live one.
        builder.HasIndex(c => c.GTIN).IsUnique().HasFilter($"IsDeleted = 0");

        // No OnDelete is given, so EF Core's convention decides the delete behaviour here.
        builder.HasOne(c => c.Supplier)
        .WithMany()
        .HasForeignKey(c => c.SupplierId);
    }
}
