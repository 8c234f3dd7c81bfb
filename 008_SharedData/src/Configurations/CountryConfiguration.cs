using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

/// <summary>
/// Country list; the table is named here, so the table attribute on the entity does not decide the
/// name or schema.
/// </summary>
internal class CountryConfiguration : BaseEntityConfiguration<Country>
{
    public override void Configure(EntityTypeBuilder<Country> builder)
    {
        base.Configure(builder);
        builder.ToTable("Countries");
    }
}
