/*
 * Maps a production run. Every run needs a date, an origin and a destination location, an egg
 * grader and a status. Deleting a location, grader or status is not cascaded. Products, supplies
 * and batches belong to the run, and deleting the run deletes them too.
 */
using Shared.Common.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Shared.Data.Configurations;

/// <summary>
/// Represents the database table for ProductionRuns
/// </summary>
internal class ProductionRunConfiguration : BaseEntityConfiguration<ProductionRun>
{
    public override void Configure(EntityTypeBuilder<ProductionRun> builder)
    {
        base.Configure(builder);

        builder.Property(c => c.Date)
            .IsRequired();

        builder.Property(c => c.OriginLocationId)
            .IsRequired();

        builder.Property(c => c.DestinationLocationId)
            .IsRequired();

        builder.Property(c => c.EggGraderId)
            .IsRequired();

        builder.Property(c => c.ProductionRunStatusId)
            .IsRequired();

        // Origin and destination both reference locations. Each uses WithMany() with no inverse
        // collection, so the two keys stay separate relationships.
        builder.HasOne(c => c.OriginLocation)
            .WithMany()
            .HasForeignKey(c => c.OriginLocationId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.DestinationLocation)
            .WithMany()
            .HasForeignKey(c => c.DestinationLocationId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.EggGrader)
            .WithMany()
            .HasForeignKey(c => c.EggGraderId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.ProductionRunStatus)
            .WithMany()
            .HasForeignKey(c => c.ProductionRunStatusId)
            .OnDelete(DeleteBehavior.NoAction);

        // Set foreign key item references on child entities
        builder.HasMany(c => c.ProductionRunProducts)
            .WithOne(x => x.ProductionRun)
            .HasForeignKey(c => c.ProductionRunId)
            .OnDelete(DeleteBehavior.Cascade);

        // Set foreign key item references on child entities
        builder.HasMany(c => c.ProductionRunSupplies)
            .WithOne()
            .HasForeignKey(c => c.ProductionRunId)
            .OnDelete(DeleteBehavior.Cascade);

        // Batches cascade like products and supplies. They also have a ProductionRun navigation,
        // which supplies do not because of WithOne().
        builder.HasMany(c => c.ProductionBatches)
            .WithOne(c => c.ProductionRun)
            .HasForeignKey(c => c.ProductionRunId)
            .OnDelete(DeleteBehavior.Cascade);
    }
}
