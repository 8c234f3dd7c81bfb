using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

/// <summary>
/// Bill of materials header. The table is named here, so the table attribute on the entity does
/// not decide the name or schema.
/// </summary>
internal class BOMConfiguration : BaseEntityConfiguration<BOM>
{
    public override void Configure(EntityTypeBuilder<BOM> builder)
    {
        base.Configure(builder);
        builder.ToTable("BOMs");

        builder.HasMany(c => c.Lines).WithOne().HasForeignKey(c => c.BOMId).OnDelete(DeleteBehavior.NoAction);
    }
}
