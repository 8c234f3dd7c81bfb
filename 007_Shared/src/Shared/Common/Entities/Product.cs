using Shared.Common.Enums;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

/// <summary>
/// This entity represents a product in the ERP system. It contains all the necessary information about a
/// product, including its name, barcode, units of measure, egg properties, packaging properties, constraints and
/// other relevant details. 
/// 
/// It's VERY IMPORTANT to understand the different types of constraints, as these can significantly impact
/// how products are handled in the system. There are several types of constraints (NoConstraints, 
/// RequireConstraints, OptionalConstraints and HiddenConstraints) that determine how strictly a property must 
/// be filled in, if at all. For example, if a property has a RequireConstraint, it must be filled in with a 
/// value, while if it has an OptionalConstraint, it can be left blank but must make sense given the context 
/// of the product. A HiddenConstraint means that the property should not be displayed or used at all for 
/// certain products and consequently should be left null. 
/// 
/// Sometime we even allow certain properties to be filled in for a HiddenConstraint, but in this case we must be sure
/// that the property is never displayed or used properly for the product. For example, 
/// If the EggProductionSystem for a product is hidden, we might still allow
/// an EggProductionSystem to be set, but we must be sure that the EggProductionSystem is never displayed or used 
/// for that product.
/// 
/// The HasXXX properties indicate whether the relied upon entity for the product is present, while the relied on entity
/// is the actual entity that is present. For example, for the EggProducerCode property, the HasEggProducerCode property 
/// indicates whether an EggProducerCode is present, while the EggProducerCode itself is the actual entity that represents 
/// the egg producer code for the product.
/// </summary>
public class Product : BaseDbEntity
{
    /// <summary>
    /// A reference to the product. This is a unique reference that can be used to identify the product in the
    /// ERP system and must be unique across all products in the system.
    /// </summary>
    [Required]
    [StringLength(32)]
    public string Reference { get; set; } = null!;

    /// <summary>
    /// The name of the product. This is a human-readable name that can be used to identify the product in the
    /// ERP system and is not required to be unique. While the Reference must be unique, the name can be shared
    /// by multiple products.
    /// </summary>
    [Required]
    [StringLength(64)]
    public string Name { get; set; } = null!;

    /// <summary>
    /// The GTIN of the product as allocated by GS1. This is a unique barcode to be used for labels and identifying
    /// the product that can be scanned by a barcode reader, and must be unique across all products in the system.
    /// This also implicitly identifies the product type, sales UOM and purchase UOM.
    /// </summary>
    [Required]
    [StringLength(48)]
    public string GTIN { get; set; } = null!;

    /// <summary>
    /// The default expiration period in days that applies to this product. This is used to determine whether a specific
    /// product lot has expired or not. If this is 0, the product does not expire. This property has a NoConstraint, so
    /// it can be left blank or filled in with a value as needed.
    /// </summary>
    public int ExpirationDays { get; set; } = 0;

    /// <summary>
    /// Id of the ProductType (Thinks of this as the Category). This specifies what category of product this is, such as
    /// Pizza, Milk, Yoghurt (these are top level product types). Each product type also has a set of
    /// parent product types, so this can be used to determine the parent product type.
    /// This property has a NoConstraint. Although it's always good to have this set to behave correctly.
    /// Generally, non grouped products have a HiddenConstraint for the product type, what in these case
    /// can be left blank or filled in with a value as needed.
    /// </summary>
    public Guid? ProductTypeId { get; set; }

    /// <summary>
    /// Id of the UOM values (Thinks of this as the F7 ID, or the ID from the UOM(s) datatable). This is
    /// the sales UOM while other UOMs may perform other specs unique to a bom or a stock item within the system.
    /// This should be filled (Have no constraint). This is often times used with the Barcode column, which would 
    /// only be of concern if the product is going to be handled by our interfaces
    /// </summary>
    public Guid? UOMId { get; set; }

    /// <summary>
    /// Id of the EggGrade for this product. This specifies the grading classification of the egg product
    /// if applicable. 
    /// This is an Optional Constraint, so it can be left blank or filled in with a value as needed.
    /// </summary>
    public Guid? EggGradeId { get; set; }

    /// <summary>
    /// ID of the egg production system of the egg product where applicable. This specifies the production
    /// system used for the egg product (e.g., organic, free-range, caged).
    /// This has a HiddenConstraint so shouldn't be used, and be left as null if this is not an egg product
    /// </summary>
    public Guid? EggProductionSystemId { get; set; }

    /// <summary>
    /// ID of the egg size where applicable. This specifies the size classification of the egg product
    /// (extra large, large, medium, small).
    /// This has a HiddenConstraint so shouldn't be used, and be left as null if this is not an egg product
    /// </summary>
    public Guid? EggSizeId { get; set; }

    /// <summary>
    /// ID of the egg defect where applicable. This specified the type of defect an egg product may have
    /// This has a HiddenConstraint so shouldn't be used, and be left as null if this is not an egg product.
    /// </summary>
    public Guid? EggDefectId { get; set; }

    /// <summary>
    /// ID of the stock tracking type, which specifies the level and type of stock tracking for this product.
    /// This has a NoConstraint, so it can be left blank or filled in with a value as needed. But generally products 
    /// are best with StockTrackingType of PackagingExpiry, which is the lot based tracking system based off indivual packSpecFinancial
    /// and an optional expiration date.
    /// </summary>
    public Guid? StockTrackingTypeId { get; set; }

    /// <summary>
    /// Indicates whether the product is active and can be used in the system.
    /// </summary>
    public bool IsActive { get; set; } = true;

    /// <summary>
    /// Indicates whether the Product has a quality control process when made in the system.
    /// </summary>
    public bool HasQualityControl { get; set; } = false;

    /// <summary>
    /// Indicates whether the product can be purchased by customers.
    /// </summary>
    public bool CanBePurchased { get; set; }

    /// <summary>
    /// Indicates whether the product can be sold by the company.
    /// </summary>
    public bool CanBeSold { get; set; }

    /// <summary>
    /// Gets or sets the unique identifier for the default purchase unit of measure associated with this entity, if
    /// specified.
    /// </summary>
    public Guid? DefaultPurchaseUOMId { get; set; }

    /// <summary>
    /// Gets or sets the unique identifier for the default sales unit of measure associated with this entity, if
    /// applicable.
    /// </summary>
    public Guid? DefaultSalesUOMId { get; set; }

    /// <summary>
    /// Gets or sets the unique identifier for the operational unit of measure associated with this entity.
    /// </summary>
    /// <remarks>
    /// Used internally by the system and shouldn't be surfaces to the user
    /// </remarks>
    public Guid? OperationalUOMId { get; set; }

    /// <summary>
    /// Packaging material type of the product if it's packaging
    /// </summary>
    public Guid? PackagingMaterialTypeId { get; set; }

    /// <summary>
    /// An alternative barcode for the product, in case the primary barcode is not applicable for
    /// eg a supplier reference
    /// </summary>
    public string Barcode { get; set; } = string.Empty;

    /// <summary>
    /// An alternative reference for the product, in case the primary reference is not applicable
    /// eg a supplier reference
    /// </summary>
    public string AltReference { get; set; }

    /// <summary>
    /// The PropertyRequirement for the eggProductionSystem property. This specifies whether the eggProductionSystem property is 
    /// required.
    /// </summary>
    [Required]
    public PropertyRequirement EggProductionSystemRequirement { get; set; }

    /// <summary>
    /// The PropertyRequirement for the EggProducerCode property. This specifies whether the EggProducerCode property is 
    /// required.
    /// </summary>
    [Required]
    public PropertyRequirement EggProducerCodeRequirement { get; set; }

    /// <summary>
    /// The PropertyRequirement for the LayDate property. This specifies whether the LayDate property is required.
    /// </summary>
    [Required]
    public PropertyRequirement LayDateRequirement { get; set; }

    /// <summary>
    /// The PropertyRequirement for the ProductionDate property. This specifies whether the ProductionDate 
    /// property is required.
    /// </summary>
    [Required]
    public PropertyRequirement ProductionDateRequirement { get; set; }

    /// <summary>
    /// The PropertyRequirement for the BestBeforeDate property. This specifies whether the BestBeforeDate property 
    /// is required.
    /// </summary>
    [Required]
    public PropertyRequirement BestBeforeDateRequirement { get; set; }

    /* Navigation Properties */

    /// <summary>
    /// Navigation property to the ProductType entity. This specifies what category of product this is, such as
    /// Pizza, Milk, Yoghurt (these are top level product types). Each product type also has a set of
    /// parent product types, so this can be used to determine the parent product type.
    /// </summary>
    public ProductType? ProductType { get; set; }

    /// <summary>
    /// Navigation property to the UOM entity. This is the UOM of the product.
    /// </summary>
    public UOM? UOM { get; set; }

    /// <summary>
    /// Navigation property to the EggGrade entity. This is the egg grade of the product.
    /// </summary>
    public EggGrade? EggGrade { get; set; }

    /// <summary>
    /// Navigation property to the EggProductionSystem entity. This is the egg production system of the product.
    /// </summary>
    public EggProductionSystem? EggProductionSystem { get; set; }

    /// <summary>
    /// Navigation property to the EggSize entity. This is the egg size of the product.
    /// </summary>
    public EggSize? EggSize { get; set; }

    /// <summary>
    /// Navigation property to the EggDefect entity. This is the egg defect of the product.
    /// </summary>
    public EggDefect? EggDefect { get; set; }

    /// <summary>
    /// Navigation property to the StockTrackingType entity. This is the stock tracking type of the product.
    /// </summary>
    public StockTrackingType? StockTrackingType { get; set; }

    /// <summary>
    /// Navigation property to the Default purchase UOM entity. This is the purchase UOM of the product.
    /// </summary>
    public UOM? DefaultPurchaseUOM { get; set; }

    /// <summary>
    /// Navigation property to the Default sales UOM entity. This is the sales UOM of the product.
    /// </summary>
    public UOM? DefaultSalesUOM { get; set; }
    
    /// <summary>
    /// Navigation property to the Operational UOM entity. This is the operational UOM of the product.
    /// </summary>
    public UOM? OperationalUOM { get; set; }

    /// <summary>
    /// Navigation property to the PackagingMaterialType entity. This is the packaging material type of the product
    /// if the product is packaging.
    /// </summary>
    public PackagingMaterialType? PackagingMaterialType { get; set; }

    /// <summary>
    /// Navigation property to the BOM (Bill of Materials) entities. The BOM is a list of raw materials,
    /// components, packaging and subassemblies used to produce a specific product. Each product can have multiple BOMs, 
    /// so this is a collection navigation property.
    /// </summary>
    public List<BOM> BOMs { get; set; } = [];

    /// <summary>
    /// Navigation property to the ProductEggSizeMapping entities. This is just an associative table that links 
    /// a product to per egg quantities and egg sizes. A product can have multiple egg sizes, so this is a 
    /// collection navigation property.
    /// </summary>
    public List<ProductEggSizeMapping> ProductEggSizeMappings { get; set; } = [];

    /// <summary>
    /// Navigation property to the ProductPackaging entities. ProductPackaging links a packaging product
    /// to a product and specifies the products per packaging quantity. A product can have multiple
    /// packaging options, so this is a collection navigation property.
    /// </summary>
    public List<ProductPackaging> ProductPackagings { get; set; } = [];

    /// <summary>
    /// Navigation property to the ProductSupplier entities. ProductSupplier links a product to a supplier
    /// and specifies supplier specific product details such as supplier product code, minimum order quantity,
    /// lead time, and pricing. A product can be supplied by multiple suppliers so this is a collection navigation 
    /// property.
    /// </summary>
    public List<ProductSupplier> ProductSuppliers { get; set; } = [];

    /// <summary>
    /// Navigation property to the ProductUom entities. ProductUom links a product to alternative units of
    /// measure and specifies the quantity of the primary unit contained in the alternative unit. A product can 
    /// have multiple alternative UOMs so this is a collection navigation property.
    /// </summary>
    public List<ProductUom> ProductUoms { get; set; } = [];

    /// <summary>
    /// Navigation property to the ProductHandlingUnitTypeMapping entities. ProductHandlingUnitTypeMapping links a product to specific handling unit 
    /// types, allow for scanning of a handling unit in the warehouse client.
    /// </summary>
    public List<ProductHandlingUnitTypeMapping> ProductHandlingUnitTypeMappings { get; set; } = [];

    /// <summary>
    /// Navigation property to the PackSpecProducts entities. PackSpecProducts links a product to pack 
    /// specifications applicable for the product.
    /// </summary>
    public List<PackSpecProduct> PackSpecProducts { get; set; } = [];

    /// <summary>
    /// Navigation property to the EggGraderProductMapping entities. EggGraderProductMapping provides mapping
    /// information in support of operational egg graders.
    /// </summary>
    public List<EggGraderProductMapping> EggGraderProductMappings { get; set; } = [];

    /* Computed Properties */

    /// <summary>
    /// Returns true if the product has an egg production system set, otherwise returns false.
    /// </summary>
    [Column(TypeName = "boolean")]
    public bool HasEggProductionSystem => EggProductionSystemId is not null;

    /// <summary>
    /// Returns true if the product has an egg producer code set, otherwise returns false. 
    /// </summary>
    [Column(TypeName = "boolean")]
    public bool HasEggProducerCode => EggProducerCodeRequirement is PropertyRequirement.Required;

    /// <summary>
    /// Returns true if the product has a lay date set, otherwise returns false.
    /// </summary>
    [Column(TypeName = "boolean")]
    public bool HasLayDate => LayDateRequirement is PropertyRequirement.Required;

    /// <summary>
    /// Returns true if the product has a production date set, otherwise returns false.
    /// </summary>
    [Column(TypeName = "boolean")]
    public bool HasProductionDate => ProductionDateRequirement is PropertyRequirement.Required;

    /// <summary>
    /// Returns true if the product has a best before date set, otherwise returns false.
    /// </summary>
    [Column(TypeName = "boolean")]
    public bool HasBestBeforeDate => BestBeforeDateRequirement is PropertyRequirement.Required;
}
