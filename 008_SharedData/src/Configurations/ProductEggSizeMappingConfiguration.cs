/*
 * Maps the link between a product and an egg size: both keys are required, and deleting an egg
 * size is not cascaded. The Product side of the link is set in ProductConfiguration, with no
 * navigation back to Product.
 */
using Shared.Common.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Shared.Data.Configurations;

internal class ProductEggSizeMappingConfiguration : BaseEntityConfiguration<ProductEggSizeMapping>
{
    public override void Configure(EntityTypeBuilder<ProductEggSizeMapping> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.ProductId).IsRequired();
        builder.Property(e => e.EggSizeId).IsRequired();

        builder.HasOne(c => c.EggSize)
            .WithMany()
            .HasForeignKey(c => c.EggSizeId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
