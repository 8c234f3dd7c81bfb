/*
 * Maps the link between an egg grader and a location, requiring both ids after the base
 * configuration runs.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

#pragma warning disable S101 // Use PascalCase appropriately
class EggGraderLayingHouseConfiguration : BaseEntityConfiguration<EggGraderLayingHouse>
#pragma warning restore S101 // Use PascalCase appropriately
{
    public override void Configure(EntityTypeBuilder<EggGraderLayingHouse> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.EggGraderId).IsRequired();
        builder.Property(e => e.LocationId).IsRequired();

        // No OnDelete is set, so EF Core's default for a required relationship applies, which is
        // cascade delete.
        builder.HasOne(c => c.Location).WithMany()
            .HasForeignKey(c => c.LocationId);
    }
}
