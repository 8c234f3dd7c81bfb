/*
 * Gives an egg size's weight bounds a decimal column with 18 digits, 6 of them after the point.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

class EggSizeConfiguration : BaseEntityConfiguration<EggSize>
{
    public override void Configure(EntityTypeBuilder<EggSize> builder)
    {
        base.Configure(builder);

        // Subtracting 6 from 18 leaves 12 integer digits, so a weight such as 62.5 fits as
        // 62.500000.
        builder.Property(d => d.MaxWeight).HasPrecision(18, 6)
            .HasColumnType("NUMERIC");
        builder.Property(d => d.MinWeight).HasPrecision(18, 6)
            .HasColumnType("NUMERIC");
    }
}
