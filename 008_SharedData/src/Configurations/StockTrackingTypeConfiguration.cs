/*
 * Maps StockTrackingType on the shared base mapping and makes its Name and Code NOT NULL columns.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class StockTrackingTypeConfiguration : BaseEntityConfiguration<StockTrackingType>
{
    public override void Configure(EntityTypeBuilder<StockTrackingType> builder)
    {
       // Runs first so the two required settings below add to the base mapping.
       base.Configure(builder);

        builder.Property(e => e.Name).IsRequired(true);
        builder.Property(e => e.Code).IsRequired(true);
    }
}
