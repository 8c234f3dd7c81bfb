/*
 * Exposes each property of Shared.Common.Entities.OfflineShipmentLine to PolyType as a property
 * shape, so the provider's users can read and write those properties through typed delegates
 * instead of looking them up by reflection on every access. All compiler warnings are switched off
 * for this file and nullable annotations are enabled. The single method builds an array of 26
 * SourceGenPropertyShape entries, ordered by Position 0 to 25, each pairing a name with a getter,
 * a setter, a lazily resolved PropertyInfo and nullability flags. DeclaringType and PropertyType
 * read shape members of this partial provider class at the moment the array is built. The first
 * twenty entries resolve reflection metadata against OfflineShipmentLine and the last six against
 * Shared.Common.Entities.BaseDbEntity.
 */
#pragma warning disable
#nullable enable
namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Returns a new array on every call, so two callers never share one array instance. Every
        /// getter, setter and factory is a static lambda that captures nothing, so building the
        /// array allocates no closures. Only the shape members named in DeclaringType and
        /// PropertyType are read from the provider.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_OfflineShipmentLine()
        {
            // The collection expression fixes each entry's array index, and each Position equals
            // that index, from 0 for the first entry to 25 for the last. Inserting a property in
            // the middle would require renumbering every later Position to keep index and Position
            // equal.
            return
            [
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, global::System.Nullable<global::System.Guid>>()
                {
                    // OfflineShipmentId is a Nullable<Guid>, so its getter can return null and the
                    // two non-nullable flags keep their default. MemberInfoFactory delays
                    // reflection until it is invoked, and then calls Type.GetProperty with Public,
                    // NonPublic and Instance, no binder, the exact return type and
                    // Type.EmptyTypes. That combination matches only an instance property with
                    // this name and type that takes no index parameters.
                    Position = 0,
                    Name = "OfflineShipmentId",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.OfflineShipmentId,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, global::System.Nullable<global::System.Guid> value) => obj.OfflineShipmentId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLine).GetProperty("OfflineShipmentId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, int>()
                {
                    // LineNumber is an int, a value type that cannot hold null, so
                    // IsGetterNonNullable and IsSetterNonNullable are both true. Worked lookup:
                    // GetProperty("LineNumber", flags, null, typeof(int), EmptyTypes, null) finds
                    // only a parameterless instance property named LineNumber that returns int. If
                    // the property were renamed or given another type, GetProperty would return
                    // null, while the getter and setter lambdas would stop compiling.
                    Position = 1,
                    Name = "LineNumber",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = Int32,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.LineNumber,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, int value) => obj.LineNumber = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLine).GetProperty("LineNumber", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, global::System.Nullable<global::System.Guid>>()
                {
                    // OriginDocumentId uses the same Nullable_Guid shape member as every other
                    // Guid? key in this array, so all of these entries share one type shape
                    // object. Its setter is a plain assignment to OriginDocumentId. No entry in
                    // this method writes to more than one property, including the related
                    // OriginDocument entry at Position 14.
                    Position = 2,
                    Name = "OriginDocumentId",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.OriginDocumentId,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, global::System.Nullable<global::System.Guid> value) => obj.OriginDocumentId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLine).GetProperty("OriginDocumentId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, global::System.Nullable<global::System.Guid>>()
                {
                    // OriginDocumentLineId is another nullable key. Getter and setter take the
                    // instance by ref. That signature lets one delegate type also serve value-type
                    // owners, where a setter has to write into the caller's storage and not into a
                    // copy. Here each lambda simply reads or assigns the named property.
                    Position = 3,
                    Name = "OriginDocumentLineId",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.OriginDocumentLineId,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, global::System.Nullable<global::System.Guid> value) => obj.OriginDocumentLineId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLine).GetProperty("OriginDocumentLineId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, global::System.Nullable<global::System.Guid>>()
                {
                    // ProductId holds the key as a Guid?, and Product at Position 16 holds the
                    // related object under its own Product shape. A consumer walking these shapes
                    // therefore sees two independent entries, one scalar and one object, each with
                    // its own delegates.
                    Position = 4,
                    Name = "ProductId",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.ProductId,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, global::System.Nullable<global::System.Guid> value) => obj.ProductId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLine).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, string>()
                {
                    // Description is a string with both non-nullable flags set to true. The flags
                    // are metadata only: the setter lambda assigns whatever string it receives,
                    // including null, and the getter returns the stored value without checking it.
                    Position = 5,
                    Name = "Description",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.Description,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, string value) => obj.Description = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLine).GetProperty("Description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, decimal>()
                {
                    // OrderedQuantity is a decimal held by value, so both flags are true. The
                    // Decimal shape member is shared by OrderedQuantity, Quantity and
                    // MainUOMQuantity. Each of those three entries reads and writes only its own
                    // property.
                    Position = 6,
                    Name = "OrderedQuantity",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = Decimal,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.OrderedQuantity,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, decimal value) => obj.OrderedQuantity = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLine).GetProperty("OrderedQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, decimal>()
                {
                    // Quantity is stored exactly as given: a value such as 2.5m passes through the
                    // setter unchanged, with no rounding or scaling. This entry does not derive or
                    // update MainUOMQuantity at Position 10.
                    Position = 7,
                    Name = "Quantity",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = Decimal,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.Quantity,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, decimal value) => obj.Quantity = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLine).GetProperty("Quantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, global::System.Nullable<global::System.Guid>>()
                {
                    // UOMId is a nullable key whose related object is UOM at Position 17. As with
                    // the other key and navigation pairs, the Guid? key comes earlier in the array
                    // than the object it refers to.
                    Position = 8,
                    Name = "UOMId",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.UOMId,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, global::System.Nullable<global::System.Guid> value) => obj.UOMId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLine).GetProperty("UOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, global::System.Nullable<global::System.Guid>>()
                {
                    // MainUOMId is the second unit key. Its related object is MainUOM at Position
                    // 18, which shares the UOM type shape with the UOM entry but has its own name
                    // and delegates.
                    Position = 9,
                    Name = "MainUOMId",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.MainUOMId,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, global::System.Nullable<global::System.Guid> value) => obj.MainUOMId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLine).GetProperty("MainUOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, decimal>()
                {
                    // MainUOMQuantity is a decimal with both flags true. It is a stored property
                    // like Quantity, and this entry only reads and assigns it, so nothing here
                    // computes it from Quantity or the numerator and denominator entries.
                    Position = 10,
                    Name = "MainUOMQuantity",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = Decimal,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.MainUOMQuantity,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, decimal value) => obj.MainUOMQuantity = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLine).GetProperty("MainUOMQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, long>()
                {
                    // UOMToMainNumerator is a long described by the Int64 shape member, with both
                    // flags true. The getter returns the stored 64-bit value unchanged. A pair
                    // such as 12 and 1 therefore stays two separate integers across the numerator
                    // and denominator entries and is never reduced to a single ratio here.
                    Position = 11,
                    Name = "UOMToMainNumerator",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = Int64,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.UOMToMainNumerator,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, long value) => obj.UOMToMainNumerator = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLine).GetProperty("UOMToMainNumerator", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(long), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, long>()
                {
                    // UOMToMainDenominator is also a plain long. Because its setter is a direct
                    // assignment, it accepts any value, including zero and negative numbers.
                    // GetProperty is given typeof(long) as the return type, so a property retyped
                    // to int would not be found.
                    Position = 12,
                    Name = "UOMToMainDenominator",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = Int64,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.UOMToMainDenominator,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, long value) => obj.UOMToMainDenominator = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLine).GetProperty("UOMToMainDenominator", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(long), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, global::Shared.Common.Entities.OfflineShipment>()
                {
                    // OfflineShipment is a reference-typed navigation property described by the
                    // OfflineShipment shape member. Its non-nullable flags keep their default
                    // values. The setter assigns the given object reference as-is and performs no
                    // lookup through OfflineShipmentId.
                    Position = 13,
                    Name = "OfflineShipment",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = OfflineShipment,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.OfflineShipment,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, global::Shared.Common.Entities.OfflineShipment value) => obj.OfflineShipment = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLine).GetProperty("OfflineShipment", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.OfflineShipment), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, global::Shared.Common.Entities.Document>()
                {
                    // OriginDocument is described by the Document shape member, and its
                    // non-nullable flags keep their defaults. The MemberInfoFactory passes
                    // typeof(Document) as the expected return type, so the lookup depends on both
                    // the property name and the declared type staying as written.
                    Position = 14,
                    Name = "OriginDocument",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = Document,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.OriginDocument,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, global::Shared.Common.Entities.Document value) => obj.OriginDocument = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLine).GetProperty("OriginDocument", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Document), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, global::Shared.Common.Entities.DocumentLine>()
                {
                    // OriginDocumentLine is described by the DocumentLine shape member. Its
                    // getter, setter and reflection lookup follow the same pattern as the other
                    // navigation entries, and its nullability flags keep their defaults.
                    Position = 15,
                    Name = "OriginDocumentLine",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = DocumentLine,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.OriginDocumentLine,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, global::Shared.Common.Entities.DocumentLine value) => obj.OriginDocumentLine = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLine).GetProperty("OriginDocumentLine", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.DocumentLine), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, global::Shared.Common.Entities.Product>()
                {
                    // Product is described by the Product shape member. Here the property name and
                    // the type name are the same string. In GetProperty, the string "Product"
                    // selects the property and typeof(Product) constrains its return type.
                    Position = 16,
                    Name = "Product",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = Product,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.Product,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, global::Shared.Common.Entities.Product value) => obj.Product = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLine).GetProperty("Product", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, global::Shared.Common.Entities.UOM>()
                {
                    // UOM is both the property name and the type name. PropertyType refers to the
                    // provider's UOM shape member, and the lookup pairs the string "UOM" with
                    // typeof(UOM).
                    Position = 17,
                    Name = "UOM",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = UOM,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.UOM,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, global::Shared.Common.Entities.UOM value) => obj.UOM = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLine).GetProperty("UOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, global::Shared.Common.Entities.UOM>()
                {
                    // MainUOM reuses the same UOM shape member as the entry at Position 17. The
                    // two entries differ only in Name, Position and the property their delegates
                    // touch.
                    Position = 18,
                    Name = "MainUOM",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = UOM,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.MainUOM,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, global::Shared.Common.Entities.UOM value) => obj.MainUOM = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLine).GetProperty("MainUOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, global::System.Collections.Generic.List<global::Shared.Common.Entities.OfflineShipmentLineAllocation>>()
                {
                    // OfflineShipmentLineAllocations is a List of OfflineShipmentLineAllocation
                    // described by the List_OfflineShipmentLineAllocation shape member. The getter
                    // returns the stored list object, so items added through it change the
                    // entity's own collection. The setter replaces the whole list reference. Its
                    // non-nullable flags keep their defaults.
                    Position = 19,
                    Name = "OfflineShipmentLineAllocations",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = List_OfflineShipmentLineAllocation,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.OfflineShipmentLineAllocations,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.OfflineShipmentLineAllocation> value) => obj.OfflineShipmentLineAllocations = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLine).GetProperty("OfflineShipmentLineAllocations", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.OfflineShipmentLineAllocation>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, global::System.Nullable<global::System.Guid>>()
                {
                    // Id is the first of six entries whose MemberInfoFactory searches BaseDbEntity
                    // rather than OfflineShipmentLine. DeclaringType still points to the
                    // OfflineShipmentLine shape, and the getter and setter reach Id through an
                    // OfflineShipmentLine instance. Because the lookup starts from BaseDbEntity,
                    // the resulting PropertyInfo has BaseDbEntity as its ReflectedType.
                    Position = 20,
                    Name = "Id",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.Id,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, global::System.Nullable<global::System.Guid> value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, global::System.Nullable<global::System.Guid>>()
                {
                    // CreatedByUserId is a Guid? resolved on BaseDbEntity. Its getter can return
                    // null, which is why its non-nullable flags keep their default.
                    Position = 21,
                    Name = "CreatedByUserId",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, global::System.Nullable<global::System.Guid> value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, global::System.Nullable<global::System.Guid>>()
                {
                    // UpdatedByUserId mirrors CreatedByUserId: it is a nullable key looked up on
                    // BaseDbEntity and is read or assigned directly through the
                    // OfflineShipmentLine instance.
                    Position = 22,
                    Name = "UpdatedByUserId",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, global::System.Nullable<global::System.Guid> value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, global::System.DateTime>()
                {
                    // CreatedAt is a DateTime value with both flags true. The setter stores the
                    // DateTime unchanged, including its Kind, so this entry performs no time-zone
                    // conversion.
                    Position = 23,
                    Name = "CreatedAt",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.CreatedAt,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, global::System.DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, global::System.DateTime>()
                {
                    // UpdatedAt is handled like CreatedAt: it is a DateTime resolved on
                    // BaseDbEntity, and whatever value the caller passes is stored exactly as
                    // given.
                    Position = 24,
                    Name = "UpdatedAt",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.UpdatedAt,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLine, bool>()
                {
                    // IsDeleted is a bool described by the Boolean shape member and is the last
                    // entry, at Position 25, which gives the array 26 elements. A property
                    // appended after it would take Position 26.
                    Position = 25,
                    Name = "IsDeleted",
                    DeclaringType = OfflineShipmentLine,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj) => obj.IsDeleted,
                    Setter = static (ref global::Shared.Common.Entities.OfflineShipmentLine obj, bool value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            ];
        }
    }
}
