/*
 * Maps a production run box, which must belong to a product batch;
 * ProductionRunProductBatchConfiguration sets that parent link and deletes boxes along with it.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class ProductionRunBoxConfiguration : BaseEntityConfiguration<ProductionRunBox>
{
    public override void Configure(EntityTypeBuilder<ProductionRunBox> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.ProductionRunProductBatchId).IsRequired();
    }
}
