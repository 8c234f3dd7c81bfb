/*
 * Configures units of measure: the required unit type is stored as its enum name, and the
 * conversion factor gets a fixed numeric column. Each unit belongs to a category whose UOMs
 * collection lists it.
 */
using Data.Entities.Enums;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Data.ValueConverters;

namespace Shared.Data.Configurations
{
    internal class UOMConfiguration : BaseEntityConfiguration<UOM>
    {
        public override void Configure(EntityTypeBuilder<UOM> builder)
        {
            base.Configure(builder);

            builder.Property(c => c.UomType)
                .HasConversion(new EnumStringConverter<UomType>())
                .IsRequired();

            // Precision 18 with scale 6 leaves twelve digits before the decimal point and six
            // after.
            builder.Property(d => d.Factor)
                .HasPrecision(18, 6)
                .HasColumnType("NUMERIC");

            builder.HasOne(c => c.Category)
                .WithMany(c => c.UOMs)
                .HasForeignKey(c => c.CategoryId);
        }
    }
}
