using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Data.ValueConverters;

namespace Shared.Data.Configurations;

/// <summary>
/// Carrier master data. Only the type code is stored, by name; CarrierType is rebuilt from it and
/// has no table.
/// </summary>
internal class CarrierConfiguration : BaseEntityConfiguration<Carrier>
{
    public override void Configure(EntityTypeBuilder<Carrier> builder)
    {
        base.Configure(builder);
        builder.ToTable("Carriers");

        builder.Property(c => c.CarrierTypeCode).HasConversion(new EnumStringConverter<CarrierTypeCode>()).IsRequired();
        builder.Ignore(c => c.CarrierType);

        // Two separate links to Countries: the carrier's tax country and the country of its address.
        builder.HasOne(c => c.Country).WithMany().HasForeignKey(c => c.CountryId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.AddressCountry).WithMany().HasForeignKey(c => c.AddressCountryId).OnDelete(DeleteBehavior.NoAction);
    }
}
