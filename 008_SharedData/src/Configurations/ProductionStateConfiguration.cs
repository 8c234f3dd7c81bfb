/*
 * Maps ProductionState with the same shape as the supply status lookup: Code, Name and Color are
 * all required on top of the base mapping.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class ProductionStateConfiguration : BaseEntityConfiguration<ProductionState>
{
    public override void Configure(EntityTypeBuilder<ProductionState> builder)
    {
        base.Configure(builder);

        builder.Property(ps => ps.Code).IsRequired(true);

        builder.Property(ps => ps.Name).IsRequired(true);

        builder.Property(ps => ps.Color).IsRequired(true);
    }
}
