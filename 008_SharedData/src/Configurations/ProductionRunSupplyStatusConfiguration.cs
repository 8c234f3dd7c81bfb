/*
 * Maps ProductionRunSupplyStatus, a lookup whose Code, Name and Color must all be present.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class ProductionRunSupplyStatusConfiguration : BaseEntityConfiguration<ProductionRunSupplyStatus>
{
    public override void Configure(EntityTypeBuilder<ProductionRunSupplyStatus> builder)
    {
        base.Configure(builder);

        // Each of these three becomes a NOT NULL column, so a status cannot be saved without a
        // color.
        builder.Property(ps => ps.Code).IsRequired(true);

        builder.Property(ps => ps.Name).IsRequired(true);

        builder.Property(ps => ps.Color).IsRequired(true);
    }
}
