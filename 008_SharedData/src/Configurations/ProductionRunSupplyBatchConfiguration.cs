/*
 * Maps ProductionRunSupplyBatch, a row tying a supply to a production batch. Both ids are
 * required, and the dirty and cracked quantities are stored as six-decimal NUMERIC values.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class ProductionRunSupplyBatchConfiguration : BaseEntityConfiguration<ProductionRunSupplyBatch>
{
    public override void Configure(EntityTypeBuilder<ProductionRunSupplyBatch> builder)
    {
        base.Configure(builder);

        builder
            .Property(e => e.ProductionRunSupplyId)
            .IsRequired(true);

        builder
            .Property(e => e.ProductionBatchId)
            .IsRequired(true);

        // Scale 6 lets fractional amounts such as 2.5 be stored without being cut to whole units.
        builder.Property(d => d.DirtyQuantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        builder.Property(d => d.CrackedQuantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");
    }
}
