/*
 * Requires a license plate of up to 20 characters and a model of up to 200.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations
{
    internal class VehicleConfiguration : BaseEntityConfiguration<Vehicle>
    {
        public override void Configure(EntityTypeBuilder<Vehicle> builder)
        {
            base.Configure(builder);

            builder.Property(v => v.LicensePlate)
                .HasMaxLength(20)
                .IsRequired();

            builder.Property(v => v.Model)
                .HasMaxLength(200)
                .IsRequired();

            // Plates are unique only among rows with IsDeleted = 0, so a soft-deleted vehicle does
            // not block registering the same plate again.
            builder.HasIndex(v => v.LicensePlate)
                .IsUnique()
                .HasFilter("IsDeleted = 0");
        }
    }
}
