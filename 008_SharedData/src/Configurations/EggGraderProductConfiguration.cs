/*
 * Maps an egg grader product. Its EggGraderId is required, and it owns a collection of mapping
 * rows keyed by EggGraderProductId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

#pragma warning disable S101 // Use PascalCase appropriately
class EggGraderProductConfiguration : BaseEntityConfiguration<EggGraderProduct>
#pragma warning restore S101 // Use PascalCase appropriately
{
    public override void Configure(EntityTypeBuilder<EggGraderProduct> builder)
    {
        base.Configure(builder);

        builder.Property(egp => egp.EggGraderId).IsRequired();

        // NoAction means the foreign key refuses to delete a product that still has mapping rows,
        // rather than removing those rows.
        builder.HasMany(egp => egp.EggGraderProductMappings)
            .WithOne(egpm => egpm.EggGraderProduct)
            .HasForeignKey(egpm => egpm.EggGraderProductId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
