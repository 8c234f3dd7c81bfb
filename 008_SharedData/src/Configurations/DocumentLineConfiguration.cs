/*
 * Maps the document line entity. It sets a required document key, three exact-decimal quantities
 * and a line type stored through a string converter. It also sets seven non-cascading references
 * to product, packaging, BOM, units of measure, and the document and line the line originated
 * from.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Data.ValueConverters;

namespace Shared.Data.Configurations;

internal class DocumentLineConfiguration : BaseEntityConfiguration<DocumentLine>
{
    public override void Configure(EntityTypeBuilder<DocumentLine> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.DocumentId).IsRequired();
        // Uses the same 18,6 numeric shape as the allocation quantities, so one decimal value fits
        // either column without rounding.
        builder.Property(d => d.OrderedQuantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.Quantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.MainUOMQuantity).HasPrecision(18, 6).HasColumnType("NUMERIC");

        // The converter is given DocumentLineType.Product as its constructor argument, and the
        // column may not be null.
        builder.Property(c => c.DocumentLineType).HasConversion(new EnumStringConverter<DocumentLineType>(DocumentLineType.Product)).IsRequired();
        
        builder.HasOne(c => c.Product).WithMany().HasForeignKey(c => c.ProductId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.ProductPackaging).WithMany().HasForeignKey(c => c.ProductPackagingId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.BOM).WithMany().HasForeignKey(c => c.BOMId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.UOM).WithMany().HasForeignKey(c => c.UOMId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.MainUOM).WithMany().HasForeignKey(c => c.MainUOMId).OnDelete(DeleteBehavior.NoAction);
        // The origin links point back at a source document and line; NoAction keeps a delete of
        // that source from reaching lines that reference it.
        builder.HasOne(c => c.OriginDocument).WithMany().HasForeignKey(c => c.OriginDocumentId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.OriginDocumentLine).WithMany().HasForeignKey(c => c.OriginDocumentLineId).OnDelete(DeleteBehavior.NoAction);
    }
}
