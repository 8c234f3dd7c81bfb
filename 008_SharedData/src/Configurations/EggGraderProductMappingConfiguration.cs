/*
 * Requires both ids of the row that pairs an egg grader product with a product. The relationship
 * itself is declared from the egg grader product side.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

#pragma warning disable S101 // Use PascalCase appropriately
class EggGraderProductMappingConfiguration : BaseEntityConfiguration<EggGraderProductMapping>
#pragma warning restore S101 // Use PascalCase appropriately
{
    public override void Configure(EntityTypeBuilder<EggGraderProductMapping> builder)
    {
        base.Configure(builder);

        builder.Property(p => p.EggGraderProductId).IsRequired();
        builder.Property(p => p.ProductId).IsRequired();
    }
}
