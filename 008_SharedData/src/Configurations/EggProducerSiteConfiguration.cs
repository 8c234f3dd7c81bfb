/*
 * Maps an egg producer site. Its code is unique among undeleted rows, and its producer type enum
 * is stored through EnumStringConverter.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Data.ValueConverters;

namespace Shared.Data.Configurations;

class EggProducerSiteConfiguration : BaseEntityConfiguration<EggProducerSite>
{
    public override void Configure(EntityTypeBuilder<EggProducerSite> builder)
    {
        base.Configure(builder);

        // The filter is raw SQL that limits uniqueness to undeleted rows, so a soft-deleted site
        // does not block reuse of its code.
        builder.HasIndex(c => c.Code).IsUnique()
            .HasFilter("IsDeleted = 0");

        builder.Property(c => c.EggProducerTypeCode)
            // https://docs.microsoft.com/en-us/ef/core/modeling/value-conversions
            .HasConversion(new EnumStringConverter<EggProducerTypeCode>())
            .IsRequired();
    }
}
