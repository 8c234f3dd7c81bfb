using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

/// <summary>
/// One component line of a bill of materials, with the same 18,6 quantity precision as document
/// lines.
/// </summary>
internal class BOMLineConfiguration : BaseEntityConfiguration<BOMLine>
{
    public override void Configure(EntityTypeBuilder<BOMLine> builder)
    {
        base.Configure(builder);
        builder.ToTable("BOMLines");

        builder.Property(d => d.ProductQuantity).HasPrecision(18, 6).HasColumnType("NUMERIC");

        builder.HasOne(c => c.Product).WithMany().HasForeignKey(c => c.ProductId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.UOM).WithMany().HasForeignKey(c => c.UOMId).OnDelete(DeleteBehavior.NoAction);
    }
}
