/*
 * Maps ProductionRunProductionOrder by adding, beyond the base mapping, only a link to a
 * production order through ProductionOrderId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class ProductionRunProductionOrderConfiguration : BaseEntityConfiguration<ProductionRunProductionOrder>
{
    public override void Configure(EntityTypeBuilder<ProductionRunProductionOrder> builder)
    {
        base.Configure(builder);

        // No OnDelete is set, so EF Core's convention decides what deleting the order does to
        // these rows.
        builder
            .HasOne(c => c.ProductionOrder)
            .WithMany()
            .HasForeignKey(c => c.ProductionOrderId);
    }
}
