/*
 * Maps a lot. Lot type, series and product are required, and five data requirement flags are
 * stored through EnumStringConverter. Seven references point to other entities without inverse
 * collections. Codes are unique per product among undeleted rows, and every relationship uses
 * NoAction, so referenced rows cannot be deleted while lots still point at them.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Data.ValueConverters;

namespace Shared.Data.Configurations;

class LotConfiguration : BaseEntityConfiguration<Lot>
{
    public override void Configure(EntityTypeBuilder<Lot> builder)
    {
        base.Configure(builder);

        builder.Property(l => l.LotTypeId).IsRequired();
        builder.Property(l => l.SeriesId).IsRequired();
        builder.Property(l => l.ProductId).IsRequired();

        // The index is explicitly non-unique, so many lots may share a product; uniqueness comes
        // only from the ProductId and Code pair below.
        builder.HasIndex(e => e.ProductId)
           .IsUnique(false);

        // For example, product 7 may have only one live lot coded A1, another product can reuse
        // A1, and a soft-deleted lot frees its code.
        builder.HasIndex(e => new { e.ProductId, e.Code })
            .IsUnique()
            .HasFilter("IsDeleted = 0");

        // Each requirement flag gets its own converter built with PropertyRequirement.Optional,
        // which is the same setup LotTypeConfiguration uses for the properties of the same names.
        builder.Property(c => c.BestBeforeDateRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>(PropertyRequirement.Optional))
            .IsRequired();
        builder.Property(c => c.EggProducerCodeRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>(PropertyRequirement.Optional))
            .IsRequired();
        builder.Property(c => c.EggProductionSystemRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>(PropertyRequirement.Optional))
            .IsRequired();
        builder.Property(c => c.LayDateRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>(PropertyRequirement.Optional))
            .IsRequired();
        builder.Property(c => c.ProductionDateRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>(PropertyRequirement.Optional))
            .IsRequired();

        builder.HasOne(l => l.LotType).WithMany()
            .HasForeignKey(l => l.LotTypeId)
            .OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(l => l.Series).WithMany()
            .HasForeignKey(l => l.SeriesId)
            .OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(l => l.Product).WithMany()
            .HasForeignKey(l => l.ProductId)
            .OnDelete(DeleteBehavior.NoAction);
        // Unlike the three ids above, EggProductionSystemId, TradeLotId, PackingCenterLocationId
        // and ProductionBatchId are not marked required here.
        builder.HasOne(l => l.EggProductionSystem).WithMany()
            .HasForeignKey(l => l.EggProductionSystemId)
            .OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(l => l.TradeLot).WithMany()
            .HasForeignKey(l => l.TradeLotId)
            .OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(l => l.PackingCenterLocation).WithMany()
            .HasForeignKey(l => l.PackingCenterLocationId)
            .OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(l => l.ProductionBatch).WithMany()
            .HasForeignKey(l => l.ProductionBatchId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
