/*
 * Maps drivers: a required code of at most 20 characters, a required name, and non-cascading links
 * to an employee and a vehicle.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class DriverConfiguration : BaseEntityConfiguration<Driver>
{
    public override void Configure(EntityTypeBuilder<Driver> builder)
    {
        base.Configure(builder);

        builder.Property(c => c.Code).HasMaxLength(20).IsRequired();
        builder.Property(d => d.Name).IsRequired();
        // The filter limits uniqueness to rows with IsDeleted = 0, so deleted drivers may share a
        // code with each other or with a live driver, but two live drivers may not.
        builder.HasIndex(c => c.Code).IsUnique().HasFilter("IsDeleted = 0");
        
        builder.HasOne(d => d.Employee).WithMany().HasForeignKey(d => d.EmployeeId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(d => d.Vehicle).WithMany().HasForeignKey(d => d.VehicleId).OnDelete(DeleteBehavior.NoAction);
    }
}
