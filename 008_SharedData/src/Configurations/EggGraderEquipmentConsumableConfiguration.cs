/*
 * Maps equipment consumables: a required equipment key, an exact-decimal usage rate, and
 * non-cascading links to a product and a unit.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class EggGraderEquipmentConsumableConfiguration : BaseEntityConfiguration<EggGraderEquipmentConsumable>
{
    public override void Configure(EntityTypeBuilder<EggGraderEquipmentConsumable> builder)
    {
        base.Configure(builder);

        builder.Property(p => p.EggGraderEquipmentId).IsRequired();
        // With six decimal places, a rate such as 0.125 is kept exactly rather than rounded, as a
        // binary floating-point column would round it.
        builder.Property(p => p.RatePerThousandEggs).HasPrecision(18, 6).HasColumnType("NUMERIC");
        
        // Deleting a product or unit used here is not cascaded and fails while consumables still
        // reference it.
        builder.HasOne(c => c.Product).WithMany().HasForeignKey(c => c.ProductId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.UOM).WithMany().HasForeignKey(c => c.UOMId).OnDelete(DeleteBehavior.NoAction);
    }
}
