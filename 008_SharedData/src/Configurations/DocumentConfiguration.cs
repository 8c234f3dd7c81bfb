/*
 * Maps the document header on top of the shared key, index and soft-delete mapping. Three quantity
 * columns get fixed decimal precision. Each referenced master row, or other document, becomes a
 * many-to-one link with no collection on the other side. The five child collections are bound to
 * their DocumentId columns. Every relation uses NoAction, so the database refuses to delete a row
 * while anything still points at it.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

/// <summary>
/// Document header. No relation cascades: lines, allocations and status history must be removed or
/// soft-deleted before their document, and no referenced master row can be deleted under it.
/// </summary>
internal class DocumentConfiguration : BaseEntityConfiguration<Document>
{
    public override void Configure(EntityTypeBuilder<Document> builder)
    {
        // Must run first: it sets the key, the IsDeleted and UpdatedAt indexes and the soft-delete
        // filter this mapping builds on.
        base.Configure(builder);

        // Precision 18 with scale 6 leaves twelve digits before the decimal point. For example,
        // 1234.5 is stored as 1234.500000, while a value needing more than twelve integer digits
        // does not fit the column.
        builder.Property(d => d.TotalQuantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.QuantityPlanned).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.QuantityProduced).HasPrecision(18, 6).HasColumnType("NUMERIC");

        builder.HasOne(c => c.DocumentType).WithMany().HasForeignKey(c => c.DocumentTypeId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.Series).WithMany().HasForeignKey(c => c.SeriesId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.DocumentStatus).WithMany().HasForeignKey(c => c.DocumentStatusId).OnDelete(DeleteBehavior.NoAction);
        // A self-reference: a document can point at another document, and the database will not
        // delete that target while it is referenced.
        builder.HasOne(c => c.RelatedDocument).WithMany().HasForeignKey(c => c.RelatedDocumentId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.Supplier).WithMany().HasForeignKey(c => c.SupplierId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.Customer).WithMany().HasForeignKey(c => c.CustomerId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.DeliveryCustomerAddress).WithMany().HasForeignKey(c => c.DeliveryCustomerAddressId).OnDelete(DeleteBehavior.NoAction);
        // Origin and destination both point at Locations through separate foreign keys, so each
        // needs its own HasOne call to keep the two links apart.
        builder.HasOne(c => c.OriginLocation).WithMany().HasForeignKey(c => c.OriginLocationId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.DestinationLocation).WithMany().HasForeignKey(c => c.DestinationLocationId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.Product).WithMany().HasForeignKey(c => c.ProductId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.BOM).WithMany().HasForeignKey(c => c.BOMId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.ProductPackaging).WithMany().HasForeignKey(c => c.ProductPackagingId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.EggGrader).WithMany().HasForeignKey(c => c.EggGraderId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.Carrier).WithMany().HasForeignKey(c => c.CarrierId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.Driver).WithMany().HasForeignKey(c => c.DriverId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.Vehicle).WithMany().HasForeignKey(c => c.VehicleId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.ProductionLot).WithMany().HasForeignKey(c => c.ProductionLotId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.ProductionBatch).WithMany().HasForeignKey(c => c.ProductionBatchId).OnDelete(DeleteBehavior.NoAction);

        builder.HasMany(c => c.DocumentLines).WithOne(c => c.Document).HasForeignKey(c => c.DocumentId).OnDelete(DeleteBehavior.NoAction);
        builder.HasMany(c => c.DocumentLineAllocations).WithOne(c => c.Document).HasForeignKey(c => c.DocumentId).OnDelete(DeleteBehavior.NoAction);
        // Status changes and packaging material allocations have no navigation back to the
        // document, so WithOne() is called empty while DocumentId still serves as their foreign
        // key.
        builder.HasMany(c => c.DocumentStatusChanges).WithOne().HasForeignKey(c => c.DocumentId).OnDelete(DeleteBehavior.NoAction);
        builder.HasMany(c => c.DocumentProductionBatches).WithOne(c => c.Document).HasForeignKey(c => c.DocumentId).OnDelete(DeleteBehavior.NoAction);
        builder.HasMany(c => c.PackagingMaterialAllocations).WithOne().HasForeignKey(c => c.DocumentId).OnDelete(DeleteBehavior.NoAction);
    }
}
