/*
 * Builds the table of property shapes for Product, so that code holding the provider can read and
 * write each Product member through typed delegates. One method allocates a 56-slot array and
 * fills every slot with a SourceGenPropertyShape whose Position equals its index. Each shape pairs
 * static getter and setter lambdas with a reflection lookup that runs only when invoked, the
 * provider's Product declaring shape, and a property-type shape taken from another member of this
 * partial class, such as String, Nullable_Guid or UOM. Every initializer reads those members at
 * once, so they are evaluated during this call and not later. The nullable context is enabled for
 * annotations only, so markers like ProductType? compile without raising nullable warnings.
 */
#nullable enable annotations

using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using PolyType;
using PolyType.Abstractions;
using PolyType.ReflectionProvider;
using PolyType.SourceGenModel;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Creates a new array and new shape objects on every call, and nothing here caches them.
        /// Entries 0 to 44 are Product's own settable members. Entries 45 to 49 are read-only flags
        /// that have attribute factories. Entries 50 to 55 are members whose reflection lookup
        /// targets BaseDbEntity instead of Product.
        /// </summary>
        private IPropertyShape[] __CreateProperties_Product()
        {
            // The length must equal the number of assignments below. Adding a property without
            // growing the array throws IndexOutOfRangeException. Growing it without filling the
            // new slot leaves a null entry that consumers would receive as a null IPropertyShape.
            var properties = new IPropertyShape[56];
            // Each shape is stored in the array through an implicit reference conversion to
            // IPropertyShape. The two generic arguments, here Product and string, fix the
            // declaring type and the value type, so the getter and setter are strongly typed and
            // need no casts.
            properties[0] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, string>
            {
                // Position repeats the array index 0, so the reported order and the slot agree.
                // Renumbering one without the other makes the two drift apart for every later
                // entry.
                Position = 0,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.Reference,
                Setter = static (ref global::Shared.Common.Entities.Product obj, string value) => obj.Reference = value,
                Name = "Reference",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("Reference", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = String,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // The getter and setter lambdas are static, so they capture nothing and receive the
            // instance by ref. The setter assigns straight through Name, and any validation is
            // whatever that property's own setter performs.
            properties[1] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, string>
            {
                // MemberInfoFactory is a lambda, so its GetProperty call with the Instance, Public
                // and NonPublic flags runs only when something invokes it. GetProperty returns
                // null if no property matches the name, the String return type and the empty
                // index-parameter list.
                Position = 1,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.Name,
                Setter = static (ref global::Shared.Common.Entities.Product obj, string value) => obj.Name = value,
                Name = "Name",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = String,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // Like every entry, this one names types in typeof with fully qualified global::
            // paths, so the lookup does not depend on the using directives at the top of the file.
            properties[2] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, string>
            {
                // The DeclaringType line explicitly casts the provider's Product shape. If that
                // member were not an IObjectTypeShape<Product>, the cast would throw
                // InvalidCastException while this array is being built, and no array would be
                // returned.
                Position = 2,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.GTIN,
                Setter = static (ref global::Shared.Common.Entities.Product obj, string value) => obj.GTIN = value,
                Name = "GTIN",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("GTIN", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = String,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // An int member. The getter returns a copy of the value, and both non-nullable flags
            // are set because an int cannot hold null.
            properties[3] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, int>
            {
                // The reflection lookup passes typeof(System.Int32) as the return type, so it
                // matches only an ExpirationDays property of exactly that type and not one of
                // another numeric type.
                Position = 3,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.ExpirationDays,
                Setter = static (ref global::Shared.Common.Entities.Product obj, int value) => obj.ExpirationDays = value,
                Name = "ExpirationDays",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("ExpirationDays", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = Int32,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // This is the first Nullable<Guid> entry. Unlike the string and int entries, it omits
            // IsGetterNonNullable and IsSetterNonNullable, leaving them at their defaults, because
            // the value may be null.
            properties[4] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
            {
                // PropertyType reads the provider's Nullable_Guid member. Fourteen entries in this
                // array read that same member: indices 4 to 10, 15 to 18, and 50 to 52.
                Position = 4,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.ProductTypeId,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.ProductTypeId = value,
                Name = "ProductTypeId",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductTypeId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = Nullable_Guid,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // The setter receives a Nullable<Guid>, so passing null clears the identifier. The
            // getter can likewise return a value whose HasValue is false.
            properties[5] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
            {
                // Position 5. The object-valued UOM member sits at position 27 with its own shape
                // and its own delegates. Writing one entry here does not write the other.
                Position = 5,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.UOMId,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.UOMId = value,
                Name = "UOMId",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("UOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = Nullable_Guid,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // EggGradeId follows the pattern of the other optional identifiers: static getter and
            // setter, the instance passed by ref, and no non-nullable flags.
            properties[6] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
            {
                // IsGetterPublic and IsSetterPublic are both true, reporting public accessors. The
                // MemberInfoFactory still includes NonPublic in its binding flags, which only
                // widens the search.
                Position = 6,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.EggGradeId,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.EggGradeId = value,
                Name = "EggGradeId",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggGradeId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = Nullable_Guid,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // Optional identifier. HasEggProductionSystem at position 45 and
            // EggProductionSystemRequirement at 21 are separate entries, and each is read or
            // written only through its own delegates.
            properties[7] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
            {
                // Position 7. The EggProductionSystemId name appears three times: in the getter,
                // in the Name string and in the GetProperty string. Renaming the entity property
                // breaks the getter at compile time, but the two strings still compile, and
                // GetProperty would then return null.
                Position = 7,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.EggProductionSystemId,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.EggProductionSystemId = value,
                Name = "EggProductionSystemId",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggProductionSystemId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = Nullable_Guid,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // The reflection lookup names typeof(Nullable<Guid>) explicitly, so a property with
            // this name but plain Guid type would not be matched.
            properties[8] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
            {
                // Position 8 equals the slot. PropertyType is Nullable_Guid rather than a plain
                // Guid shape, so consumers see the nullable wrapper type.
                Position = 8,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.EggSizeId,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.EggSizeId = value,
                Name = "EggSizeId",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggSizeId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = Nullable_Guid,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // The setter takes a Nullable<Guid> and assigns it through the EggDefectId property of
            // the instance that obj refers to.
            properties[9] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
            {
                // Position 9. Like its neighbours, this entry sets no AttributeFactory; in this
                // array only the five read-only flags at 45 to 49 carry one.
                Position = 9,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.EggDefectId,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.EggDefectId = value,
                Name = "EggDefectId",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggDefectId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = Nullable_Guid,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // StockTrackingTypeId ends the first run of optional identifiers, indices 4 to 10. The
            // object-valued StockTrackingType follows at position 32.
            properties[10] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
            {
                // Position 10. The getter expression obj.StockTrackingTypeId is bound at compile
                // time, so a type change on the entity shows up as a build error here rather than
                // at run time.
                Position = 10,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.StockTrackingTypeId,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.StockTrackingTypeId = value,
                Name = "StockTrackingTypeId",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("StockTrackingTypeId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = Nullable_Guid,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // The first bool entry. PropertyType reads the provider's Boolean member, as do the
            // settable flags at 11 to 14 and 55 and the read-only flags at 45 to 49.
            properties[11] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
            {
                // Position 11. A bool cannot be null, so both non-nullable flags are set, unlike
                // the Nullable<Guid> entries just above.
                Position = 11,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.IsActive,
                Setter = static (ref global::Shared.Common.Entities.Product obj, bool value) => obj.IsActive = value,
                Name = "IsActive",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("IsActive", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = Boolean,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // A settable bool with a Setter and IsSetterPublic, unlike the read-only Has flags at
            // 45 to 49, which expose neither.
            properties[12] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
            {
                // Position 12. The reflection lookup matches return type System.Boolean and passes
                // null for the binder and the modifiers, so the default binder is used.
                Position = 12,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.HasQualityControl,
                Setter = static (ref global::Shared.Common.Entities.Product obj, bool value) => obj.HasQualityControl = value,
                Name = "HasQualityControl",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("HasQualityControl", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = Boolean,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // A settable bool flag whose setter lambda assigns the incoming value unchanged.
            properties[13] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
            {
                // Position 13. The non-nullable flags report the declared bool type, which as a
                // value type has no null state.
                Position = 13,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.CanBePurchased,
                Setter = static (ref global::Shared.Common.Entities.Product obj, bool value) => obj.CanBePurchased = value,
                Name = "CanBePurchased",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("CanBePurchased", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = Boolean,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // CanBeSold has the same structure as CanBePurchased but its own delegates, so writing
            // one leaves the other untouched.
            properties[14] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
            {
                // Position 14, the last of the four settable bool members at 11 to 14 in Product's
                // own block.
                Position = 14,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.CanBeSold,
                Setter = static (ref global::Shared.Common.Entities.Product obj, bool value) => obj.CanBeSold = value,
                Name = "CanBeSold",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("CanBeSold", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = Boolean,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // This opens the second run of optional Guid identifiers, indices 15 to 18. The
            // object-valued DefaultPurchaseUOM sits at 33.
            properties[15] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
            {
                // Position 15. When unset, the getter returns a Nullable<Guid> with HasValue
                // false, and callers must handle that case.
                Position = 15,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.DefaultPurchaseUOMId,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.DefaultPurchaseUOMId = value,
                Name = "DefaultPurchaseUOMId",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("DefaultPurchaseUOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = Nullable_Guid,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // Optional identifier. Its object-valued DefaultSalesUOM member is at position 34.
            properties[16] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
            {
                // Position 16. There are no non-nullable flags, matching the other Nullable<Guid>
                // members.
                Position = 16,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.DefaultSalesUOMId,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.DefaultSalesUOMId = value,
                Name = "DefaultSalesUOMId",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("DefaultSalesUOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = Nullable_Guid,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // Optional identifier. Its object-valued OperationalUOM member is at position 35.
            // Together with UOMId at 5, this gives four Guid? members whose names match UOM-typed
            // members.
            properties[17] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
            {
                // Position 17. The MemberInfoFactory lambda is not marked static but reads nothing
                // from its surroundings. Each invocation repeats the reflection search.
                Position = 17,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.OperationalUOMId,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.OperationalUOMId = value,
                Name = "OperationalUOMId",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("OperationalUOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = Nullable_Guid,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // The last optional Guid identifier in Product's own block. PackagingMaterialType
            // follows at 36.
            properties[18] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
            {
                // Position 18. After it, the array returns to string members at 19 and 20.
                Position = 18,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.PackagingMaterialTypeId,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.PackagingMaterialTypeId = value,
                Name = "PackagingMaterialTypeId",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("PackagingMaterialTypeId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = Nullable_Guid,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // A string member with both non-nullable flags set, like Reference, Name and GTIN. The
            // flags only report annotations; the setter lambda performs no null check of its own.
            properties[19] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, string>
            {
                // Position 19. The getter returns the stored string reference itself, without
                // copying.
                Position = 19,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.Barcode,
                Setter = static (ref global::Shared.Common.Entities.Product obj, string value) => obj.Barcode = value,
                Name = "Barcode",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("Barcode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = String,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // The last string member. The bare name String on its PropertyType line is an
            // expression, so member lookup inside this class finds the provider's String shape
            // member, not the System.String type.
            properties[20] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, string>
            {
                // Position 20. The getter and setter go straight to AltReference with no
                // conversion.
                Position = 20,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.AltReference,
                Setter = static (ref global::Shared.Common.Entities.Product obj, string value) => obj.AltReference = value,
                Name = "AltReference",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("AltReference", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = String,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // An enum member. PropertyType reads the provider's PropertyRequirement shape member,
            // as do all five requirement entries at 21 to 25.
            properties[21] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Enums.PropertyRequirement>
            {
                // Position 21. An enum is a value type, so both non-nullable flags are set and the
                // getter returns a copy.
                Position = 21,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.EggProductionSystemRequirement,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Enums.PropertyRequirement value) => obj.EggProductionSystemRequirement = value,
                Name = "EggProductionSystemRequirement",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggProductionSystemRequirement", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.PropertyRequirement), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = PropertyRequirement,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // A requirement enum member. The read-only HasEggProducerCode flag at 46 is a separate
            // entry whose getter calls the entity's own property.
            properties[22] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Enums.PropertyRequirement>
            {
                // Position 22. The setter lambda assigns any PropertyRequirement value, including
                // numbers the enum does not name, because an enum assignment does not check range.
                Position = 22,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.EggProducerCodeRequirement,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Enums.PropertyRequirement value) => obj.EggProducerCodeRequirement = value,
                Name = "EggProducerCodeRequirement",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggProducerCodeRequirement", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.PropertyRequirement), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = PropertyRequirement,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // A requirement enum member, matched by reflection on the exact enum type
            // PropertyRequirement as its return type.
            properties[23] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Enums.PropertyRequirement>
            {
                // Position 23. The requirement entries carry setters, unlike the Has flags, so
                // they can be written back through this shape.
                Position = 23,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.LayDateRequirement,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Enums.PropertyRequirement value) => obj.LayDateRequirement = value,
                Name = "LayDateRequirement",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("LayDateRequirement", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.PropertyRequirement), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = PropertyRequirement,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // A requirement enum member whose getter returns the current value by copy.
            properties[24] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Enums.PropertyRequirement>
            {
                // Position 24. HasProductionDate at 48 is a separate, read-only entry; any
                // relation between the two is up to the entity's getters.
                Position = 24,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.ProductionDateRequirement,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Enums.PropertyRequirement value) => obj.ProductionDateRequirement = value,
                Name = "ProductionDateRequirement",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductionDateRequirement", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.PropertyRequirement), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = PropertyRequirement,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // The last of the five requirement enum members, 21 to 25.
            properties[25] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Enums.PropertyRequirement>
            {
                // Position 25. After it come the object-valued members whose generic type
                // arguments carry ? annotations.
                Position = 25,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.BestBeforeDateRequirement,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Enums.PropertyRequirement value) => obj.BestBeforeDateRequirement = value,
                Name = "BestBeforeDateRequirement",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("BestBeforeDateRequirement", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.PropertyRequirement), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = PropertyRequirement,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // The ? on ProductType is a nullable reference annotation, allowed by the annotations
            // context at the top. It does not exist at run time, which is why typeof in the lookup
            // names plain ProductType.
            properties[26] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductType?>
            {
                // Position 26. Both non-nullable flags are omitted, matching the ? annotation, and
                // PropertyType reads the provider's ProductType shape.
                Position = 26,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.ProductType,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Entities.ProductType? value) => obj.ProductType = value,
                Name = "ProductType",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductType", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.ProductType), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = ProductType,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // A UOM-typed member. Its PropertyType reads the same UOM shape member as
            // DefaultPurchaseUOM, DefaultSalesUOM and OperationalUOM at 33 to 35.
            properties[27] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM?>
            {
                // Position 27. The setter lambda accepts null and assigns only the UOM property.
                // Any effect on UOMId at 5 depends on the entity's own setter.
                Position = 27,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.UOM,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Entities.UOM? value) => obj.UOM = value,
                Name = "UOM",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("UOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = UOM,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // An optional object member. The getter returns whatever EggGrade currently holds,
            // null included.
            properties[28] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.EggGrade?>
            {
                // Position 28. The EggGrade shape member is read only by this entry in the array.
                Position = 28,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.EggGrade,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Entities.EggGrade? value) => obj.EggGrade = value,
                Name = "EggGrade",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggGrade", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.EggGrade), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = EggGrade,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // An optional object member. The setter lambda stores whatever is passed, null
            // included, through the entity's EggProductionSystem setter.
            properties[29] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.EggProductionSystem?>
            {
                // Position 29. The reflection lookup matches EggProductionSystem as the return
                // type, with no index parameters.
                Position = 29,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.EggProductionSystem,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Entities.EggProductionSystem? value) => obj.EggProductionSystem = value,
                Name = "EggProductionSystem",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggProductionSystem", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.EggProductionSystem), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = EggProductionSystem,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // An optional object member. Its EggSize shape is distinct from the
            // List_ProductEggSizeMapping shape at 38.
            properties[30] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.EggSize?>
            {
                // Position 30. The non-nullable flags are absent, as they are on every ?-annotated
                // member here.
                Position = 30,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.EggSize,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Entities.EggSize? value) => obj.EggSize = value,
                Name = "EggSize",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.EggSize), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = EggSize,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // An optional object member, read and written by its own static lambdas.
            properties[31] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.EggDefect?>
            {
                // Position 31. The generic argument EggDefect? and the typeof(EggDefect) in the
                // lookup name the same runtime type, since the annotation is erased.
                Position = 31,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.EggDefect,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Entities.EggDefect? value) => obj.EggDefect = value,
                Name = "EggDefect",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggDefect", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.EggDefect), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = EggDefect,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // An optional object member whose identifier sits at position 10.
            properties[32] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.StockTrackingType?>
            {
                // Position 32, the last single object member before the three UOM-typed ones.
                Position = 32,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.StockTrackingType,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Entities.StockTrackingType? value) => obj.StockTrackingType = value,
                Name = "StockTrackingType",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("StockTrackingType", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.StockTrackingType), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = StockTrackingType,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // The second UOM-typed member. PropertyType reads the UOM shape member again, as
            // entries 27, 34 and 35 do.
            properties[33] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM?>
            {
                // Position 33. The Name string must match the entity property exactly for the
                // lookup to succeed, because GetProperty without the IgnoreCase flag matches names
                // case-sensitively.
                Position = 33,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.DefaultPurchaseUOM,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Entities.UOM? value) => obj.DefaultPurchaseUOM = value,
                Name = "DefaultPurchaseUOM",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("DefaultPurchaseUOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = UOM,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // The third UOM-typed member, with delegates bound to DefaultSalesUOM.
            properties[34] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM?>
            {
                // Position 34. The setter lambda assigns the given UOM reference, or null.
                Position = 34,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.DefaultSalesUOM,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Entities.UOM? value) => obj.DefaultSalesUOM = value,
                Name = "DefaultSalesUOM",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("DefaultSalesUOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = UOM,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // The last UOM-typed member. Its getter and setter touch only OperationalUOM, not
            // OperationalUOMId at 17.
            properties[35] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM?>
            {
                // Position 35. The reflection lookup matches the UOM return type, the same one
                // used at 27, 33 and 34.
                Position = 35,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.OperationalUOM,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Entities.UOM? value) => obj.OperationalUOM = value,
                Name = "OperationalUOM",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("OperationalUOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = UOM,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // An optional object member whose identifier sits at position 18.
            properties[36] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.PackagingMaterialType?>
            {
                // Position 36, the last single object member. The list-typed members follow from
                // 37 to 44.
                Position = 36,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.PackagingMaterialType,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Entities.PackagingMaterialType? value) => obj.PackagingMaterialType = value,
                Name = "PackagingMaterialType",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("PackagingMaterialType", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.PackagingMaterialType), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = PackagingMaterialType,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // The first of eight list members, 37 to 44. Their type arguments carry no ?
            // annotation, yet the non-nullable flags are omitted, leaving them at their defaults.
            properties[37] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM>>
            {
                // Position 37. The getter returns the list reference itself, so a caller that adds
                // to it changes the entity's own list. The setter replaces the whole list.
                Position = 37,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.BOMs,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM> value) => obj.BOMs = value,
                Name = "BOMs",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("BOMs", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM>), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = List_BOM,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // A list member whose shape, List_ProductEggSizeMapping, describes the whole list
            // rather than a single element.
            properties[38] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductEggSizeMapping>>
            {
                // Position 38. The lookup names the constructed type List<ProductEggSizeMapping>,
                // so a property typed as another collection type would not match.
                Position = 38,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.ProductEggSizeMappings,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductEggSizeMapping> value) => obj.ProductEggSizeMappings = value,
                Name = "ProductEggSizeMappings",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductEggSizeMappings", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductEggSizeMapping>), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = List_ProductEggSizeMapping,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // A list member. The setter lambda assigns the given list reference as it is, null
            // included.
            properties[39] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackaging>>
            {
                // Position 39. PropertyType reads the provider's List_ProductPackaging member.
                Position = 39,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.ProductPackagings,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackaging> value) => obj.ProductPackagings = value,
                Name = "ProductPackagings",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductPackagings", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackaging>), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = List_ProductPackaging,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // A list member with ProductSupplier elements, reached through its own static getter
            // and setter.
            properties[40] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductSupplier>>
            {
                // Position 40. The reflection lookup requires the exact return type
                // List<ProductSupplier>.
                Position = 40,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.ProductSuppliers,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductSupplier> value) => obj.ProductSuppliers = value,
                Name = "ProductSuppliers",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductSuppliers", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductSupplier>), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = List_ProductSupplier,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // ProductUoms holds ProductUom elements, a different element type from the UOM members
            // above, and is described by List_ProductUom.
            properties[41] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductUom>>
            {
                // Position 41. The Name string keeps the casing ProductUoms, which GetProperty
                // must match exactly.
                Position = 41,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.ProductUoms,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductUom> value) => obj.ProductUoms = value,
                Name = "ProductUoms",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductUoms", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductUom>), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = List_ProductUom,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // A list member with the longest name in the array. The name appears in the getter,
            // the setter, the Name string and the lookup string.
            properties[42] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>>
            {
                // Position 42. Like the other list entries, it reports public getter and setter
                // accessors.
                Position = 42,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.ProductHandlingUnitTypeMappings,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> value) => obj.ProductHandlingUnitTypeMappings = value,
                Name = "ProductHandlingUnitTypeMappings",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductHandlingUnitTypeMappings", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = List_ProductHandlingUnitTypeMapping,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // A list member whose shape is List_PackSpecProduct.
            properties[43] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct>>
            {
                // Position 43. The getter hands back the entity's list instance, not a copy.
                Position = 43,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.PackSpecProducts,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct> value) => obj.PackSpecProducts = value,
                Name = "PackSpecProducts",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("PackSpecProducts", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct>), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = List_PackSpecProduct,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // The last of the eight list members.
            properties[44] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>>
            {
                // Position 44, the final entry in Product's own settable block before the
                // read-only flags.
                Position = 44,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.EggGraderProductMappings,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping> value) => obj.EggGraderProductMappings = value,
                Name = "EggGraderProductMappings",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggGraderProductMappings", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = List_EggGraderProductMapping,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // The first read-only entry. It has no Setter and no IsSetterPublic, so this shape can
            // read the flag but offers no way to write it. Its attributes are supplied by the
            // __AttributeFactory_Product_HasEggProductionSystem member.
            properties[45] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
            {
                // Position 45. Its getter calls the entity's HasEggProductionSystem property; how
                // that value relates to the requirement at 21 is decided by that property, not
                // here.
                Position = 45,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.HasEggProductionSystem,
                AttributeFactory = __AttributeFactory_Product_HasEggProductionSystem,
                Name = "HasEggProductionSystem",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("HasEggProductionSystem", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = Boolean,
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            };
            // A read-only bool with its own attribute factory,
            // __AttributeFactory_Product_HasEggProducerCode.
            properties[46] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
            {
                // Position 46. Only IsGetterPublic and IsGetterNonNullable are set; no setter
                // flags apply because there is no setter.
                Position = 46,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.HasEggProducerCode,
                AttributeFactory = __AttributeFactory_Product_HasEggProducerCode,
                Name = "HasEggProducerCode",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("HasEggProducerCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = Boolean,
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            };
            // A read-only bool whose attributes come from __AttributeFactory_Product_HasLayDate.
            properties[47] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
            {
                // Position 47. The value comes from calling the entity's HasLayDate getter each
                // time the delegate runs.
                Position = 47,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.HasLayDate,
                AttributeFactory = __AttributeFactory_Product_HasLayDate,
                Name = "HasLayDate",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("HasLayDate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = Boolean,
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            };
            // A read-only bool whose attributes come from
            // __AttributeFactory_Product_HasProductionDate.
            properties[48] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
            {
                // Position 48. The lookup still uses Instance, Public and NonPublic flags with
                // return type System.Boolean.
                Position = 48,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.HasProductionDate,
                AttributeFactory = __AttributeFactory_Product_HasProductionDate,
                Name = "HasProductionDate",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("HasProductionDate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = Boolean,
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            };
            // The last read-only flag, whose attributes come from
            // __AttributeFactory_Product_HasBestBeforeDate.
            properties[49] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
            {
                // Position 49. After it, the array moves to the six members looked up on
                // BaseDbEntity.
                Position = 49,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.HasBestBeforeDate,
                AttributeFactory = __AttributeFactory_Product_HasBestBeforeDate,
                Name = "HasBestBeforeDate",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.Product).GetProperty("HasBestBeforeDate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = Boolean,
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            };
            // The first of six members, 50 to 55, whose MemberInfoFactory calls
            // typeof(BaseDbEntity).GetProperty. The PropertyInfo is looked up on that type, while
            // the getters and setters still reach the members through a Product instance.
            properties[50] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
            {
                // Position 50. Id is a Nullable<Guid>, so an instance can hold null here until
                // something assigns it.
                Position = 50,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.Id,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.Id = value,
                Name = "Id",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = Nullable_Guid,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // An optional identifier looked up on BaseDbEntity. It reads the provider's
            // Nullable_Guid member like the other Guid? entries.
            properties[51] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
            {
                // Position 51. The setter lambda writes the given value, null included, with no
                // checks of its own.
                Position = 51,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.CreatedByUserId,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.CreatedByUserId = value,
                Name = "CreatedByUserId",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = Nullable_Guid,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // An optional identifier looked up on BaseDbEntity, with static getter and setter like
            // CreatedByUserId.
            properties[52] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
            {
                // Position 52, the last Nullable<Guid> entry in the array.
                Position = 52,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.UpdatedByUserId,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.UpdatedByUserId = value,
                Name = "UpdatedByUserId",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = Nullable_Guid,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // A DateTime member. As a value type it is reported non-nullable, and the setter
            // writes the given value, Kind included, with no conversion.
            properties[53] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.DateTime>
            {
                // Position 53. The lookup names typeof(System.DateTime) on BaseDbEntity.
                Position = 53,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.CreatedAt,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.DateTime value) => obj.CreatedAt = value,
                Name = "CreatedAt",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = DateTime,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // A DateTime member looked up on BaseDbEntity. It has its own delegates, so writing it
            // does not touch CreatedAt.
            properties[54] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.DateTime>
            {
                // Position 54. Both non-nullable flags are set because DateTime cannot be null.
                Position = 54,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.UpdatedAt,
                Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.DateTime value) => obj.UpdatedAt = value,
                Name = "UpdatedAt",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = DateTime,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // A settable bool looked up on BaseDbEntity. It reads the same Boolean shape member as
            // the other bool entries.
            properties[55] = new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
            {
                // Position 55 is the final slot: the array length 56 minus one.
                Position = 55,
                Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.IsDeleted,
                Setter = static (ref global::Shared.Common.Entities.Product obj, bool value) => obj.IsDeleted = value,
                Name = "IsDeleted",
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
                PropertyType = Boolean,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // Returns the filled array directly. It is a plain mutable array, so a caller that
            // replaces an element changes that instance; the next call builds a fresh one.
            return properties;
        }
    }
}
