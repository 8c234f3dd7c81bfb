/*
 * Maps System.Type objects to PolyType ITypeShape instances for a fixed set of domain entities,
 * enums, value objects, List<T> and Nullable<T> instantiations and primitives, building each shape
 * lazily and caching it for the life of the provider. GetTypeShape turns the requested type into
 * its ToString text and switches to the matching public property. Each property returns its
 * backing field or calls a private __Create_ method and stores the result through
 * __Init_Singleton, which never overwrites a field once it is filled. Shapes point back to this
 * provider and reach related shapes through factory lambdas, so nested shapes are built only when
 * first asked for.
 */
#nullable enable annotations

namespace PolyType.SourceGenerator
{
    using global::PolyType.SourceGenModel;

    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_QR : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Reflection filter covering instance members of every accessibility, public and
        /// non-public alike, with static members excluded; it lets a member lookup find private and
        /// internal instance fields, properties or constructors as well as public ones.
        /// </summary>
        private const global::System.Reflection.BindingFlags __BindingFlags_Instance_All = global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic;
        /// <summary>
        /// Same as the instance-only filter above with Static added, so a lookup with these flags
        /// matches instance and static members of any accessibility in a single call.
        /// </summary>
        private const global::System.Reflection.BindingFlags __BindingFlags_All = global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic;
        /// <summary>
        /// Cache for the enum shape; it stays null until the BatchConfirmationPolicy property is
        /// first read, and after __Init_Singleton fills it the field is never replaced, so every
        /// later read returns the same shape object.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Enums.BatchConfirmationPolicy>? __BatchConfirmationPolicy;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.BOM>? __BOM;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.BOMLine>? __BOMLine;
        /// <summary>
        /// Primitive shapes get their own cache fields like the domain types; they are looked up
        /// under their CLR names, so this one answers to "System.Boolean" in GetTypeShape, not
        /// "bool".
        /// </summary>
        private global::PolyType.ITypeShape<bool>? __Boolean;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Carrier>? __Carrier;
        private global::PolyType.ITypeShape<global::Shared.Common.ValueObjects.CarrierType>? __CarrierType;
        private global::PolyType.ITypeShape<global::Shared.Common.Enums.CarrierTypeCode>? __CarrierTypeCode;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Country>? __Country;
        /// <summary>
        /// A ulong bit mask rather than a shape; 15 is binary 1111, so the four lowest bits are
        /// set. Being const, the value is fixed at build time and cannot change while the provider
        /// runs.
        /// </summary>
        private const ulong __RequiredMembersMask_Country = 15ul;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Customer>? __Customer;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.CustomerAddress>? __CustomerAddress;
        private global::PolyType.ITypeShape<global::Shared.Common.Enums.CustomerAddressTypeCode>? __CustomerAddressTypeCode;
        /// <summary>
        /// Framework value types such as DateTime, decimal and Guid are cached here the same way as
        /// the domain entities, each null until its matching property is read.
        /// </summary>
        private global::PolyType.ITypeShape<global::System.DateTime>? __DateTime;
        private global::PolyType.ITypeShape<decimal>? __Decimal;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Document>? __Document;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.DocumentLine>? __DocumentLine;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.DocumentLineAllocation>? __DocumentLineAllocation;
        private global::PolyType.ITypeShape<global::Shared.Common.Enums.DocumentLineType>? __DocumentLineType;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.DocumentProductionBatch>? __DocumentProductionBatch;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.DocumentStatus>? __DocumentStatus;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.DocumentStatusChange>? __DocumentStatusChange;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.DocumentType>? __DocumentType;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>? __DocumentTypeDocumentStatusMapping;
        /// <summary>
        /// Shape cache for double, looked up under the CLR name "System.Double"; like every other
        /// field it begins null and is filled once on first use.
        /// </summary>
        private global::PolyType.ITypeShape<double>? __Double;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Driver>? __Driver;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggDefect>? __EggDefect;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGrade>? __EggGrade;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGrader>? __EggGrader;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGraderEquipment>? __EggGraderEquipment;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable>? __EggGraderEquipmentConsumable;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGraderLayingHouse>? __EggGraderLayingHouse;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGraderProduct>? __EggGraderProduct;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGraderProductMapping>? __EggGraderProductMapping;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGraderType>? __EggGraderType;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggProducerSite>? __EggProducerSite;
        private global::PolyType.ITypeShape<global::Shared.Common.ValueObjects.EggProducerType>? __EggProducerType;
        private global::PolyType.ITypeShape<global::Shared.Common.Enums.EggProducerTypeCode>? __EggProducerTypeCode;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggProductionSystem>? __EggProductionSystem;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggSize>? __EggSize;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Employee>? __Employee;
        /// <summary>
        /// Guid shape cache; the nullable form Nullable&lt;Guid&gt; has a separate field further
        /// down, because a Nullable&lt;T&gt; and its T are distinct types with distinct shapes.
        /// </summary>
        private global::PolyType.ITypeShape<global::System.Guid>? __Guid;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.HandlingUnit>? __HandlingUnit;
        private global::PolyType.ITypeShape<global::Shared.Common.Enums.HandlingUnitIdentifierScheme>? __HandlingUnitIdentifierScheme;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.HandlingUnitProduct>? __HandlingUnitProduct;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.HandlingUnitType>? __HandlingUnitType;
        private global::PolyType.ITypeShape<global::Shared.Common.Enums.InfeedTypeCode>? __InfeedTypeCode;
        /// <summary>
        /// Cache for the int shape; the BatchConfirmationPolicy enum shape reaches it through its
        /// UnderlyingTypeFactory lambda, so reading that enum's underlying type fills this field if
        /// it is still empty.
        /// </summary>
        private global::PolyType.ITypeShape<int>? __Int32;
        private global::PolyType.ITypeShape<long>? __Int64;
        /// <summary>
        /// Each closed List&lt;T&gt; gets its own cache, separate from the cache for T itself; for
        /// example List&lt;BOM&gt; and BOM are two distinct entries, and filling one does not fill
        /// the other.
        /// </summary>
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM>>? __List_BOM;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.BOMLine>>? __List_BOMLine;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.CustomerAddress>>? __List_CustomerAddress;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>>? __List_Document;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLine>>? __List_DocumentLine;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLineAllocation>>? __List_DocumentLineAllocation;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentProductionBatch>>? __List_DocumentProductionBatch;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentStatusChange>>? __List_DocumentStatusChange;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>>? __List_DocumentTypeDocumentStatusMapping;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipment>>? __List_EggGraderEquipment;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable>>? __List_EggGraderEquipmentConsumable;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderLayingHouse>>? __List_EggGraderLayingHouse;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProduct>>? __List_EggGraderProduct;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>>? __List_EggGraderProductMapping;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProducerSite>>? __List_EggProducerSite;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitProduct>>? __List_HandlingUnitProduct;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>>? __List_Location;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.PackagingMaterialAllocation>>? __List_PackagingMaterialAllocation;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecLevel>>? __List_PackSpecLevel;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecMaterial>>? __List_PackSpecMaterial;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecOperationType>>? __List_PackSpecOperationType;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct>>? __List_PackSpecProduct;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecWarehouse>>? __List_PackSpecWarehouse;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Product>>? __List_Product;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductEggSizeMapping>>? __List_ProductEggSizeMapping;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>>? __List_ProductHandlingUnitTypeMapping;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionBatch>>? __List_ProductionBatch;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunBox>>? __List_ProductionRunBox;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunProduct>>? __List_ProductionRunProduct;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunProductBatch>>? __List_ProductionRunProductBatch;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunSupply>>? __List_ProductionRunSupply;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunSupplyBatch>>? __List_ProductionRunSupplyBatch;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackaging>>? __List_ProductPackaging;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackagingLine>>? __List_ProductPackagingLine;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductSupplier>>? __List_ProductSupplier;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductUom>>? __List_ProductUom;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.SupplierProductType>>? __List_SupplierProductType;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>>? __List_Terminal;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalDocumentTemplateRule>>? __List_TerminalDocumentTemplateRule;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>>? __List_TerminalPrinter;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen>>? __List_TerminalTemplateScreen;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>>? __List_UOM;
        /// <summary>
        /// Entity shape cache for Location; the list form List&lt;Location&gt; is cached separately
        /// in __List_Location above, and each is filled only when its own property is read.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Location>? __Location;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.LocationType>? __LocationType;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Lot>? __Lot;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.LotType>? __LotType;
        /// <summary>
        /// Nullable&lt;T&gt; shapes are cached apart from their underlying T; GetTypeShape finds
        /// them under keys of the form "System.Nullable`1[...]" with the full name of T inside the
        /// brackets.
        /// </summary>
        private global::PolyType.ITypeShape<global::System.Nullable<global::Shared.Common.Enums.BatchConfirmationPolicy>>? __Nullable_BatchConfirmationPolicy;
        private global::PolyType.ITypeShape<global::System.Nullable<global::System.DateTime>>? __Nullable_DateTime;
        private global::PolyType.ITypeShape<global::System.Nullable<decimal>>? __Nullable_Decimal;
        private global::PolyType.ITypeShape<global::System.Nullable<global::System.Guid>>? __Nullable_Guid;
        private global::PolyType.ITypeShape<global::System.Nullable<global::Shared.Common.Enums.InfeedTypeCode>>? __Nullable_InfeedTypeCode;
        private global::PolyType.ITypeShape<global::System.Nullable<int>>? __Nullable_Int32;
        private global::PolyType.ITypeShape<global::System.Nullable<long>>? __Nullable_Int64;
        /// <summary>
        /// This enum sits in the Data.Entities.Enums namespace rather than Shared.Common, and its
        /// GetTypeShape keys use that namespace, both for the plain enum and for its Nullable form.
        /// </summary>
        private global::PolyType.ITypeShape<global::System.Nullable<global::Data.Entities.Enums.StockMovementType>>? __Nullable_StockMovementType;
        private global::PolyType.ITypeShape<global::Shared.Common.ValueObjects.OperationType>? __OperationType;
        private global::PolyType.ITypeShape<global::Shared.Common.Enums.OperationTypeCode>? __OperationTypeCode;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>? __PackagingMaterialAllocation;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.PackagingMaterialType>? __PackagingMaterialType;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpec>? __PackSpec;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpecLevel>? __PackSpecLevel;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpecMaterial>? __PackSpecMaterial;
        private global::PolyType.ITypeShape<global::Shared.Common.Enums.PackSpecMaterialType>? __PackSpecMaterialType;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpecOperationType>? __PackSpecOperationType;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpecProduct>? __PackSpecProduct;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpecWarehouse>? __PackSpecWarehouse;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Product>? __Product;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductEggSizeMapping>? __ProductEggSizeMapping;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>? __ProductHandlingUnitTypeMapping;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductionBatch>? __ProductionBatch;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductionRun>? __ProductionRun;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductionRunBox>? __ProductionRunBox;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductionRunProduct>? __ProductionRunProduct;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>? __ProductionRunProductBatch;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductionRunStatus>? __ProductionRunStatus;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductionRunSupply>? __ProductionRunSupply;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>? __ProductionRunSupplyBatch;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductionRunSupplyStatus>? __ProductionRunSupplyStatus;
        /// <summary>
        /// Another const ulong mask; 7 is binary 111, so the three lowest bits are set.
        /// </summary>
        private const ulong __RequiredMembersMask_ProductionRunSupplyStatus = 7ul;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductionState>? __ProductionState;
        /// <summary>
        /// Same value as the mask just above, 7 or binary 111, kept as its own constant with a
        /// separate name.
        /// </summary>
        private const ulong __RequiredMembersMask_ProductionState = 7ul;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductPackaging>? __ProductPackaging;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductPackagingLine>? __ProductPackagingLine;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductSupplier>? __ProductSupplier;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductType>? __ProductType;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductUom>? __ProductUom;
        private global::PolyType.ITypeShape<global::Shared.Common.Enums.PropertyRequirement>? __PropertyRequirement;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Series>? __Series;
        private global::PolyType.ITypeShape<global::Data.Entities.Enums.StockMovementType>? __StockMovementType;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.StockTrackingType>? __StockTrackingType;
        /// <summary>
        /// String shape cache; string is a reference type but is cached the same way as every other
        /// entry and is looked up under "System.String".
        /// </summary>
        private global::PolyType.ITypeShape<string>? __String;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Supplier>? __Supplier;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.SupplierProductType>? __SupplierProductType;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Terminal>? __Terminal;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule>? __TerminalDocumentTemplateRule;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.TerminalPrinter>? __TerminalPrinter;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.TerminalScreen>? __TerminalScreen;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.TerminalTemplate>? __TerminalTemplate;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>? __TerminalTemplateScreen;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.TerminalType>? __TerminalType;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.TradeLot>? __TradeLot;
        /// <summary>
        /// Cache for the ulong shape, looked up under "System.UInt64"; filled on first read like
        /// the rest.
        /// </summary>
        private global::PolyType.ITypeShape<ulong>? __UInt64;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.UOM>? __UOM;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.UOMCategory>? __UOMCategory;
        private global::PolyType.ITypeShape<global::Data.Entities.Enums.UomType>? __UomType;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.User>? __User;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Vehicle>? __Vehicle;

        /// <summary>
        /// Private, so only code inside TypeShapeProvider_QR can create an instance; every cache
        /// field belongs to that instance, so shapes are shared only among callers holding the same
        /// provider object.
        /// </summary>
        private TypeShapeProvider_QR()
        {
        }

        /// <summary>
        /// Publishes a freshly built value into a cache field without a lock. The class constraint
        /// is required because Interlocked.CompareExchange&lt;T&gt; only accepts reference types.
        /// The value is created before this call, so two threads racing on an empty field may both
        /// build one; only the first to arrive is kept.
        /// </summary>
        private T __Init_Singleton<T>(ref T? field, T value) where T : class
        {
            // CompareExchange stores value only if field is still null and returns what the field
            // held before. Trace: threads A and B both see null and build shapes a and b; A's
            // exchange stores a and returns null, so A gets value, which is a; B's exchange finds
            // a, returns it, and B also gets a, while b is dropped.
            return global::System.Threading.Interlocked.CompareExchange(ref field, value, null) ?? value;
        }

        /// <summary>
        /// Resolves a runtime Type to its cached shape, returning it as the non-generic ITypeShape.
        /// Matching is on the text of the type's name, not on Type identity, so assembly identity
        /// plays no part. Any type without a case, such as an array, an unlisted generic
        /// instantiation or a List of an unlisted element type, falls through to null.
        /// </summary>
        public override global::PolyType.ITypeShape? GetTypeShape(global::System.Type type)
        {
            // type?.ToString() gives null for a null argument, which matches no case and lands on
            // default, so a null type yields a null shape instead of an exception. For closed
            // generics ToString gives forms like
            // "System.Collections.Generic.List`1[Shared.Common.Entities.BOM]", the arity after the
            // backtick and the argument's full name in brackets, which is the form the list and
            // nullable cases use.
            switch (type?.ToString())
            {
                // Reading the property here, not the field, is what triggers lazy creation; a
                // first request for this enum builds and caches its shape before returning it.
                case "Shared.Common.Enums.BatchConfirmationPolicy": return BatchConfirmationPolicy;
                case "Shared.Common.Entities.BOM": return this.BOM;
                case "Shared.Common.Entities.BOMLine": return this.BOMLine;
                // C# keyword types arrive under their CLR names, so a typeof(bool) request matches
                // "System.Boolean", and int, long, decimal, double, string and ulong match their
                // System names below in the same way.
                case "System.Boolean": return this.Boolean;
                case "Shared.Common.Entities.Carrier": return this.Carrier;
                case "Shared.Common.ValueObjects.CarrierType": return this.CarrierType;
                case "Shared.Common.Enums.CarrierTypeCode": return this.CarrierTypeCode;
                case "Shared.Common.Entities.Country": return this.Country;
                case "Shared.Common.Entities.Customer": return this.Customer;
                case "Shared.Common.Entities.CustomerAddress": return this.CustomerAddress;
                case "Shared.Common.Enums.CustomerAddressTypeCode": return this.CustomerAddressTypeCode;
                case "System.DateTime": return this.DateTime;
                case "System.Decimal": return this.Decimal;
                case "Shared.Common.Entities.Document": return this.Document;
                case "Shared.Common.Entities.DocumentLine": return this.DocumentLine;
                case "Shared.Common.Entities.DocumentLineAllocation": return this.DocumentLineAllocation;
                case "Shared.Common.Enums.DocumentLineType": return this.DocumentLineType;
                case "Shared.Common.Entities.DocumentProductionBatch": return this.DocumentProductionBatch;
                case "Shared.Common.Entities.DocumentStatus": return this.DocumentStatus;
                case "Shared.Common.Entities.DocumentStatusChange": return this.DocumentStatusChange;
                case "Shared.Common.Entities.DocumentType": return this.DocumentType;
                case "Shared.Common.Entities.DocumentTypeDocumentStatusMapping": return this.DocumentTypeDocumentStatusMapping;
                case "System.Double": return this.Double;
                case "Shared.Common.Entities.Driver": return this.Driver;
                case "Shared.Common.Entities.EggDefect": return this.EggDefect;
                case "Shared.Common.Entities.EggGrade": return this.EggGrade;
                case "Shared.Common.Entities.EggGrader": return this.EggGrader;
                case "Shared.Common.Entities.EggGraderEquipment": return this.EggGraderEquipment;
                case "Shared.Common.Entities.EggGraderEquipmentConsumable": return this.EggGraderEquipmentConsumable;
                case "Shared.Common.Entities.EggGraderLayingHouse": return this.EggGraderLayingHouse;
                case "Shared.Common.Entities.EggGraderProduct": return this.EggGraderProduct;
                case "Shared.Common.Entities.EggGraderProductMapping": return this.EggGraderProductMapping;
                case "Shared.Common.Entities.EggGraderType": return this.EggGraderType;
                case "Shared.Common.Entities.EggProducerSite": return this.EggProducerSite;
                case "Shared.Common.ValueObjects.EggProducerType": return this.EggProducerType;
                case "Shared.Common.Enums.EggProducerTypeCode": return this.EggProducerTypeCode;
                case "Shared.Common.Entities.EggProductionSystem": return this.EggProductionSystem;
                case "Shared.Common.Entities.EggSize": return this.EggSize;
                case "Shared.Common.Entities.Employee": return this.Employee;
                // Guid requests land here; a Nullable<Guid> request has its own ToString text,
                // "System.Nullable`1[System.Guid]", and is served by a separate case further down.
                case "System.Guid": return this.Guid;
                case "Shared.Common.Entities.HandlingUnit": return this.HandlingUnit;
                case "Shared.Common.Enums.HandlingUnitIdentifierScheme": return this.HandlingUnitIdentifierScheme;
                case "Shared.Common.Entities.HandlingUnitProduct": return this.HandlingUnitProduct;
                case "Shared.Common.Entities.HandlingUnitType": return this.HandlingUnitType;
                case "Shared.Common.Enums.InfeedTypeCode": return this.InfeedTypeCode;
                case "System.Int32": return this.Int32;
                case "System.Int64": return this.Int64;
                // List keys need the exact ToString spelling: backtick, the arity 1, then the
                // element type's full name in square brackets with no assembly name. A List whose
                // element type is not among these cases gets null.
                case "System.Collections.Generic.List`1[Shared.Common.Entities.BOM]": return this.List_BOM;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.BOMLine]": return this.List_BOMLine;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.CustomerAddress]": return this.List_CustomerAddress;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.Document]": return this.List_Document;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.DocumentLine]": return this.List_DocumentLine;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.DocumentLineAllocation]": return this.List_DocumentLineAllocation;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.DocumentProductionBatch]": return this.List_DocumentProductionBatch;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.DocumentStatusChange]": return this.List_DocumentStatusChange;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.DocumentTypeDocumentStatusMapping]": return this.List_DocumentTypeDocumentStatusMapping;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderEquipment]": return this.List_EggGraderEquipment;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderEquipmentConsumable]": return this.List_EggGraderEquipmentConsumable;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderLayingHouse]": return this.List_EggGraderLayingHouse;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderProduct]": return this.List_EggGraderProduct;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderProductMapping]": return this.List_EggGraderProductMapping;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.EggProducerSite]": return this.List_EggProducerSite;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.HandlingUnitProduct]": return this.List_HandlingUnitProduct;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.Location]": return this.List_Location;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.PackagingMaterialAllocation]": return this.List_PackagingMaterialAllocation;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecLevel]": return this.List_PackSpecLevel;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecMaterial]": return this.List_PackSpecMaterial;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecOperationType]": return this.List_PackSpecOperationType;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecProduct]": return this.List_PackSpecProduct;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecWarehouse]": return this.List_PackSpecWarehouse;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.Product]": return this.List_Product;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductEggSizeMapping]": return this.List_ProductEggSizeMapping;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductHandlingUnitTypeMapping]": return this.List_ProductHandlingUnitTypeMapping;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionBatch]": return this.List_ProductionBatch;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunBox]": return this.List_ProductionRunBox;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunProduct]": return this.List_ProductionRunProduct;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunProductBatch]": return this.List_ProductionRunProductBatch;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunSupply]": return this.List_ProductionRunSupply;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunSupplyBatch]": return this.List_ProductionRunSupplyBatch;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductPackaging]": return this.List_ProductPackaging;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductPackagingLine]": return this.List_ProductPackagingLine;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductSupplier]": return this.List_ProductSupplier;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductUom]": return this.List_ProductUom;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.SupplierProductType]": return this.List_SupplierProductType;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.Terminal]": return this.List_Terminal;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.TerminalDocumentTemplateRule]": return this.List_TerminalDocumentTemplateRule;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.TerminalPrinter]": return this.List_TerminalPrinter;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.TerminalTemplateScreen]": return this.List_TerminalTemplateScreen;
                case "System.Collections.Generic.List`1[Shared.Common.Entities.UOM]": return this.List_UOM;
                // Plain Location matches here, while List<Location> matched the list case above
                // because its ToString text differs; each returns its own separately cached shape.
                case "Shared.Common.Entities.Location": return this.Location;
                case "Shared.Common.Entities.LocationType": return this.LocationType;
                case "Shared.Common.Entities.Lot": return this.Lot;
                case "Shared.Common.Entities.LotType": return this.LotType;
                // Nullable keys follow the same ToString pattern as lists,
                // "System.Nullable`1[...]". For example typeof(int?).ToString() gives
                // "System.Nullable`1[System.Int32]", which selects Nullable_Int32 and not the
                // Int32 shape.
                case "System.Nullable`1[Shared.Common.Enums.BatchConfirmationPolicy]": return this.Nullable_BatchConfirmationPolicy;
                case "System.Nullable`1[System.DateTime]": return this.Nullable_DateTime;
                case "System.Nullable`1[System.Decimal]": return this.Nullable_Decimal;
                case "System.Nullable`1[System.Guid]": return this.Nullable_Guid;
                case "System.Nullable`1[Shared.Common.Enums.InfeedTypeCode]": return this.Nullable_InfeedTypeCode;
                case "System.Nullable`1[System.Int32]": return this.Nullable_Int32;
                case "System.Nullable`1[System.Int64]": return this.Nullable_Int64;
                // The StockMovementType enum is keyed under the Data.Entities.Enums namespace here
                // and in its non-nullable case below.
                case "System.Nullable`1[Data.Entities.Enums.StockMovementType]": return this.Nullable_StockMovementType;
                case "Shared.Common.ValueObjects.OperationType": return this.OperationType;
                case "Shared.Common.Enums.OperationTypeCode": return this.OperationTypeCode;
                case "Shared.Common.Entities.PackagingMaterialAllocation": return this.PackagingMaterialAllocation;
                case "Shared.Common.Entities.PackagingMaterialType": return this.PackagingMaterialType;
                case "Shared.Common.Entities.PackSpec": return this.PackSpec;
                case "Shared.Common.Entities.PackSpecLevel": return this.PackSpecLevel;
                case "Shared.Common.Entities.PackSpecMaterial": return this.PackSpecMaterial;
                case "Shared.Common.Enums.PackSpecMaterialType": return this.PackSpecMaterialType;
                case "Shared.Common.Entities.PackSpecOperationType": return this.PackSpecOperationType;
                case "Shared.Common.Entities.PackSpecProduct": return this.PackSpecProduct;
                case "Shared.Common.Entities.PackSpecWarehouse": return this.PackSpecWarehouse;
                case "Shared.Common.Entities.Product": return this.Product;
                case "Shared.Common.Entities.ProductEggSizeMapping": return this.ProductEggSizeMapping;
                case "Shared.Common.Entities.ProductHandlingUnitTypeMapping": return this.ProductHandlingUnitTypeMapping;
                case "Shared.Common.Entities.ProductionBatch": return this.ProductionBatch;
                case "Shared.Common.Entities.ProductionRun": return this.ProductionRun;
                case "Shared.Common.Entities.ProductionRunBox": return this.ProductionRunBox;
                case "Shared.Common.Entities.ProductionRunProduct": return this.ProductionRunProduct;
                case "Shared.Common.Entities.ProductionRunProductBatch": return this.ProductionRunProductBatch;
                case "Shared.Common.Entities.ProductionRunStatus": return this.ProductionRunStatus;
                case "Shared.Common.Entities.ProductionRunSupply": return this.ProductionRunSupply;
                case "Shared.Common.Entities.ProductionRunSupplyBatch": return this.ProductionRunSupplyBatch;
                // Entities whose classes also have a required-members mask constant are still
                // resolved the same way as any other entity; the mask plays no part in this
                // lookup.
                case "Shared.Common.Entities.ProductionRunSupplyStatus": return this.ProductionRunSupplyStatus;
                case "Shared.Common.Entities.ProductionState": return this.ProductionState;
                case "Shared.Common.Entities.ProductPackaging": return this.ProductPackaging;
                case "Shared.Common.Entities.ProductPackagingLine": return this.ProductPackagingLine;
                case "Shared.Common.Entities.ProductSupplier": return this.ProductSupplier;
                case "Shared.Common.Entities.ProductType": return this.ProductType;
                case "Shared.Common.Entities.ProductUom": return this.ProductUom;
                case "Shared.Common.Enums.PropertyRequirement": return this.PropertyRequirement;
                case "Shared.Common.Entities.Series": return this.Series;
                case "Data.Entities.Enums.StockMovementType": return this.StockMovementType;
                case "Shared.Common.Entities.StockTrackingType": return this.StockTrackingType;
                // string is looked up as "System.String" and, like the other cases, returns the
                // lazily filled shape property.
                case "System.String": return this.String;
                case "Shared.Common.Entities.Supplier": return this.Supplier;
                case "Shared.Common.Entities.SupplierProductType": return this.SupplierProductType;
                case "Shared.Common.Entities.Terminal": return this.Terminal;
                case "Shared.Common.Entities.TerminalDocumentTemplateRule": return this.TerminalDocumentTemplateRule;
                case "Shared.Common.Entities.TerminalPrinter": return this.TerminalPrinter;
                case "Shared.Common.Entities.TerminalScreen": return this.TerminalScreen;
                case "Shared.Common.Entities.TerminalTemplate": return this.TerminalTemplate;
                case "Shared.Common.Entities.TerminalTemplateScreen": return this.TerminalTemplateScreen;
                case "Shared.Common.Entities.TerminalType": return this.TerminalType;
                case "Shared.Common.Entities.TradeLot": return this.TradeLot;
                case "System.UInt64": return this.UInt64;
                case "Shared.Common.Entities.UOM": return this.UOM;
                case "Shared.Common.Entities.UOMCategory": return this.UOMCategory;
                case "Data.Entities.Enums.UomType": return this.UomType;
                case "Shared.Common.Entities.User": return this.User;
                case "Shared.Common.Entities.Vehicle": return this.Vehicle;
                // Every type not named above, including null, ends here; callers get null rather
                // than an exception and must handle that themselves.
                default: return null;
            };
        }

        /// <summary>
        /// Lazy accessor: the fast path returns the cached field with a single read. Only when the
        /// field is null does it build a new shape with __Create_BatchConfirmationPolicy and hand
        /// it to __Init_Singleton, which may discard it if another thread has already filled the
        /// field, so all callers end up with one shared instance.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Enums.BatchConfirmationPolicy> BatchConfirmationPolicy => __BatchConfirmationPolicy ?? __Init_Singleton(ref __BatchConfirmationPolicy, __Create_BatchConfirmationPolicy());
        /// <summary>
        /// Builds a new enum shape on every call with no caching of its own; the property above is
        /// the only caller shown, and it is what keeps the result unique per provider.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Enums.BatchConfirmationPolicy> __Create_BatchConfirmationPolicy()
        {
            // The second type argument, int, is the enum's underlying type. UnderlyingTypeFactory
            // is a lambda, so the Int32 shape is fetched only when someone asks for it; Members is
            // filled eagerly from the static dictionary builder, and Provider = this ties the
            // shape back to this provider's caches.
            global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Shared.Common.Enums.BatchConfirmationPolicy, int> typeShape = new()
            {
                UnderlyingTypeFactory = () => Int32,
                Members = __CreateMemberDictionary_BatchConfirmationPolicy(),
                Provider = this,
            };
            // The shape is returned unpublished; storing it in __BatchConfirmationPolicy is left
            // to __Init_Singleton in the property, and a copy that loses a race is simply dropped.
            return typeShape;
        }
        /// <summary>
        /// Maps each enum member name to its underlying int value, for example "SeparateTerminal"
        /// to 2 and "None" to 0. The entries are in name order, not value order, so "None" comes
        /// second. Static and stateless, it builds a new Dictionary each time it runs and exposes
        /// it only through the read-only interface.
        /// </summary>
        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_BatchConfirmationPolicy() => new global::System.Collections.Generic.Dictionary<string, int>
        {
            { "MainTerminal", 1 },
            { "None", 0 },
            { "SeparateTerminal", 2 },
        };
        /// <summary>
        /// Same lazy pattern as BatchConfirmationPolicy: return the __BOM field if set, otherwise
        /// build the shape through __Create_BOM and publish it with __Init_Singleton, so concurrent
        /// first readers all receive the one stored instance.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.BOM> BOM => __BOM ?? __Init_Singleton(ref __BOM, __Create_BOM());
    }
}
