/*
 * Maps which handling unit types a product can be packed in, with a quantity and a unit of measure
 * for each. All three keys are required, and deleting a UOM or a handling unit type is not
 * cascaded.
 */
using Shared.Common.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Shared.Data.Configurations;

internal class ProductHandlingUnitTypeMappingConfiguration : BaseEntityConfiguration<ProductHandlingUnitTypeMapping>
{
    public override void Configure(EntityTypeBuilder<ProductHandlingUnitTypeMapping> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.ProductId).IsRequired();
        builder.Property(e => e.HandlingUnitTypeId).IsRequired();
        builder.Property(e => e.UOMId).IsRequired();

        // Precision 18 with scale 6 leaves 12 digits before the decimal point, so 1234.5 is stored
        // as 1234.500000, and a value with more than 12 whole digits does not fit.
        builder.Property(d => d.Quantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        builder.HasOne(c => c.UOM)
            .WithMany()
            .HasForeignKey(c => c.UOMId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.HandlingUnitType)
            .WithMany()
            .HasForeignKey(c => c.HandlingUnitTypeId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
