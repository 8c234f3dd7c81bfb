/*
 * Maps Supplier after the inherited base setup. It requires Code, VatNumber and Name, caps CAE at
 * five characters and makes Code unique among live rows. Each supplier points to a Country and
 * owns its egg producer sites and product types.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations
{
    internal class SupplierConfiguration : BaseEntityConfiguration<Supplier>
    {
        public override void Configure(EntityTypeBuilder<Supplier> builder)
        {
            base.Configure(builder);

            builder.Property(s => s.Code)
                .HasMaxLength(20)
                .IsRequired();

            builder.Property(s => s.VatNumber)
                .HasMaxLength(20)
                .IsRequired();

            builder.Property(c => c.Name)
                .IsRequired();
            builder.Property(c => c.CAE)
                .HasMaxLength(5);

            // The filter is raw SQL, so uniqueness covers only rows with IsDeleted = 0: two live
            // suppliers can never share a code, but a soft-deleted supplier's code can be reused.
            builder.HasIndex(c => c.Code)
                .IsUnique()
                .HasFilter("IsDeleted = 0");

            builder.HasOne<Country>(s => s.Country)
                .WithMany()
                .HasForeignKey(s => s.CountryId);

            // With ClientCascade, deleting a supplier deletes only the sites and product types
            // loaded into the context; the database key itself does not cascade.
            builder.HasMany(s => s.EggProducerSites)
                .WithOne(s => s.Supplier)
                .HasForeignKey(s => s.SupplierId)
                .OnDelete(DeleteBehavior.ClientCascade);

            builder.HasMany(s => s.SupplierProductTypes)
                .WithOne(slh => slh.Supplier)
                .HasForeignKey(s => s.SupplierId)
                .OnDelete(DeleteBehavior.ClientCascade);

        }
    }
}
