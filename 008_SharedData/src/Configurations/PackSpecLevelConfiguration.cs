/*
 * Maps pack spec levels to their materials. The inverse side names no navigation, so a material
 * reaches its level only through PackSpecLevelId, and under NoAction the database rejects deleting
 * a level that still has materials.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Data.Configurations;

internal class PackSpecLevelConfiguration : BaseEntityConfiguration<PackSpecLevel>
{
    public override void Configure(EntityTypeBuilder<PackSpecLevel> builder)
    {
        base.Configure(builder);

        builder.HasMany(ps => ps.PackSpecMaterials)
           .WithOne()
           .HasForeignKey(psp => psp.PackSpecLevelId)
           .OnDelete(DeleteBehavior.NoAction);
    }
}
