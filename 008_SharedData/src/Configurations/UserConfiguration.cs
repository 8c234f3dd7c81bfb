/*
 * Limits a user's PIN code to six characters and keeps it unique among users whose IsDeleted is 0.
 * No two live users can share a PIN, while a deleted user's PIN can be issued again.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations
{
    internal class UserConfiguration : BaseEntityConfiguration<User>
    {
        public override void Configure(EntityTypeBuilder<User> builder)
        {
            base.Configure(builder);

            builder.Property(e => e.PinCode).HasMaxLength(6);
            builder.HasIndex(e => e.PinCode)
                   .IsUnique()
                   .HasFilter("IsDeleted = 0");
        }
    }
}
