/*
 * Maps pack spec materials: a material type stored as text, three decimal quantities, and a
 * product and unit for the material. The separator has its own product and unit, and every
 * reference is kept without cascading deletes.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Data.Configurations;

internal class PackSpecMaterialConfiguration : BaseEntityConfiguration<PackSpecMaterial>
{
    public override void Configure(EntityTypeBuilder<PackSpecMaterial> builder)
    {
        base.Configure(builder);

        // The value is stored as the enum member's name, so renaming a member breaks reading
        // existing rows. When the property holds the enum's zero value, EF Core leaves it out of
        // the INSERT and the database default Product is written instead.
        builder.Property(psm => psm.PackSpecMaterialType)
           .IsRequired()
           .HasConversion<string>()
           .HasDefaultValue(PackSpecMaterialType.Product);

        builder.Property(d => d.Quantity)
           .HasPrecision(18, 6)
           .HasColumnType("NUMERIC");

        builder.Property(d => d.QuantityPerLayer)
           .HasPrecision(18, 6)
           .HasColumnType("NUMERIC");

        builder.Property(d => d.SeparatorQuantityPerLayer)
           .HasPrecision(18, 6)
           .HasColumnType("NUMERIC");

        builder.HasOne<Product>(psm => psm.Product)
            .WithMany()
            .HasForeignKey(psm => psm.ProductId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne<UOM>(psm => psm.UOM)
            .WithMany()
            .HasForeignKey(psm => psm.UOMId)
            .OnDelete(DeleteBehavior.NoAction);

        // The separator product and unit are their own relationships to the same Product and UOM
        // tables, kept apart by navigation and key.
        builder.HasOne<Product>(psm => psm.SeparatorProduct)
            .WithMany()
            .HasForeignKey(psm => psm.SeparatorProductId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne<UOM>(psm => psm.SeparatorUOM)
            .WithMany()
            .HasForeignKey(psm => psm.SeparatorUOMId)
            .OnDelete(DeleteBehavior.NoAction);

    }
}
