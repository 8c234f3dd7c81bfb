/*
 * Maps ProductType with a required name and code and a reference to a lot type that does not
 * cascade on delete.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class ProductTypeConfiguration : BaseEntityConfiguration<ProductType>
{
    public override void Configure(EntityTypeBuilder<ProductType> builder)
    {
        base.Configure(builder);

        // Name and Code become NOT NULL columns, so a type cannot be saved without either.
        builder.Property(e => e.Name).IsRequired(true);
        builder.Property(e => e.Code).IsRequired(true);

        builder
            .HasOne(p => p.LotType)
            .WithMany()
            .HasForeignKey(p => p.LotTypeId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
