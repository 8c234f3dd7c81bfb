/*
 * Maps pack specifications. Code is unique only among rows whose IsDeleted is 0, and the spec has
 * four child collections keyed by PackSpecId, none of which cascade on delete.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class PackSpecConfiguration : BaseEntityConfiguration<PackSpec>
{
    public override void Configure(EntityTypeBuilder<PackSpec> builder)
    {
        base.Configure(builder);

       // With this filter, a soft-deleted spec keeps its code while a new live spec reuses it; a
       // second live spec with the same code is rejected by the index.
       builder.HasIndex(e => e.Code)
               .IsUnique()
               .HasFilter("IsDeleted = 0");

        builder.HasMany(ps => ps.PackSpecOperationTypes)
           .WithOne(psp => psp.PackSpec)
           .HasForeignKey(psp => psp.PackSpecId)
           .OnDelete(DeleteBehavior.NoAction);

        builder.HasMany(ps => ps.PackSpecProducts)
           .WithOne(psp => psp.PackSpec)
           .HasForeignKey(psp => psp.PackSpecId)
           .OnDelete(DeleteBehavior.NoAction);

        builder.HasMany(ps => ps.PackSpecLevels)
           .WithOne(psp => psp.PackSpec)
           .HasForeignKey(psp => psp.PackSpecId)
           .OnDelete(DeleteBehavior.NoAction);

        builder.HasMany(ps => ps.PackSpecWarehouses)
            .WithOne(psp => psp.PackSpec)
            .HasForeignKey(psp => psp.PackSpecId)
            .OnDelete(DeleteBehavior.NoAction);

    }
}
