/*
 * Maps Series on the base mapping and caps Code at three characters.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class SeriesConfiguration : BaseEntityConfiguration<Series>
{
    public override void Configure(EntityTypeBuilder<Series> builder)
    {
        base.Configure(builder);

        // A code such as "ABC" fits, while "ABCD" exceeds the column length.
        builder.Property(s => s.Code)
            .HasMaxLength(3);
    }
}
