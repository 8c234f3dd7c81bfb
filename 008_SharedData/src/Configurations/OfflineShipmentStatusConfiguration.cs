using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

/// <summary>
/// Lookup of offline shipment statuses, one seeded row per OfflineShipmentStatusCode; shipments
/// point at a row by its Code.
/// </summary>
internal class OfflineShipmentStatusConfiguration : BaseEntityConfiguration<OfflineShipmentStatus>
{
    public override void Configure(EntityTypeBuilder<OfflineShipmentStatus> builder)
    {
        base.Configure(builder);

        builder.ToTable("OfflineShipmentStatuses");

        builder.Property(s => s.Description).IsRequired(true);

        builder.Property(s => s.Color).IsRequired(true);
    }
}
