/*
 * Maps an employee with a required name, a code unique among live rows and an optional one-to-one
 * link to a user.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

class EmployeeConfiguration : BaseEntityConfiguration<Employee>
{
    public override void Configure(EntityTypeBuilder<Employee> builder)
    {
        base.Configure(builder);

        builder.HasIndex(e => e.Code)
            .IsUnique()
            .HasFilter("IsDeleted = 0");
        // The filter lets any number of employees have no user, while each live user belongs to at
        // most one employee.
        builder.HasIndex(e => e.UserId)
            .IsUnique()
            .HasFilter("UserId is not null and IsDeleted = 0");

        builder.Property(e => e.Name).IsRequired();

        // SetNull means deleting the user clears UserId and keeps the employee.
        builder.HasOne(e => e.User)
            .WithOne()
            .HasForeignKey<Employee>(e => e.UserId)
            .OnDelete(DeleteBehavior.SetNull);
    }
}
