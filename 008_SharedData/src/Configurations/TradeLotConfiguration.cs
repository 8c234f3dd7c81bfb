/*
 * Stores a trade lot's required EggProducerTypeCode as the enum member's name through
 * EnumStringConverter. The converter writes ToString() and reads back with Enum.Parse, so renaming
 * a member makes existing rows fail to load.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Data.ValueConverters;

namespace Shared.Data.Configurations
{
    internal class TradeLotConfiguration : BaseEntityConfiguration<TradeLot>
    {
        public override void Configure(EntityTypeBuilder<TradeLot> builder)
        {
            base.Configure(builder);

            builder.Property(tl => tl.EggProducerTypeCode)
                .HasConversion(new EnumStringConverter<EggProducerTypeCode>())
                .IsRequired();
        }
    }
}
