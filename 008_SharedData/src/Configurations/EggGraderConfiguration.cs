/*
 * Maps an egg grader, which needs a grader type and a packing-center location and owns several
 * child collections. Deleting a grader cascades to its laying houses, equipment, products and
 * product mappings. Through equipment, the delete continues on to consumables. Virtual locations
 * are not cascaded, so they block the delete instead.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class EggGraderConfiguration : BaseEntityConfiguration<EggGrader>
{
    public override void Configure(EntityTypeBuilder<EggGrader> builder)
    {
        base.Configure(builder);

        builder.Property(p => p.EggGraderTypeId).IsRequired();
        builder.Property(p => p.PackingCenterLocationId).IsRequired();

        builder.HasOne(c => c.EggGraderType).WithMany().HasForeignKey(c => c.EggGraderTypeId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.PackingCenterLocation).WithMany().HasForeignKey(c => c.PackingCenterLocationId).OnDelete(DeleteBehavior.NoAction);
        
        // NoAction here, unlike the cascades below, so a grader that still has virtual locations
        // cannot be deleted until those rows are moved or removed.
        builder.HasMany(c => c.VirtualLocations).WithOne().HasForeignKey(c => c.EggGraderId).OnDelete(DeleteBehavior.NoAction);
        // Cascade deletes these rows together with their grader, and the child side keeps an
        // EggGrader navigation back to it.
        builder.HasMany(c => c.LayingHouses).WithOne(c => c.EggGrader).HasForeignKey(c => c.EggGraderId).OnDelete(DeleteBehavior.Cascade);
        builder.HasMany(c => c.EggGraderEquipments).WithOne(c => c.EggGrader).HasForeignKey(c => c.EggGraderId).OnDelete(DeleteBehavior.Cascade);
        builder.HasMany(c => c.EggGraderProducts).WithOne(c => c.EggGrader).HasForeignKey(c => c.EggGraderId).OnDelete(DeleteBehavior.Cascade);
        builder.HasMany(c => c.EggGraderProductMappings).WithOne(c => c.EggGrader).HasForeignKey(c => c.EggGraderId).OnDelete(DeleteBehavior.Cascade);
    }
}
