/*
 * Describes, for PolyType, the members of the ProductUom entity, the values of the
 * PropertyRequirement enum and the object shape of the Series entity, as part of the shared
 * provider class. Public shape properties return a cached field when it is set; otherwise they
 * build a new shape and pass it, with a reference to the field, to __Init_Singleton. Object shapes
 * get their property and constructor builders as delegates, so those builders run only when the
 * shape invokes them. Each property shape points back to the ProductUom shape and to the shape of
 * its value type, such as Nullable_Guid, Decimal or Boolean, which other members of this class
 * hold.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using PolyType;
using PolyType.Abstractions;
using PolyType.ReferenceForwarders;
using PolyType.SourceGenModel;
namespace PolyType.SourceGenerator
{
internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
{
    /// <summary>
    /// Builds a new array of fifteen property shapes on each call. Each entry pairs static accessor
    /// lambdas for direct access with a lazy reflection lookup that returns the matching
    /// PropertyInfo.
    /// </summary>
    private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductUom()
    {
        // Entries are listed in Position order, own properties first (0 to 8) and then the ones
        // declared on BaseDbEntity (9 to 14). Adding or removing an entry means renumbering every
        // Position after it so each one stays equal to its array index.
        return [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::System.Nullable<global::System.Guid>>
            {
                // Getter reads the property straight off the instance, and Setter takes the
                // instance by ref and assigns it. The lambdas are static and capture nothing, so
                // they allocate no closure. MemberInfoFactory asks reflection for a public or
                // non-public instance property with this exact name, this exact return type and no
                // index parameters. Type.GetProperty returns null when no property matches, so
                // Name and the typeof argument must track any rename or retype of the entity
                // property.
                Position = 0,
                Name = "ProductId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.ProductId,
                Setter = static (ref obj, value) => obj.ProductId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductUom).GetProperty("ProductId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::System.Nullable<global::System.Guid>>
            {
                // Shares the Nullable_Guid value shape with ProductId, Id and the two user-id
                // properties, so all five are described by the same shape object. No non-nullable
                // flags are set because the value type admits null.
                Position = 1,
                Name = "UOMId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.UOMId,
                Setter = static (ref obj, value) => obj.UOMId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductUom).GetProperty("UOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, decimal>
            {
                // The decimal value type cannot hold null, so both getter and setter are marked
                // non-nullable. The nullable properties in this array do not set these two flags.
                Position = 2,
                Name = "ToBaseFactor",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = Decimal,
                Getter = static obj => obj.ToBaseFactor,
                Setter = static (ref obj, value) => obj.ToBaseFactor = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductUom).GetProperty("ToBaseFactor", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, bool>
            {
                // This is the first of five bool properties that all reuse the Boolean shape. Like
                // the other non-nullable value types here, it sets both non-nullable flags.
                Position = 3,
                Name = "UseInCollection",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = Boolean,
                Getter = static obj => obj.UseInCollection,
                Setter = static (ref obj, value) => obj.UseInCollection = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductUom).GetProperty("UseInCollection", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, bool>
            {
                // Has the same layout as UseInCollection and differs only in the name, the
                // accessor target and Position.
                Position = 4,
                Name = "UseInSales",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = Boolean,
                Getter = static obj => obj.UseInSales,
                Setter = static (ref obj, value) => obj.UseInSales = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductUom).GetProperty("UseInSales", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, bool>
            {
                // Has the same layout as the other bool flags. The name passed to GetProperty must
                // match the C# property exactly, because lookup here is case-sensitive.
                Position = 5,
                Name = "UseInPurchase",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = Boolean,
                Getter = static obj => obj.UseInPurchase,
                Setter = static (ref obj, value) => obj.UseInPurchase = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductUom).GetProperty("UseInPurchase", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, bool>
            {
                // This is the last of the entity's own bool flags before the two navigation
                // properties.
                Position = 6,
                Name = "AutoPack",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = Boolean,
                Getter = static obj => obj.AutoPack,
                Setter = static (ref obj, value) => obj.AutoPack = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductUom).GetProperty("AutoPack", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::Shared.Common.Entities.Product>
            {
                // The value type is a reference to another entity, described by the Product shape
                // member of this provider. It sets no non-nullable flags, so the value may be null
                // on read and on write.
                Position = 7,
                Name = "Product",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = Product,
                Getter = static obj => obj.Product,
                Setter = static (ref obj, value) => obj.Product = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductUom).GetProperty("Product", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::Shared.Common.Entities.UOM>
            {
                // The UOM property shares its name with the UOM shape member used for
                // PropertyType. The reflection lookup still searches ProductUom for a property
                // typed as the UOM entity.
                Position = 8,
                Name = "UOM",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = UOM,
                Getter = static obj => obj.UOM,
                Setter = static (ref obj, value) => obj.UOM = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductUom).GetProperty("UOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::System.Nullable<global::System.Guid>>
            {
                // From here on, MemberInfoFactory searches BaseDbEntity, where these properties
                // are declared, while DeclaringType and the accessors still work on ProductUom
                // instances. This works because a ProductUom exposes the base members directly.
                Position = 9,
                Name = "Id",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.Id,
                Setter = static (ref obj, value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::System.Nullable<global::System.Guid>>
            {
                // Inherited from BaseDbEntity like Id; it uses the same nullable Guid shape and
                // has no non-nullable flags.
                Position = 10,
                Name = "CreatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.CreatedByUserId,
                Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::System.Nullable<global::System.Guid>>
            {
                // Mirrors CreatedByUserId. Only the name and accessor target differ.
                Position = 11,
                Name = "UpdatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.UpdatedByUserId,
                Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::System.DateTime>
            {
                // DateTime is a non-nullable value type, so both accessors are flagged
                // non-nullable. It is looked up on BaseDbEntity.
                Position = 12,
                Name = "CreatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = DateTime,
                Getter = static obj => obj.CreatedAt,
                Setter = static (ref obj, value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::System.DateTime>
            {
                // Paired with CreatedAt and set up identically apart from name and Position.
                Position = 13,
                Name = "UpdatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = DateTime,
                Getter = static obj => obj.UpdatedAt,
                Setter = static (ref obj, value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, bool>
            {
                // Last entry, Position 14, giving fifteen properties in all. It is an inherited
                // bool looked up on BaseDbEntity.
                Position = 14,
                Name = "IsDeleted",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = Boolean,
                Getter = static obj => obj.IsDeleted,
                Setter = static (ref obj, value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        ];
    }
    /// <summary>
    /// Describes how to make a ProductUom without arguments, for code that needs a fresh instance
    /// before filling it through the property setters above.
    /// </summary>
    private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_ProductUom()
    {
        // EmptyArgumentState is the argument-state type because the constructor takes no
        // parameters, so there is no argument state to collect.
        return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.ProductUom, global::PolyType.SourceGenModel.EmptyArgumentState>
        {
            // The explicit cast assumes the ProductUom member holds an object shape for this type;
            // any other shape makes it throw InvalidCastException. DefaultConstructor calls the
            // parameterless constructor directly. MethodBaseFactory finds that same constructor by
            // reflection, using an empty parameter list and both public and non-public binding
            // flags.
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
            DefaultConstructor = static () => new global::Shared.Common.Entities.ProductUom(),
            MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.ProductUom).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };
    }
    /// <summary>
    /// Returns the cached shape when the field is non-null. Otherwise __Create_PropertyRequirement
    /// runs first and builds a new shape, and its result goes to __Init_Singleton together with a
    /// reference to the backing field.
    /// </summary>
    public ITypeShape<global::Shared.Common.Enums.PropertyRequirement> PropertyRequirement => __PropertyRequirement ?? __Init_Singleton(ref __PropertyRequirement, __Create_PropertyRequirement());
    /// <summary>
    /// Builds the enum shape with int as its underlying type and attaches this provider.
    /// </summary>
    private ITypeShape<global::Shared.Common.Enums.PropertyRequirement> __Create_PropertyRequirement()
    {
        // The second type argument, int, is the enum's underlying type and matches the value type
        // of the member dictionary.
        var result = new global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Shared.Common.Enums.PropertyRequirement, int>
        {
            // The underlying-type shape comes through a lambda, so the Int32 property is read only
            // when the factory runs, not while this shape is built. The lambda reads an instance
            // member, so it cannot be static, unlike the accessors above.
            UnderlyingTypeFactory = () => Int32,
            Members = __CreateMemberDictionary_PropertyRequirement(),
        };

        // Provider is assigned after the object initializer and before the shape is returned, so
        // no caller sees a shape without a provider.
        result.Provider = this;
        // The caller, the PropertyRequirement property, passes this new instance to
        // __Init_Singleton, which decides what ends up in the field.
        return result;
    }
    /// <summary>
    /// Returns a new dictionary on each call that maps each enum member name to its underlying int
    /// value.
    /// </summary>
    private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_PropertyRequirement()
    {
        // This uses indexer initializers, so a repeated key would overwrite the earlier value
        // rather than throw. The values must match the enum's declared constants.
        return new global::System.Collections.Generic.Dictionary<string, int>
        {
            // For example, the name "Optional" maps to 1, the numeric value a
            // PropertyRequirement.Optional holds.
            ["None"] = 0,
            ["Optional"] = 1,
            ["Required"] = 2,
        };
    }
    /// <summary>
    /// Uses the same lazy pattern as PropertyRequirement: __Create_Series is called only while
    /// __Series is null.
    /// </summary>
    public ITypeShape<global::Shared.Common.Entities.Series> Series => __Series ?? __Init_Singleton(ref __Series, __Create_Series());
    /// <summary>
    /// Builds the object shape for Series and wires in its property and constructor builders
    /// without calling them yet.
    /// </summary>
    private ITypeShape<global::Shared.Common.Entities.Series> __Create_Series()
    {
        // Unlike the enum shape, this one needs no underlying type. Its structure comes entirely
        // from the two factories.
        var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.Series>
        {
            // Both are method groups converted to delegates, so __CreateProperties_Series and
            // __CreateConstructor_Series run only when the shape invokes them. Property shapes can
            // therefore refer to other shapes without building them while this one is being
            // created.
            PropertiesFactory = __CreateProperties_Series,
            ConstructorFactory = __CreateConstructor_Series,
        };

        // The provider link is set here, outside the initializer, as it is for the enum shape,
        // before the new shape goes back to the Series property for caching.
        result.Provider = this;
        return result;
    }
}
}
