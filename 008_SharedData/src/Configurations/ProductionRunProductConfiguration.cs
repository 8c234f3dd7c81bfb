/*
 * Maps ProductionRunProduct, a product row within a production run. It marks its key ids as
 * required and stores three quantities as six-decimal NUMERIC values. It ties the row to an order
 * document, product, BOM, current and next packaging, and production state, all with NoAction. A
 * referenced row therefore cannot be deleted while this row points to it, whereas the row's own
 * batches are removed along with it.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class ProductionRunProductConfiguration : BaseEntityConfiguration<ProductionRunProduct>
{
    public override void Configure(EntityTypeBuilder<ProductionRunProduct> builder)
    {
        base.Configure(builder);

        // Run, product, BOM and production state ids become NOT NULL columns. The document and
        // packaging keys are not forced here, so their nullability follows the entity properties.
        builder
            .Property(e => e.ProductionRunId)
            .IsRequired(true);

        builder
            .Property(e => e.ProductId)
            .IsRequired(true);

        builder
            .Property(e => e.ProductionStateId)
            .IsRequired(true);

        builder
            .Property(e => e.ProductId)
            .IsRequired(true);

        builder
            .Property(e => e.BOMId)
            .IsRequired(true);

        builder
            .Property(e => e.ProductionStateId)
            .IsRequired(true);

        // All three quantities share the same 18,6 shape, so a planned 100.000000 and a reported
        // 98.500000 compare at the same scale.
        builder.Property(d => d.PlannedQuantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        builder.Property(d => d.ReportedQuantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        builder.Property(d => d.Quantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        builder
            .HasOne(e => e.ProductionOrderDocument)
            .WithMany()
            .HasForeignKey(e => e.ProductionOrderDocumentId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasOne(e => e.Product)
            .WithMany()
            .HasForeignKey(e => e.ProductId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasOne(e => e.BOM)
            .WithMany()
            .HasForeignKey(e => e.BOMId)
            .OnDelete(DeleteBehavior.NoAction);

        // Two separate relationships to ProductPackaging, each with its own key, let the current
        // and next packaging differ. WithMany() without a navigation adds no inverse collection
        // for either.
        builder
            .HasOne(e => e.ProductPackaging)
            .WithMany()
            .HasForeignKey(e => e.ProductPackagingId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasOne(e => e.NextProductPackaging)
            .WithMany()
            .HasForeignKey(e => e.NextProductPackagingId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasOne(e => e.ProductionState)
            .WithMany()
            .HasForeignKey(e => e.ProductionStateId)
            .OnDelete(DeleteBehavior.NoAction);

        // Unlike the NoAction references above, Cascade means deleting a run product also deletes
        // its batch rows. WithOne() maps no navigation from a batch back to its product.
        builder.HasMany(c => c.ProductionRunProductBatches)
            .WithOne()
            .HasForeignKey(c => c.ProductionRunProductId)
            .OnDelete(DeleteBehavior.Cascade);
    }
}
