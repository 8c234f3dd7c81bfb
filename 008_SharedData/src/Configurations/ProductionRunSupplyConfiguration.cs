/*
 * Maps ProductionRunSupply, an input to a production run. It converts the infeed type code,
 * requires the run and supply status ids, and stores Quantity as a six-decimal NUMERIC. It links
 * the row to an egg production system, pavillion, supplier, lot and producer site, none of which
 * cascade, while the supply's own batches are deleted with it.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Data.ValueConverters;

namespace Shared.Data.Configurations;

internal class ProductionRunSupplyConfiguration : BaseEntityConfiguration<ProductionRunSupply>
{
    public override void Configure(EntityTypeBuilder<ProductionRunSupply> builder)
    {
        base.Configure(builder);

        // The enum goes through EnumStringConverter instead of EF Core's default enum mapping, so
        // the column holds whatever that converter produces.
        builder
            .Property(e => e.InfeedTypeCode)
            .HasConversion(new EnumStringConverter<InfeedTypeCode>());

        builder
            .Property(e => e.ProductionRunId)
            .IsRequired(true);

        builder.Property(d => d.Quantity).HasPrecision(18, 6).HasColumnType("NUMERIC");

        builder
            .Property(e => e.ProductionRunSupplyStatusId)
            .IsRequired(true);

        // These five references use NoAction, so none of the referenced rows can be deleted at the
        // database while a supply row still points to it.
        builder
            .HasOne(e => e.EggProductionSystem)
            .WithMany()
            .HasForeignKey(e => e.EggProductionSystemId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasOne(e => e.Pavillion)
            .WithMany()
            .HasForeignKey(e => e.PavillionId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasOne(e => e.Supplier)
            .WithMany()
            .HasForeignKey(e => e.SupplierId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasOne(e => e.Lot)
            .WithMany()
            .HasForeignKey(e => e.LotId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasOne(e => e.EggProducerSite)
            .WithMany()
            .HasForeignKey(e => e.EggProducerSiteId)
            .OnDelete(DeleteBehavior.NoAction);

        // Batches key on ProductionRunSupplyId, the column made required in their own
        // configuration. Cascade removes them when the supply row is deleted.
        builder.HasMany(c => c.ProductionRunSupplyBatches)
            .WithOne()
            .HasForeignKey(c => c.ProductionRunSupplyId)
            .OnDelete(DeleteBehavior.Cascade);
    }
}
