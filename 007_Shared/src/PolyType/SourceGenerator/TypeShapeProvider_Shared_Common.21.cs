#pragma warning disable CS0612 // Type or member is obsolete
#pragma warning disable CS0618 // Type or member is obsolete
#pragma warning disable CS0169 // The field 'Foo' is never used
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
#pragma warning disable RS0016 // Symbol is not part of the declared API
#pragma warning disable RS0041 // Symbols should not be obliviously nullable

namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>Creates the property shapes for <see cref="global::Shared.Common.Entities.OfflineShipmentLineAllocation"/>.</summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_OfflineShipmentLineAllocation() => new global::PolyType.Abstractions.IPropertyShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, global::System.Nullable<global::System.Guid>>
            {
                // Each Position equals the entry's index in this array, running 0 through 25.
                // Inserting or removing an entry therefore means renumbering every entry after it
                // to keep that pairing. Nullable<Guid> entries like this one leave both
                // non-nullable flags unset, because null is a legal value for the property.
                Position = 0,
                Name = "OfflineShipmentLineId",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.OfflineShipmentLineId,
                Setter = static (ref obj, value) => obj.OfflineShipmentLineId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLineAllocation).GetProperty("OfflineShipmentLineId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, global::System.Nullable<global::System.Guid>>
            {
                // The getter and setter are static lambdas, so they capture no provider state. The
                // setter takes the object by ref. OfflineShipmentLineAllocation inherits from
                // BaseDbEntity, which makes it a class, so the ref only passes the reference
                // along. Renaming ProductId breaks these lambdas at compile time, but the Name
                // string and the GetProperty string would not be caught.
                Position = 1,
                Name = "ProductId",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.ProductId,
                Setter = static (ref obj, value) => obj.ProductId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLineAllocation).GetProperty("ProductId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, global::System.Nullable<global::System.Guid>>
            {
                // MemberInfoFactory asks for an instance property, public or not, with this exact
                // name and return type. Passing Type.EmptyTypes rules out indexers. If the
                // property were changed to plain Guid, typeof(Nullable<Guid>) would no longer
                // match, and Type.GetProperty returns null rather than throwing.
                Position = 2,
                Name = "ProductPackagingId",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.ProductPackagingId,
                Setter = static (ref obj, value) => obj.ProductPackagingId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLineAllocation).GetProperty("ProductPackagingId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, decimal>
            {
                // UnitsPerPackage is a decimal, a value type that cannot hold null, so both
                // non-nullable flags are set. It reuses the provider's single Decimal shape, as do
                // Quantity and MainUOMQuantity at positions 4 and 9.
                Position = 3,
                Name = "UnitsPerPackage",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = Decimal,
                Getter = static obj => obj.UnitsPerPackage,
                Setter = static (ref obj, value) => obj.UnitsPerPackage = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLineAllocation).GetProperty("UnitsPerPackage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, decimal>
            {
                // The shape adds no range check. The setter lambda passes any decimal straight to
                // the property, including zero or a negative number, so any limits on Quantity
                // must come from the entity itself.
                Position = 4,
                Name = "Quantity",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = Decimal,
                Getter = static obj => obj.Quantity,
                Setter = static (ref obj, value) => obj.Quantity = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLineAllocation).GetProperty("Quantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, global::System.Nullable<global::System.Guid>>
            {
                // UOMId and the UOM entry at position 17 are separate shapes with their own
                // getters and setters. Nothing in this array links them, so writing one through
                // its shape leaves the other untouched as far as this code goes.
                Position = 5,
                Name = "UOMId",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.UOMId,
                Setter = static (ref obj, value) => obj.UOMId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLineAllocation).GetProperty("UOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, string>
            {
                // For a string, the non-nullable flags record that the property is declared as a
                // non-nullable reference. They are annotations only: the setter lambda assigns
                // whatever it is given, null included.
                Position = 6,
                Name = "UOMName",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = String,
                Getter = static obj => obj.UOMName,
                Setter = static (ref obj, value) => obj.UOMName = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLineAllocation).GetProperty("UOMName", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, string>
            {
                // UOMAbbreviation shares the provider's String shape with UOMName, LotCode and
                // HandlingUnitIdentifier. All four entries carry the same pair of non-nullable
                // flags.
                Position = 7,
                Name = "UOMAbbreviation",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = String,
                Getter = static obj => obj.UOMAbbreviation,
                Setter = static (ref obj, value) => obj.UOMAbbreviation = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLineAllocation).GetProperty("UOMAbbreviation", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, global::System.Nullable<global::System.Guid>>
            {
                // MainUOMId is the nullable identifier counterpart of the MainUOM entry at
                // position 18. Like the other Nullable<Guid> entries, it leaves the non-nullable
                // flags unset.
                Position = 8,
                Name = "MainUOMId",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.MainUOMId,
                Setter = static (ref obj, value) => obj.MainUOMId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLineAllocation).GetProperty("MainUOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, decimal>
            {
                // MainUOMQuantity is the third decimal entry. It is stored and read independently
                // of Quantity; no getter or setter here computes one from the other.
                Position = 9,
                Name = "MainUOMQuantity",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = Decimal,
                Getter = static obj => obj.MainUOMQuantity,
                Setter = static (ref obj, value) => obj.MainUOMQuantity = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLineAllocation).GetProperty("MainUOMQuantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, long>
            {
                // UOMToMainNumerator and UOMToMainDenominator are exposed as two independent Int64
                // shapes. Nothing in this method relates the two values, so a zero written to the
                // denominator passes through its setter unchanged.
                Position = 10,
                Name = "UOMToMainNumerator",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = Int64,
                Getter = static obj => obj.UOMToMainNumerator,
                Setter = static (ref obj, value) => obj.UOMToMainNumerator = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLineAllocation).GetProperty("UOMToMainNumerator", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(long), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, long>
            {
                // The reflection lookup uses typeof(long) to match the Int64 shape above. Changing
                // the property to int or decimal would need both this typeof and the generic
                // argument of the shape updated together.
                Position = 11,
                Name = "UOMToMainDenominator",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = Int64,
                Getter = static obj => obj.UOMToMainDenominator,
                Setter = static (ref obj, value) => obj.UOMToMainDenominator = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLineAllocation).GetProperty("UOMToMainDenominator", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(long), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, global::System.Nullable<global::System.DateTime>>
            {
                // BestBeforeDate uses Nullable_DateTime, a shape distinct from the DateTime shape
                // used by CreatedAt and UpdatedAt. Because null is allowed here, both non-nullable
                // flags are left unset.
                Position = 12,
                Name = "BestBeforeDate",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = Nullable_DateTime,
                Getter = static obj => obj.BestBeforeDate,
                Setter = static (ref obj, value) => obj.BestBeforeDate = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLineAllocation).GetProperty("BestBeforeDate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, string>
            {
                // LotCode is a non-nullable string. As with the other strings, the setter does not
                // itself reject null; the flags only describe the declaration.
                Position = 13,
                Name = "LotCode",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = String,
                Getter = static obj => obj.LotCode,
                Setter = static (ref obj, value) => obj.LotCode = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLineAllocation).GetProperty("LotCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, string>
            {
                // HandlingUnitIdentifier at position 14 is the last scalar property declared on
                // the entity. Positions 15 through 19 describe references to other entity types.
                Position = 14,
                Name = "HandlingUnitIdentifier",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = String,
                Getter = static obj => obj.HandlingUnitIdentifier,
                Setter = static (ref obj, value) => obj.HandlingUnitIdentifier = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLineAllocation).GetProperty("HandlingUnitIdentifier", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, global::Shared.Common.Entities.Product>
            {
                // Product is a reference to another entity, described by the provider's Product
                // shape. No non-nullable flags are set, so the reference is treated as nullable.
                // The getter returns whatever the property holds, and walking into it goes through
                // that other shape.
                Position = 15,
                Name = "Product",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = Product,
                Getter = static obj => obj.Product,
                Setter = static (ref obj, value) => obj.Product = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLineAllocation).GetProperty("Product", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, global::Shared.Common.Entities.ProductPackaging>
            {
                // ProductPackaging follows the same reference pattern as Product. Its shape comes
                // from the provider's ProductPackaging member and it is matched by exact type in
                // the reflection lookup.
                Position = 16,
                Name = "ProductPackaging",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = ProductPackaging,
                Getter = static obj => obj.ProductPackaging,
                Setter = static (ref obj, value) => obj.ProductPackaging = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLineAllocation).GetProperty("ProductPackaging", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.ProductPackaging), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, global::Shared.Common.Entities.UOM>
            {
                // UOM and MainUOM both point at the same provider UOM shape. Any change to how UOM
                // is described affects both entries at once.
                Position = 17,
                Name = "UOM",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = UOM,
                Getter = static obj => obj.UOM,
                Setter = static (ref obj, value) => obj.UOM = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLineAllocation).GetProperty("UOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, global::Shared.Common.Entities.UOM>
            {
                // MainUOM differs from the entry above only in its name, position and accessor
                // lambdas. Its value shape and reflection lookup type are the same UOM.
                Position = 18,
                Name = "MainUOM",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = UOM,
                Getter = static obj => obj.MainUOM,
                Setter = static (ref obj, value) => obj.MainUOM = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLineAllocation).GetProperty("MainUOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, global::Shared.Common.Entities.OfflineShipmentLine>
            {
                // OfflineShipmentLine at position 19 is the last property looked up on
                // OfflineShipmentLineAllocation itself. From the next entry on, the reflection
                // target changes to BaseDbEntity.
                Position = 19,
                Name = "OfflineShipmentLine",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = OfflineShipmentLine,
                Getter = static obj => obj.OfflineShipmentLine,
                Setter = static (ref obj, value) => obj.OfflineShipmentLine = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipmentLineAllocation).GetProperty("OfflineShipmentLine", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.OfflineShipmentLine), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, global::System.Nullable<global::System.Guid>>
            {
                // Id is declared on BaseDbEntity, so MemberInfoFactory queries that type.
                // DeclaringType stays the OfflineShipmentLineAllocation shape because the getter
                // and setter are typed against the derived entity, and the positions continue from
                // 20 without restarting.
                Position = 20,
                Name = "Id",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.Id,
                Setter = static (ref obj, value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, global::System.Nullable<global::System.Guid>>
            {
                // CreatedByUserId is an inherited nullable identifier. It behaves like Id: the
                // Nullable_Guid shape, no non-nullable flags, and a lookup on BaseDbEntity.
                Position = 21,
                Name = "CreatedByUserId",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.CreatedByUserId,
                Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, global::System.Nullable<global::System.Guid>>
            {
                // UpdatedByUserId mirrors CreatedByUserId, with its own name string in both the
                // Name field and the reflection call. Those two strings must change together if
                // the property is renamed.
                Position = 22,
                Name = "UpdatedByUserId",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.UpdatedByUserId,
                Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, global::System.DateTime>
            {
                // CreatedAt is a non-nullable DateTime value type, so both non-nullable flags are
                // set and it uses the DateTime shape rather than Nullable_DateTime.
                Position = 23,
                Name = "CreatedAt",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = DateTime,
                Getter = static obj => obj.CreatedAt,
                Setter = static (ref obj, value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, global::System.DateTime>
            {
                // UpdatedAt repeats the CreatedAt pattern. Like every entry in this array, its
                // setter is public, and it is looked up on BaseDbEntity.
                Position = 24,
                Name = "UpdatedAt",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = DateTime,
                Getter = static obj => obj.UpdatedAt,
                Setter = static (ref obj, value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipmentLineAllocation, bool>
            {
                // IsDeleted at position 25 is the final entry, giving an array of 26 shapes. As a
                // bool value type, it sets both non-nullable flags and uses the Boolean shape.
                Position = 25,
                Name = "IsDeleted",
                DeclaringType = OfflineShipmentLineAllocation,
                PropertyType = Boolean,
                Getter = static obj => obj.IsDeleted,
                Setter = static (ref obj, value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        };
    }
}
