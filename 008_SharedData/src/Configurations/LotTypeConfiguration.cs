/*
 * Maps a lot type with a required code and name and five data requirement flags. Each flag is
 * stored through its own EnumStringConverter constructed with PropertyRequirement.Optional.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Data.ValueConverters;

namespace Shared.Data.Configurations;

class LotTypeConfiguration : BaseEntityConfiguration<LotType>
{
    public override void Configure(EntityTypeBuilder<LotType> builder)
    {
        base.Configure(builder);

        builder.Property(l => l.Code).IsRequired();
        builder.Property(l => l.Name).IsRequired();

        // These conversions match LotConfiguration's mappings for properties of the same names, so
        // changing only one side would give the two tables different mappings.
        builder.Property(c => c.BestBeforeDateRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>(PropertyRequirement.Optional))
            .IsRequired();
        builder.Property(c => c.EggProducerCodeRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>(PropertyRequirement.Optional))
            .IsRequired();
        builder.Property(c => c.EggProductionSystemRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>(PropertyRequirement.Optional))
            .IsRequired();
        builder.Property(c => c.LayDateRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>(PropertyRequirement.Optional))
            .IsRequired();
        builder.Property(c => c.ProductionDateRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>(PropertyRequirement.Optional))
            .IsRequired();
    }
}
