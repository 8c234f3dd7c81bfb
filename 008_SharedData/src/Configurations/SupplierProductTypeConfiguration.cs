/*
 * Configures the supplier–product type link: both foreign keys are required, and each row points
 * to one ProductType with no inverse collection. The Supplier side of this relationship, with its
 * client-side cascade, is declared in SupplierConfiguration.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations
{
    internal class SupplierProductTypeConfiguration : BaseEntityConfiguration<SupplierProductType>
    {
        public override void Configure(EntityTypeBuilder<SupplierProductType> builder)
        {
            base.Configure(builder);

            builder.Property(spt => spt.SupplierId)
                .IsRequired();

            builder.Property(spt => spt.ProductTypeId)
                .IsRequired();

            builder.HasOne(c => c.ProductType)
                .WithMany()
                .HasForeignKey(c => c.ProductTypeId);
        }
    }
}
