/*
 * Maps which egg production systems an egg grader uses. Both ids are required, and
 * EggProductionSystem is a reference with no inverse collection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

#pragma warning disable S101 // Use PascalCase appropriately
class EggGraderProductionSystemMappingConfiguration : BaseEntityConfiguration<EggGraderProductionSystemMapping>
#pragma warning restore S101 // Use PascalCase appropriately
{
    public override void Configure(EntityTypeBuilder<EggGraderProductionSystemMapping> builder)
    {
        base.Configure(builder);

        builder.Property(p => p.EggGraderId).IsRequired();
        builder.Property(p => p.EggProductionSystemId).IsRequired();

        // The database will not cascade here, so NoAction stops a production system from being
        // deleted while mappings still point at it.
        builder.HasOne(c => c.EggProductionSystem).WithMany()
            .HasForeignKey(c => c.EggProductionSystemId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
