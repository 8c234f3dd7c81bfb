/*
 * Maps pack spec warehouses with only the base configuration; their link to PackSpec is set up
 * from the PackSpec side.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class PackSpecWarehouseConfiguration : BaseEntityConfiguration<PackSpecWarehouse>
{
    public override void Configure(EntityTypeBuilder<PackSpecWarehouse> builder)
    {
        base.Configure(builder);
    }
}
