using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

/// <summary>
/// Maps offline shipment headers; relations here never cascade, so deleting a shipment leaves its
/// lines, location, customer, address and carrier rows in place.
/// </summary>
internal class OfflineShipmentConfiguration : BaseEntityConfiguration<OfflineShipment>
{
    public override void Configure(EntityTypeBuilder<OfflineShipment> builder)
    {
        // Runs the shared base mapping first so the settings below build on it.
        base.Configure(builder);

        // The status row is not a table of its own: only OfflineShipmentStatusCode is stored, and
        // the offline shipment tables created by CreateOfflineShipments have no status table.
        builder.Ignore(c => c.OfflineShipmentStatus);

        builder.HasIndex(e => e.Date);
        builder.HasIndex(e => e.Number);

        // NoAction means the database refuses or ignores cascades; lines must be removed or
        // reassigned before their shipment row is deleted.
        builder.HasMany(c => c.OfflineShipmentLines)
           .WithOne(c => c.OfflineShipment)
           .OnDelete(DeleteBehavior.NoAction)
           .HasForeignKey(c => c.OfflineShipmentId);

        builder.HasOne<Location>(c => c.OriginLocation)
            .WithMany()
            .HasForeignKey(c => c.OriginLocationId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne<Customer>(c => c.Customer)
            .WithMany()
            .HasForeignKey(c => c.CustomerId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne<CustomerAddress>(c => c.DeliveryCustomerAddress)
            .WithMany()
            .HasForeignKey(c => c.DeliveryCustomerAddressId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne<Carrier>(c => c.Carrier)
            .WithMany()
            .HasForeignKey(c => c.CarrierId)
            .OnDelete(DeleteBehavior.NoAction);

    }
}
