using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

/// <summary>
/// Maps offline shipment headers; relations here never cascade, so deleting a shipment leaves its
/// lines, location, customer, address, carrier and status rows in place.
/// </summary>
internal class OfflineShipmentConfiguration : BaseEntityConfiguration<OfflineShipment>
{
    public override void Configure(EntityTypeBuilder<OfflineShipment> builder)
    {
        // Runs the shared base mapping first so the settings below build on it.
        base.Configure(builder);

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

        // The stored status code points at the status row with that Code.
        builder.HasOne(c => c.OfflineShipmentStatus)
            .WithMany()
            .HasForeignKey(c => c.OfflineShipmentStatusCode)
            .HasPrincipalKey(s => s.Code)
            .OnDelete(DeleteBehavior.NoAction);

    }
}
