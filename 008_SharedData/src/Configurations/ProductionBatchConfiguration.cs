/*
 * Maps a production batch. Each batch needs a run, a production date, a lot sequence number and a
 * batch code. The batch's link to its run, which deletes batches along with the run, is set in
 * ProductionRunConfiguration.
 */
using Shared.Common.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Shared.Data.Configurations;

internal class ProductionBatchConfiguration : BaseEntityConfiguration<ProductionBatch>
{
    public override void Configure(EntityTypeBuilder<ProductionBatch> builder)
    {
        base.Configure(builder);

        builder.Property(x => x.ProductionRunId).IsRequired();
        builder.Property(x => x.ProductionDate).IsRequired();
        builder.Property(x => x.LotSequenceNumber).IsRequired();
        builder.Property(x => x.BatchCode).IsRequired();

        // Series, production system and packing location links use WithMany() with no inverse.
        // This production system link is separate from the one Product has.
        builder.HasOne(c => c.Series)
            .WithMany()
            .HasForeignKey(c => c.SeriesId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.EggProductionSystem)
            .WithMany()
            .HasForeignKey(c => c.EggProductionSystemId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.PackingCenterLocation)
            .WithMany()
            .HasForeignKey(c => c.PackingCenterLocationId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
