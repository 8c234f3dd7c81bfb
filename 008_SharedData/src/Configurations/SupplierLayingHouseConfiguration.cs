using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

/// <summary>
/// Entity type configuration for <see cref="SupplierLayingHouse"/>.
/// </summary>
/// <remarks>
/// Applies the base entity configuration, then:
/// <list type="bullet">
///   <item>SupplierId is required.</item>
///   <item>EggProducerCode is required, up to 10 characters.</item>
/// </list>
/// </remarks>
internal class SupplierLayingHouseConfiguration : BaseEntityConfiguration<SupplierLayingHouse>
{
    /// <inheritdoc />
    public override void Configure(EntityTypeBuilder<SupplierLayingHouse> builder)
    {
        // Runs first so the shared key, audit and versioning mappings exist before the
        // supplier-specific rules below are added on top of them.
        base.Configure(builder);

        builder.Property(l => l.SupplierId).IsRequired();
        // A code longer than 10 characters is rejected by the model or column limit rather than
        // stored truncated.
        builder.Property(l => l.EggProducerCode).HasMaxLength(10).IsRequired();
    }
}
