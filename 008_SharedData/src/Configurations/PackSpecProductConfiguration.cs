/*
 * Maps the products listed in a pack spec, with a query filter that hides soft-deleted rows and
 * two decimal quantities.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;
internal class PackSpecProductConfiguration : BaseEntityConfiguration<PackSpecProduct>
{
    public override void Configure(EntityTypeBuilder<PackSpecProduct> builder)
    {
        // The filter below also hides rows whose spec or product is missing. It applies when these
        // rows are loaded through PackSpec.PackSpecProducts as well, and IgnoreQueryFilters is
        // needed to see hidden rows.
        base.Configure(builder);

        // All queries will ignore deleted Packspecs & product
        builder.HasQueryFilter(e => 
            e.IsDeleted == false 
            && e.PackSpec != null && e.PackSpec.IsDeleted == false
            && e.Product != null && e.Product.IsDeleted == false);

        builder.Property(d => d.Quantity)
           .HasPrecision(18, 6)
           .HasColumnType("NUMERIC");

        builder.Property(d => d.TotalQuantity)
           .HasPrecision(18, 6)
           .HasColumnType("NUMERIC");
    }
}
