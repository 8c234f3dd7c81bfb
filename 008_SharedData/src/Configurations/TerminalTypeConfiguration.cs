/*
 * Requires a code and a name for each terminal type.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations
{
    internal class TerminalTypeConfiguration : BaseEntityConfiguration<TerminalType>
    {
        public override void Configure(EntityTypeBuilder<TerminalType> builder)
        {
            base.Configure(builder);

            builder.Property(tt => tt.Code)
                .IsRequired();

            builder.Property(tt => tt.Name)
                .IsRequired();

            // The filtered index enforces unique codes only among rows with IsDeleted = 0, so a
            // soft-deleted type's code can be used again.
            builder.HasIndex(tt => tt.Code)
                   .IsUnique()
                   .HasFilter("IsDeleted = 0");
        }
    }
}
