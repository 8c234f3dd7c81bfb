/*
 * Maps the Product entity onto the Products table with the EF Core fluent API, after the shared
 * setup from BaseEntityConfiguration has run. It requires a product type, a unit of measure and a
 * stock tracking type, gives the purchase and sale flags a database default of true, and stores
 * the five requirement settings through EnumStringConverter. It then links Product to its lookup
 * rows and child collections, each with DeleteBehavior.NoAction, so the database cascades no
 * deletes in either direction.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Data.ValueConverters;


namespace Shared.Data.Configurations;

internal class ProductConfiguration : BaseEntityConfiguration<Product>
{
    public override void Configure(EntityTypeBuilder<Product> builder)
    {
        // Runs first so that any setting made below for the same property or relationship replaces
        // the base one, since a later fluent call wins.
        base.Configure(builder);

        builder.ToTable("Products");

        // Product Type is required
        builder.Property(p => p.ProductTypeId)
            .IsRequired();

        // Mandatory units of measure
        builder.Property(p => p.UOMId)
            .IsRequired();

        // Also the key of the StockTrackingType relationship further down, so every product row
        // must point at an existing stock tracking type.
        builder.Property(p => p.StockTrackingTypeId)
            .IsRequired();

        // A database default: it fills the column only when an insert leaves the column out, not
        // when a value is sent.
        builder.Property(p => p.CanBePurchased)
            .HasDefaultValue(true);

        builder.Property(p => p.CanBeSold)
            .HasDefaultValue(true);

        // Each requirement column is required and is converted with a new EnumStringConverter of
        // PropertyRequirement, so the column holds the converter's form of the enum.
        builder.Property(c => c.BestBeforeDateRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>())
            .IsRequired();

        builder.Property(c => c.EggProducerCodeRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>())
            .IsRequired();

        builder.Property(c => c.EggProductionSystemRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>())
            .IsRequired();

        builder.Property(c => c.LayDateRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>())
            .IsRequired();

        builder.Property(c => c.ProductionDateRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>())
            .IsRequired();

        // BOMs relationship
        builder.HasMany(p => p.BOMs)
            .WithOne()
            .HasForeignKey(p => p.ProductId)
            .OnDelete(DeleteBehavior.NoAction);

        // Single ProductType relationship
        builder.HasOne(p => p.ProductType)
            .WithMany()
            .HasForeignKey(p => p.ProductTypeId)
            .OnDelete(DeleteBehavior.NoAction);

        // EggGrade, EggProductionSystem and EggSize each have a Products collection, so these
        // relationships can be navigated from both ends; EggDefect below has no inverse.
        builder.HasOne(p => p.EggGrade)
            .WithMany(eg => eg.Products)
            .HasForeignKey(p => p.EggGradeId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(p => p.EggProductionSystem)
            .WithMany(eg => eg.Products)
            .HasForeignKey(p => p.EggProductionSystemId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(p => p.EggSize)
            .WithMany(eg => eg.Products)
            .HasForeignKey(p => p.EggSizeId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(p => p.EggDefect)
            .WithMany()
            .HasForeignKey(p => p.EggDefectId)
            .OnDelete(DeleteBehavior.NoAction);

        // Product-specific relationships
        builder.HasMany(p => p.ProductSuppliers)
            .WithOne(ps => ps.Product)
            .HasForeignKey(p => p.ProductId)
            .OnDelete(DeleteBehavior.NoAction);

        // Product UOMs relationship
        builder.HasMany(p => p.ProductUoms)
            .WithOne(ps => ps.Product)
            .HasForeignKey(p => p.ProductId)
            .OnDelete(DeleteBehavior.NoAction);

        // Product-EggSize relationships
        builder.HasMany(p => p.ProductEggSizeMappings)
            .WithOne()
            .HasForeignKey(p => p.ProductId)
            .OnDelete(DeleteBehavior.NoAction);

        // Product-HandlingUnit relationships
        builder.HasMany(p => p.ProductHandlingUnitTypeMappings)
            .WithOne(phutm => phutm.Product)
            .HasForeignKey(p => p.ProductId)
            .OnDelete(DeleteBehavior.NoAction);

        // Stock tracking relationship
        builder.HasOne(p => p.StockTrackingType)
            .WithMany()
            .HasForeignKey(p => p.StockTrackingTypeId)
            .OnDelete(DeleteBehavior.NoAction);

        // Default purchase and sales UOM relationships
        builder.HasOne(p => p.DefaultPurchaseUOM)
            .WithMany()
            .HasForeignKey(p => p.DefaultPurchaseUOMId)
            .OnDelete(DeleteBehavior.NoAction);

        // Both default UOM keys use WithMany() with no inverse collection, which lets EF Core
        // treat them as two separate relationships.
        builder.HasOne(p => p.DefaultSalesUOM)
            .WithMany()
            .HasForeignKey(p => p.DefaultSalesUOMId)
            .OnDelete(DeleteBehavior.NoAction);

        // Packaging relationships
        builder.HasOne(p => p.PackagingMaterialType)
            .WithMany()
            .HasForeignKey(p => p.PackagingMaterialTypeId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasMany(p => p.PackSpecProducts)
            .WithOne(psp => psp.Product)
            .HasForeignKey(psp => psp.ProductId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasMany(p => p.ProductPackagings)
            .WithOne(psp => psp.Product)
            .HasForeignKey(psp => psp.ProductId)
            .OnDelete(DeleteBehavior.NoAction);

        // A product with grader mappings, or with any other child rows, cannot be deleted until
        // those rows are removed, because the database does not cascade the delete.
        builder.HasMany(p => p.EggGraderProductMappings)
            .WithOne(egpm => egpm.Product)
            .HasForeignKey(egpm => egpm.ProductId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
