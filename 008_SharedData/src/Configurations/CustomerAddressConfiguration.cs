/*
 * Maps customer addresses on top of the shared base mapping: a required address type column
 * written through EnumStringConverter, and a link to Countries that gives Country no collection of
 * addresses.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Data.ValueConverters;

namespace Shared.Data.Configurations;

/// <summary>
/// Customer address; the address type is stored by name.
/// </summary>
internal class CustomerAddressConfiguration : BaseEntityConfiguration<CustomerAddress>
{
    public override void Configure(EntityTypeBuilder<CustomerAddress> builder)
    {
        base.Configure(builder);

        // IsRequired makes the column non-nullable, so every address row must carry a type.
        builder.Property(c => c.CustomerAddressTypeCode).HasConversion(new EnumStringConverter<CustomerAddressTypeCode>()).IsRequired();

        builder.HasOne(c => c.Country).WithMany().HasForeignKey(c => c.CountryId).OnDelete(DeleteBehavior.NoAction);
    }
}
