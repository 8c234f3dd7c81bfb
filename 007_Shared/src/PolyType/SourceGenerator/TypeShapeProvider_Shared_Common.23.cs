/*
 * Describes each public instance property of the PackagingMaterialAllocation entity to the
 * PolyType shape model, so that code working from shapes can read and write those properties
 * through typed delegates rather than finding them at run time. The one method fills a 42-slot
 * array in index order. Each slot's shape points back to the entity's object shape and forward to
 * a shape for the property's own type, and both are members of this partial provider. The order of
 * the returned array, repeated in each entry's Position, is the property order that consumers of
 * the shape see.
 */
namespace PolyType.SourceGenerator
{
    /// <summary>
    /// Source-generated type shape provider. See the PolyType.SourceGenModel namespace for the complete type shape model.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds a new array of new shape objects on every call and returns it, keeping nothing
        /// itself. Each entry reads the provider's PackagingMaterialAllocation member while it is
        /// being built. That member must therefore already yield the entity's object shape whenever
        /// this method runs.
        /// </summary>
        global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PackagingMaterialAllocation()
        {
            // The length 42 must equal the number of assignments below, which are indices 0
            // through 41. A larger array would leave trailing null slots. A smaller one would
            // throw IndexOutOfRangeException at the first index past its end.
            global::PolyType.Abstractions.IPropertyShape[] properties = new global::PolyType.Abstractions.IPropertyShape[42];
            // The two type arguments are the declaring entity and the property type, here Guid?.
            // They fix the delegate signatures: the getter takes the entity by ref and returns
            // Guid?, and the setter takes the entity by ref plus a Guid?. A mismatch with the real
            // property type therefore fails to compile instead of failing at run time.
            properties[0] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::System.Guid?>
            {
                // Position repeats the array index, 0 here, and every entry keeps the two equal.
                // Inserting a property in the middle means shifting both the index and the
                // Position of every later entry. Otherwise the reported order and the array order
                // disagree.
                Position = 0,
                Name = "DocumentId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.DocumentId,
                Setter = static (ref obj, value) => obj.DocumentId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("DocumentId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // No IsGetterNonNullable or IsSetterNonNullable flags are set because the property
            // type is Guid?. The shape therefore reports null as a legal value in both directions.
            // Every Guid? entry in this array follows the same pattern.
            properties[1] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::System.Guid?>
            {
                // DeclaringType casts the provider's PackagingMaterialAllocation member to
                // IObjectTypeShape of the entity. If that member held any other kind of shape, the
                // cast would throw InvalidCastException while this entry is being built, before
                // the array is returned.
                Position = 1,
                Name = "ProductId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.ProductId,
                Setter = static (ref obj, value) => obj.ProductId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // MemberInfoFactory is a static lambda that runs only when invoked, so the reflection
            // lookup by name is put off until something asks for the PropertyInfo. Its string must
            // match the property name exactly, because Type.GetProperty returns null when nothing
            // matches. The trailing ! only silences the compiler's null warning.
            properties[2] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::System.Guid?>
            {
                // Name is the string consumers see for this property, and here it equals the C#
                // property name. Renaming the entity's property would break the getter and setter
                // lambdas at compile time. The Name string and the string inside MemberInfoFactory
                // would still compile unchanged, so both must be edited by hand.
                Position = 2,
                Name = "ProductPackagingId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.ProductPackagingId,
                Setter = static (ref obj, value) => obj.ProductPackagingId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("ProductPackagingId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // decimal is a non-nullable value type, so this entry adds both non-nullable flags.
            // PropertyType points at the shared Decimal shape. The six decimal properties at
            // indices 3, 4, 8, 9, 11 and 12 all reuse that one shape member.
            properties[3] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, decimal>
            {
                // Getter and Setter are static lambdas and capture no state. The entity is passed
                // by ref, so the delegate reads or assigns UnitsPerPackage directly on the
                // instance the caller passes. Neither lambda converts, rounds or checks the value.
                Position = 3,
                Name = "UnitsPerPackage",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Decimal,
                Getter = static (ref obj) => obj.UnitsPerPackage,
                Setter = static (ref obj, value) => obj.UnitsPerPackage = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("UnitsPerPackage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // IsGetterPublic and IsSetterPublic are true for every entry in this array. This
            // matches the reflection lookups, which search only public instance members, and the
            // lambdas, which reach each property directly as obj.Name.
            properties[4] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, decimal>
            {
                // Position 4 keeps Quantity after UnitsPerPackage. Both are plain decimals, and
                // nothing in the shape relates one to the other.
                Position = 4,
                Name = "Quantity",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Decimal,
                Getter = static (ref obj) => obj.Quantity,
                Setter = static (ref obj, value) => obj.Quantity = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("Quantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // UOMId here and the UOM navigation at index 26 are two independent properties.
            // Nothing in this shape ties the key value to the referenced object, so a consumer may
            // read or set either one without the other changing.
            properties[5] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::System.Guid?>
            {
                Position = 5,
                Name = "UOMId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.UOMId,
                Setter = static (ref obj, value) => obj.UOMId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("UOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // For string entries the setter writes value!, and the null-forgiving operator has no
            // effect at run time. A null handed to this setter is stored as is. The
            // IsSetterNonNullable flag is how the shape signals that UOMName is declared
            // non-nullable.
            properties[6] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, string>
            {
                // PropertyType is the provider's shared String shape, the same member used at
                // index 7.
                Position = 6,
                Name = "UOMName",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = String,
                Getter = static (ref obj) => obj.UOMName,
                Setter = static (ref obj, value) => obj.UOMName = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("UOMName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // Same pattern as UOMName: PropertyType reuses the String shape, and the getter and
            // setter flags are set as a pair. Every flagged entry in this array sets both flags
            // together, because each property has a public getter and setter of one declared type.
            properties[7] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, string>
            {
                Position = 7,
                Name = "UOMAbbreviation",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = String,
                Getter = static (ref obj) => obj.UOMAbbreviation,
                Setter = static (ref obj, value) => obj.UOMAbbreviation = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("UOMAbbreviation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // Tracing this entry: Getter(ref allocation) returns allocation.UOMFactor as a
            // decimal, and Setter(ref allocation, 2.5m) assigns 2.5m to it. Neither delegate
            // recomputes Quantity, BaseQuantity or any other value, so this shape neither keeps
            // nor checks any relation between them.
            properties[8] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, decimal>
            {
                // Position 8 places the factor after the UOM key, name and abbreviation at
                // positions 5 to 7.
                Position = 8,
                Name = "UOMFactor",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Decimal,
                Getter = static (ref obj) => obj.UOMFactor,
                Setter = static (ref obj, value) => obj.UOMFactor = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("UOMFactor", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // Setting BaseQuantity through this shape writes only that one property. The shape
            // does not derive it from Quantity and UOMFactor, and it does not push the value back
            // into them.
            properties[9] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, decimal>
            {
                Position = 9,
                Name = "BaseQuantity",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Decimal,
                Getter = static (ref obj) => obj.BaseQuantity,
                Setter = static (ref obj, value) => obj.BaseQuantity = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("BaseQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // The array is grouped into three ranges. Scalar keys and values take positions 0 to
            // 22, entity navigations 23 to 35, and Id, the audit fields and IsDeleted 36 to 41.
            // MainUOMId therefore sits at 10, while its MainUOM navigation sits at 27.
            properties[10] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::System.Guid?>
            {
                Position = 10,
                Name = "MainUOMId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.MainUOMId,
                Setter = static (ref obj, value) => obj.MainUOMId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("MainUOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // MainUOMQuantity is another independent decimal with both non-nullable flags. Zero or
            // a negative value passes through the setter unchanged.
            properties[11] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, decimal>
            {
                Position = 11,
                Name = "MainUOMQuantity",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Decimal,
                Getter = static (ref obj) => obj.MainUOMQuantity,
                Setter = static (ref obj, value) => obj.MainUOMQuantity = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("MainUOMQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // UOMToMainFactor uses the Decimal shape like the other factors. The shape stores
            // whatever value is set and never checks it against the UOMFactor entry.
            properties[12] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, decimal>
            {
                Position = 12,
                Name = "UOMToMainFactor",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Decimal,
                Getter = static (ref obj) => obj.UOMToMainFactor,
                Setter = static (ref obj, value) => obj.UOMToMainFactor = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("UOMToMainFactor", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // Origin and destination keys are separate Guid? entries: 13 and 14 for locations, and
            // 16 and 17 for handling units. Each may be null on its own as far as this shape is
            // concerned.
            properties[13] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::System.Guid?>
            {
                Position = 13,
                Name = "OriginLocationId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.OriginLocationId,
                Setter = static (ref obj, value) => obj.OriginLocationId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("OriginLocationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // DestinationLocationId pairs with the DestinationLocation navigation at 29. Both that
            // navigation and OriginLocation at 28 use the single Location shape.
            properties[14] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::System.Guid?>
            {
                Position = 14,
                Name = "DestinationLocationId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.DestinationLocationId,
                Setter = static (ref obj, value) => obj.DestinationLocationId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("DestinationLocationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // LotId pairs with the Lot navigation at index 30.
            properties[15] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::System.Guid?>
            {
                Position = 15,
                Name = "LotId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.LotId,
                Setter = static (ref obj, value) => obj.LotId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("LotId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // OriginHandlingUnitId pairs with OriginHandlingUnit at 31, which uses the
            // HandlingUnit shape.
            properties[16] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::System.Guid?>
            {
                Position = 16,
                Name = "OriginHandlingUnitId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.OriginHandlingUnitId,
                Setter = static (ref obj, value) => obj.OriginHandlingUnitId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("OriginHandlingUnitId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // DestinationHandlingUnitId pairs with DestinationHandlingUnit at 32. That entry
            // shares the HandlingUnit shape with index 31.
            properties[17] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::System.Guid?>
            {
                Position = 17,
                Name = "DestinationHandlingUnitId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.DestinationHandlingUnitId,
                Setter = static (ref obj, value) => obj.DestinationHandlingUnitId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("DestinationHandlingUnitId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // OutputLotId at 18 and LotId at 15 are distinct properties. Their navigations,
            // OutputLot at 35 and Lot at 30, share the Lot shape, so only Name and Position tell
            // them apart.
            properties[18] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::System.Guid?>
            {
                Position = 18,
                Name = "OutputLotId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.OutputLotId,
                Setter = static (ref obj, value) => obj.OutputLotId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("OutputLotId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // The property type is a nullable enum from Data.Entities.Enums. PropertyType
            // therefore points at the Nullable_StockMovementType shape rather than the enum's own
            // shape, and no non-nullable flags are set. The getter returns null when the property
            // holds no value.
            properties[19] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::Data.Entities.Enums.StockMovementType?>
            {
                Position = 19,
                Name = "StockMovementType",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Nullable_StockMovementType,
                Getter = static (ref obj) => obj.StockMovementType,
                Setter = static (ref obj, value) => obj.StockMovementType = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("StockMovementType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // PackSpecId pairs with the PackSpec navigation at index 33.
            properties[20] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::System.Guid?>
            {
                Position = 20,
                Name = "PackSpecId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.PackSpecId,
                Setter = static (ref obj, value) => obj.PackSpecId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("PackSpecId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // PackSpecMaterialId pairs with the PackSpecMaterial navigation at 34, which has its
            // own shape member.
            properties[21] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::System.Guid?>
            {
                Position = 21,
                Name = "PackSpecMaterialId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.PackSpecMaterialId,
                Setter = static (ref obj, value) => obj.PackSpecMaterialId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("PackSpecMaterialId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // LevelNumber is int? and uses the Nullable_Int32 shape, making it the only
            // integer-typed entry in the array. Null and any Int32 value pass through the setter
            // unchanged, with no range check.
            properties[22] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, int?>
            {
                Position = 22,
                Name = "LevelNumber",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Nullable_Int32,
                Getter = static (ref obj) => obj.LevelNumber,
                Setter = static (ref obj, value) => obj.LevelNumber = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("LevelNumber", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // From here through index 35, each entry's type is another entity, and its
            // PropertyType is that entity's own shape member of this provider. Walking the shape
            // graph from PackagingMaterialAllocation therefore reaches Document, Product and the
            // rest. None of these entries sets the non-nullable flags, so each navigation is
            // reported as allowed to be null.
            properties[23] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::Shared.Common.Entities.Document>
            {
                Position = 23,
                Name = "Document",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Document,
                Getter = static (ref obj) => obj.Document,
                Setter = static (ref obj, value) => obj.Document = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("Document", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // Product points at the provider's Product shape. The getter returns whatever object
            // the property currently holds, which may be null.
            properties[24] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::Shared.Common.Entities.Product>
            {
                Position = 24,
                Name = "Product",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Product,
                Getter = static (ref obj) => obj.Product,
                Setter = static (ref obj, value) => obj.Product = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("Product", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // ProductPackaging is the navigation matching ProductPackagingId at index 2.
            properties[25] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::Shared.Common.Entities.ProductPackaging>
            {
                Position = 25,
                Name = "ProductPackaging",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = ProductPackaging,
                Getter = static (ref obj) => obj.ProductPackaging,
                Setter = static (ref obj, value) => obj.ProductPackaging = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("ProductPackaging", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // UOM at 26 and MainUOM at 27 both use the single UOM shape. Shapes here belong to
            // types, not to properties, so any change to how UOM is shaped affects both entries.
            properties[26] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::Shared.Common.Entities.UOM>
            {
                Position = 26,
                Name = "UOM",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = UOM,
                Getter = static (ref obj) => obj.UOM,
                Setter = static (ref obj, value) => obj.UOM = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("UOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // MainUOM differs from the UOM entry above only in Name, Position and the property its
            // delegates read and write.
            properties[27] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::Shared.Common.Entities.UOM>
            {
                Position = 27,
                Name = "MainUOM",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = UOM,
                Getter = static (ref obj) => obj.MainUOM,
                Setter = static (ref obj, value) => obj.MainUOM = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("MainUOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // OriginLocation and DestinationLocation both point at the Location shape. Which
            // location an entry reaches is decided only by its lambdas and its name strings.
            properties[28] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::Shared.Common.Entities.Location>
            {
                Position = 28,
                Name = "OriginLocation",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Location,
                Getter = static (ref obj) => obj.OriginLocation,
                Setter = static (ref obj, value) => obj.OriginLocation = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("OriginLocation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // DestinationLocation matches the DestinationLocationId key at 14.
            properties[29] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::Shared.Common.Entities.Location>
            {
                Position = 29,
                Name = "DestinationLocation",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Location,
                Getter = static (ref obj) => obj.DestinationLocation,
                Setter = static (ref obj, value) => obj.DestinationLocation = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("DestinationLocation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // Lot is the navigation for LotId. It shares its shape with OutputLot at 35.
            properties[30] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::Shared.Common.Entities.Lot>
            {
                Position = 30,
                Name = "Lot",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Lot,
                Getter = static (ref obj) => obj.Lot,
                Setter = static (ref obj, value) => obj.Lot = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("Lot", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // OriginHandlingUnit uses the HandlingUnit shape, which is also used at index 32.
            properties[31] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::Shared.Common.Entities.HandlingUnit>
            {
                Position = 31,
                Name = "OriginHandlingUnit",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = HandlingUnit,
                Getter = static (ref obj) => obj.OriginHandlingUnit,
                Setter = static (ref obj, value) => obj.OriginHandlingUnit = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("OriginHandlingUnit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // DestinationHandlingUnit pairs with DestinationHandlingUnitId at 17.
            properties[32] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::Shared.Common.Entities.HandlingUnit>
            {
                Position = 32,
                Name = "DestinationHandlingUnit",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = HandlingUnit,
                Getter = static (ref obj) => obj.DestinationHandlingUnit,
                Setter = static (ref obj, value) => obj.DestinationHandlingUnit = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("DestinationHandlingUnit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // PackSpec points at the provider's PackSpec shape and pairs with PackSpecId at 20.
            properties[33] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::Shared.Common.Entities.PackSpec>
            {
                Position = 33,
                Name = "PackSpec",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = PackSpec,
                Getter = static (ref obj) => obj.PackSpec,
                Setter = static (ref obj, value) => obj.PackSpec = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("PackSpec", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // PackSpecMaterial points at its own shape member and pairs with PackSpecMaterialId at
            // 21.
            properties[34] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::Shared.Common.Entities.PackSpecMaterial>
            {
                Position = 34,
                Name = "PackSpecMaterial",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = PackSpecMaterial,
                Getter = static (ref obj) => obj.PackSpecMaterial,
                Setter = static (ref obj, value) => obj.PackSpecMaterial = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("PackSpecMaterial", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // OutputLot is the last navigation entry. It reuses the Lot shape that Lot uses at 30.
            properties[35] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::Shared.Common.Entities.Lot>
            {
                Position = 35,
                Name = "OutputLot",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Lot,
                Getter = static (ref obj) => obj.OutputLot,
                Setter = static (ref obj, value) => obj.OutputLot = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("OutputLot", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // Id is Guid? like the other keys, so the shape allows a null Id. Position 36 places
            // it after all the navigations rather than first.
            properties[36] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::System.Guid?>
            {
                Position = 36,
                Name = "Id",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.Id,
                Setter = static (ref obj, value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // CreatedByUserId is a Guid? with no flags. A null is stored as is.
            properties[37] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::System.Guid?>
            {
                Position = 37,
                Name = "CreatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.CreatedByUserId,
                Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // UpdatedByUserId follows the same Guid? pattern as CreatedByUserId.
            properties[38] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::System.Guid?>
            {
                Position = 38,
                Name = "UpdatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.UpdatedByUserId,
                Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // DateTime is a value type, so CreatedAt carries both non-nullable flags. The
            // delegates pass the value through unchanged, including its Kind, and never set a
            // timestamp themselves.
            properties[39] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::System.DateTime>
            {
                Position = 39,
                Name = "CreatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = DateTime,
                Getter = static (ref obj) => obj.CreatedAt,
                Setter = static (ref obj, value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // UpdatedAt is another DateTime with both flags. Setting it through this shape does
            // not touch CreatedAt.
            properties[40] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::System.DateTime>
            {
                Position = 40,
                Name = "UpdatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = DateTime,
                Getter = static (ref obj) => obj.UpdatedAt,
                Setter = static (ref obj, value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // IsDeleted uses the shared Boolean shape and, being a non-nullable bool, has both
            // flags. It fills the last slot, index 41, which is why the array is sized 42.
            properties[41] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialAllocation, bool>
            {
                // Position 41 equals the array's length minus one. Appending a property after this
                // means growing the array and giving the new entry Position 42.
                Position = 41,
                Name = "IsDeleted",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                PropertyType = Boolean,
                Getter = static (ref obj) => obj.IsDeleted,
                Setter = static (ref obj, value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // Returns the filled array itself, so a caller that replaces an element changes what
            // it sees later through that reference. A later call to this method builds a fresh
            // array of new shape objects.
            return properties;
        }
    }
}
