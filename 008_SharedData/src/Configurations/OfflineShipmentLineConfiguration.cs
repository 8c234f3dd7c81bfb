/*
 * Maps offline shipment lines. The shipment key is required, completing the header-to-lines
 * relation declared on the shipment side, and quantities share one decimal mapping. References to
 * the origin document and line, product and units all use NoAction, so none of those rows can be
 * removed while a line refers to them.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class OfflineShipmentLineConfiguration : BaseEntityConfiguration<OfflineShipmentLine>
{
    public override void Configure(EntityTypeBuilder<OfflineShipmentLine> builder)
    {
        base.Configure(builder);

        // This is required here, so a line can't be saved without its shipment, even though the
        // header side declares no cascade.
        builder.Property(e => e.OfflineShipmentId).IsRequired();

        builder.Property(d => d.OrderedQuantity)
          .HasPrecision(18, 6)
          .HasColumnType("NUMERIC");

        builder.Property(d => d.Quantity)
           .HasPrecision(18, 6)
           .HasColumnType("NUMERIC");

        builder.Property(d => d.MainUOMQuantity)
          .HasPrecision(18, 6)
          .HasColumnType("NUMERIC");

        builder.HasOne<Document>(c => c.OriginDocument)
            .WithMany()
            .HasForeignKey(c => c.OriginDocumentId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne<DocumentLine>(c => c.OriginDocumentLine)
            .WithMany()
            .HasForeignKey(c => c.OriginDocumentLineId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne<Product>(c => c.Product)
           .WithMany()
           .HasForeignKey(c => c.ProductId)
           .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne<UOM>(c => c.UOM)
           .WithMany()
           .HasForeignKey(c => c.UOMId)
           .OnDelete(DeleteBehavior.NoAction);

        // MainUOM is a separate relationship to the UOM table; each navigation keeps its own key
        // column, so EF Core does not merge them into one.
        builder.HasOne<UOM>(c => c.MainUOM)
           .WithMany()
           .HasForeignKey(c => c.MainUOMId)
           .OnDelete(DeleteBehavior.NoAction);

    }
}
