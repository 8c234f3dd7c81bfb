/*
 * Maps grader equipment: each piece needs its grader, and its consumables are deleted along with
 * it. This carries a grader delete down one more level.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class EggGraderEquipmentConfiguration : BaseEntityConfiguration<EggGraderEquipment>
{
    public override void Configure(EntityTypeBuilder<EggGraderEquipment> builder)
    {
        base.Configure(builder);

        builder.Property(p => p.EggGraderId).IsRequired();
        
        builder.HasMany(c => c.EggGraderEquipmentConsumables).WithOne(c => c.EggGraderEquipment).HasForeignKey(c => c.EggGraderEquipmentId).OnDelete(DeleteBehavior.Cascade);
    }
}
