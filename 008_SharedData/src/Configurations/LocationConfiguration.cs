/*
 * Maps a location tree. Each location has a required type, a producer site and a parent, and its
 * code is capped at 10 characters.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

class LocationConfiguration : BaseEntityConfiguration<Location>
{
    public override void Configure(EntityTypeBuilder<Location> builder)
    {
        base.Configure(builder);

        builder.Property(l => l.Code).HasMaxLength(10);
        // Optional, as AddPackingCentreAltCodeToLocations added it.
        builder.Property(l => l.PackingCentreAltCode).HasMaxLength(20).HasColumnType("nvarchar(20)").IsRequired(false);
        builder.Property(l => l.TypeId).IsRequired();

        // For example, grader 5 with track 2 may appear on only one live row, while rows missing
        // either value are exempt.
        builder.HasIndex(e => new { e.EggGraderId, e.EggGraderTrackNum })
            .IsUnique()
            .HasFilter("IsDeleted = 0 AND EggGraderId IS NOT NULL AND EggGraderTrackNum IS NOT NULL");

        builder.HasOne(c => c.Type).WithMany(c => c.Locations)
            .HasForeignKey(c => c.TypeId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.EggProducerSite).WithMany(c => c.Locations)
            .HasForeignKey(c => c.EggProducerSiteId)
            .OnDelete(DeleteBehavior.NoAction);

        // NoAction on the self-reference means a location with children cannot be deleted until
        // those children are moved or removed.
        builder.HasOne(c => c.Parent).WithMany(c => c.Children)
            .HasForeignKey(c => c.ParentId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
