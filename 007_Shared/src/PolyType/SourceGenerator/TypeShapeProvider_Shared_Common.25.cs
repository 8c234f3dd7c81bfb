/*
 * Describes two types to the PolyType shape model. PackSpecWarehouse is a mutable object with a
 * parameterless constructor and ten read-write properties. PaginatedResult<Carrier> is an object
 * whose five properties are read-only and whose values arrive through a five-argument constructor.
 * The PaginatedResult_Carrier property caches its shape in a backing field, building it on first
 * use with __Create_PaginatedResult_Carrier, which only stores the property and constructor
 * factories. Those factories build their arrays and shapes when invoked, and each element points
 * back to its owner through the cached type-shape properties, so the owning shape must already be
 * reachable when any factory runs.
 */
namespace PolyType.SourceGenerator;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using PolyType;

internal sealed partial class TypeShapeProvider_Shared_Common : PolyType.SourceGenModel.SourceGenTypeShapeProvider
{    
    /// <summary>
    /// Reads the cached field first. On null it builds a new shape and hands it, with the field
    /// passed by reference, to __Init_Singleton, returning what that call gives back. The shape is
    /// built before __Init_Singleton runs, so two readers that both see null can each build one.
    /// Once the field is set, reads return it without building anything.
    /// </summary>
    public ITypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>> PaginatedResult_Carrier => __PaginatedResult_Carrier ?? __Init_Singleton(ref __PaginatedResult_Carrier, __Create_PaginatedResult_Carrier());

    /// <summary>
    /// Builds one property shape per member of PackSpecWarehouse, with Position 0 to 9 in array
    /// order. Each getter and setter is a static lambda taking the instance by reference, so
    /// nothing is captured and the value is read or written directly rather than through
    /// reflection. DeclaringType casts the PackSpecWarehouse shape to IObjectTypeShape; if that
    /// shape were not an object shape, the cast would throw InvalidCastException while this array
    /// is built.
    /// </summary>
    private PolyType.Abstractions.IPropertyShape[] __CreateProperties_PackSpecWarehouse() => new PolyType.Abstractions.IPropertyShape[]
    {
        new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecWarehouse, global::System.Nullable<global::System.Guid>>
        {
            // PackSpecId holds a Guid? and reuses the shared Nullable_Guid shape. Null is a valid
            // value, so neither IsGetterNonNullable nor IsSetterNonNullable is set, unlike the
            // DateTime and Boolean members further down.
            Position = 0,
            Name = "PackSpecId",
            DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecWarehouse>)PackSpecWarehouse,
            PropertyType = Nullable_Guid,
            Getter = static (ref obj) => obj.PackSpecId,
            Setter = static (ref obj, value) => obj.PackSpecId = value,
            MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecWarehouse).GetProperty("PackSpecId", PolyType.Utilities.ReflectionHelpers.AllInstanceMembers, null, typeof(global::System.Nullable<global::System.Guid>), Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsSetterPublic = true,
        },
        new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecWarehouse, global::System.Nullable<global::System.Guid>>
        {
            // The reflection lookup asks for a property named LocationId whose type is exactly
            // Guid? and which takes no index arguments (Type.EmptyTypes). Renaming the property or
            // changing its type makes GetProperty return null when MemberInfoFactory is invoked,
            // while the lambdas above would fail to compile instead.
            Position = 1,
            Name = "LocationId",
            DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecWarehouse>)PackSpecWarehouse,
            PropertyType = Nullable_Guid,
            Getter = static (ref obj) => obj.LocationId,
            Setter = static (ref obj, value) => obj.LocationId = value,
            MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecWarehouse).GetProperty("LocationId", PolyType.Utilities.ReflectionHelpers.AllInstanceMembers, null, typeof(global::System.Nullable<global::System.Guid>), Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsSetterPublic = true,
        },
        new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecWarehouse, global::Shared.Common.Entities.PackSpec>
        {
            // PackSpec and Location are reference-typed members whose PropertyType points at their
            // own object shapes, so walking this shape leads into those types' properties in turn.
            // Like the Guid? members, both leave the non-nullable flags unset.
            Position = 2,
            Name = "PackSpec",
            DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecWarehouse>)PackSpecWarehouse,
            PropertyType = PackSpec,
            Getter = static (ref obj) => obj.PackSpec,
            Setter = static (ref obj, value) => obj.PackSpec = value,
            MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecWarehouse).GetProperty("PackSpec", PolyType.Utilities.ReflectionHelpers.AllInstanceMembers, null, typeof(global::Shared.Common.Entities.PackSpec), Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsSetterPublic = true,
        },
        new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecWarehouse, global::Shared.Common.Entities.Location>
        {
            Position = 3,
            Name = "Location",
            DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecWarehouse>)PackSpecWarehouse,
            PropertyType = Location,
            Getter = static (ref obj) => obj.Location,
            Setter = static (ref obj, value) => obj.Location = value,
            MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecWarehouse).GetProperty("Location", PolyType.Utilities.ReflectionHelpers.AllInstanceMembers, null, typeof(global::Shared.Common.Entities.Location), Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsSetterPublic = true,
        },
        new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecWarehouse, global::System.Nullable<global::System.Guid>>
        {
            // From Id onward the members are inherited. MemberInfoFactory searches
            // typeof(BaseDbEntity) rather than PackSpecWarehouse, while the getter and setter
            // still reach them through a PackSpecWarehouse reference. A lookup on the wrong
            // declaring type would return null.
            Position = 4,
            Name = "Id",
            DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecWarehouse>)PackSpecWarehouse,
            PropertyType = Nullable_Guid,
            Getter = static (ref obj) => obj.Id,
            Setter = static (ref obj, value) => obj.Id = value,
            MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", PolyType.Utilities.ReflectionHelpers.AllInstanceMembers, null, typeof(global::System.Nullable<global::System.Guid>), Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsSetterPublic = true,
        },
        new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecWarehouse, global::System.Nullable<global::System.Guid>>
        {
            // CreatedByUserId follows the same pattern as Id: a Guid? value whose metadata is
            // looked up on BaseDbEntity.
            Position = 5,
            Name = "CreatedByUserId",
            DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecWarehouse>)PackSpecWarehouse,
            PropertyType = Nullable_Guid,
            Getter = static (ref obj) => obj.CreatedByUserId,
            Setter = static (ref obj, value) => obj.CreatedByUserId = value,
            MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", PolyType.Utilities.ReflectionHelpers.AllInstanceMembers, null, typeof(global::System.Nullable<global::System.Guid>), Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsSetterPublic = true,
        },
        new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecWarehouse, global::System.Nullable<global::System.Guid>>
        {
            Position = 6,
            Name = "UpdatedByUserId",
            DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecWarehouse>)PackSpecWarehouse,
            PropertyType = Nullable_Guid,
            Getter = static (ref obj) => obj.UpdatedByUserId,
            Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
            MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", PolyType.Utilities.ReflectionHelpers.AllInstanceMembers, null, typeof(global::System.Nullable<global::System.Guid>), Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsSetterPublic = true,
        },
        new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecWarehouse, global::System.DateTime>
        {
            // DateTime is a non-nullable value type, so both IsGetterNonNullable and
            // IsSetterNonNullable are set and the value can never be null.
            Position = 7,
            Name = "CreatedAt",
            DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecWarehouse>)PackSpecWarehouse,
            PropertyType = DateTime,
            Getter = static (ref obj) => obj.CreatedAt,
            Setter = static (ref obj, value) => obj.CreatedAt = value,
            MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", PolyType.Utilities.ReflectionHelpers.AllInstanceMembers, null, typeof(global::System.DateTime), Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsSetterPublic = true,
            IsGetterNonNullable = true,
            IsSetterNonNullable = true,
        },
        new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecWarehouse, global::System.DateTime>
        {
            // Positions run contiguously from 0 and match array order. A member inserted here
            // would shift the Position of every later entry.
            Position = 8,
            Name = "UpdatedAt",
            DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecWarehouse>)PackSpecWarehouse,
            PropertyType = DateTime,
            Getter = static (ref obj) => obj.UpdatedAt,
            Setter = static (ref obj, value) => obj.UpdatedAt = value,
            MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", PolyType.Utilities.ReflectionHelpers.AllInstanceMembers, null, typeof(global::System.DateTime), Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsSetterPublic = true,
            IsGetterNonNullable = true,
            IsSetterNonNullable = true,
        },
        new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecWarehouse, global::System.Boolean>
        {
            // IsDeleted is the last of the ten members and, being a Boolean value type, also
            // carries both non-nullable flags.
            Position = 9,
            Name = "IsDeleted",
            DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecWarehouse>)PackSpecWarehouse,
            PropertyType = Boolean,
            Getter = static (ref obj) => obj.IsDeleted,
            Setter = static (ref obj, value) => obj.IsDeleted = value,
            MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", PolyType.Utilities.ReflectionHelpers.AllInstanceMembers, null, typeof(global::System.Boolean), Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsSetterPublic = true,
            IsGetterNonNullable = true,
            IsSetterNonNullable = true,
        },
    };
    /// <summary>
    /// Describes construction of PackSpecWarehouse through its parameterless constructor.
    /// EmptyArgumentState is the argument-state type because no arguments are gathered.
    /// DefaultConstructor calls new() directly, and MethodBaseFactory resolves a parameterless
    /// constructor by reflection, using Type.EmptyTypes, only when it is invoked.
    /// </summary>
    private PolyType.Abstractions.IConstructorShape __CreateConstructor_PackSpecWarehouse() => new PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.PackSpecWarehouse, PolyType.SourceGenModel.EmptyArgumentState>
    {
        DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecWarehouse>)PackSpecWarehouse,
        DefaultConstructor = static () => new global::Shared.Common.Entities.PackSpecWarehouse(),
        MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.PackSpecWarehouse).GetConstructor(PolyType.Utilities.ReflectionHelpers.AllInstanceMembers, binder: null, Type.EmptyTypes, modifiers: null),
        IsPublic = true,
    };

    /// <summary>
    /// Creates the PaginatedResult&lt;Carrier&gt; shape without building any of its parts.
    /// PropertiesFactory and ConstructorFactory receive method groups, so neither the property
    /// array nor the constructor shape is created here. This matters because both factories read
    /// PaginatedResult_Carrier, whose field is still null while this method runs. Calling them here
    /// would re-enter this method through that property.
    /// </summary>
    private ITypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>> __Create_PaginatedResult_Carrier()
    {
        var shape = new PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>>
        {
            PropertiesFactory = __CreateProperties_PaginatedResult_Carrier,
            ConstructorFactory = __CreateConstructor_PaginatedResult_Carrier,
        };

        // Provider is assigned after the object initializer, linking the shape to this provider
        // instance before it is returned to PaginatedResult_Carrier for caching.
        shape.Provider = this;
        return shape;
    }
    /// <summary>
    /// Lists the five members of PaginatedResult&lt;Carrier&gt;. None has a Setter or
    /// IsSetterPublic, so these property shapes are read-only and an instance can be filled only
    /// through the constructor shape below. All five are flagged IsGetterNonNullable.
    /// </summary>
    private PolyType.Abstractions.IPropertyShape[] __CreateProperties_PaginatedResult_Carrier() => new PolyType.Abstractions.IPropertyShape[]
    {
        new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>, global::System.Int32>
        {
            // TotalItems, PageSize, TotalPages and CurrentPage are Int32 values sharing the Int32
            // shape. Position orders the properties only: Items is last here at Position 4 but
            // first (A_0) in the constructor tuple, so property order and argument order differ.
            Position = 0,
            Name = "TotalItems",
            DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>>)PaginatedResult_Carrier,
            PropertyType = Int32,
            Getter = static (ref obj) => obj.TotalItems,
            MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>).GetProperty("TotalItems", PolyType.Utilities.ReflectionHelpers.AllInstanceMembers, null, typeof(global::System.Int32), Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>, global::System.Int32>
        {
            Position = 1,
            Name = "PageSize",
            DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>>)PaginatedResult_Carrier,
            PropertyType = Int32,
            Getter = static (ref obj) => obj.PageSize,
            MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>).GetProperty("PageSize", PolyType.Utilities.ReflectionHelpers.AllInstanceMembers, null, typeof(global::System.Int32), Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>, global::System.Int32>
        {
            Position = 2,
            Name = "TotalPages",
            DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>>)PaginatedResult_Carrier,
            PropertyType = Int32,
            Getter = static (ref obj) => obj.TotalPages,
            MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>).GetProperty("TotalPages", PolyType.Utilities.ReflectionHelpers.AllInstanceMembers, null, typeof(global::System.Int32), Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>, global::System.Int32>
        {
            Position = 3,
            Name = "CurrentPage",
            DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>>)PaginatedResult_Carrier,
            PropertyType = Int32,
            Getter = static (ref obj) => obj.CurrentPage,
            MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>).GetProperty("CurrentPage", PolyType.Utilities.ReflectionHelpers.AllInstanceMembers, null, typeof(global::System.Int32), Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Carrier>>
        {
            // Items is a List<Carrier> described by List_Carrier. Unlike the entity's
            // reference-typed members, it is flagged non-nullable on read.
            Position = 4,
            Name = "Items",
            DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>>)PaginatedResult_Carrier,
            PropertyType = List_Carrier,
            Getter = static (ref obj) => obj.Items,
            MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>).GetProperty("Items", PolyType.Utilities.ReflectionHelpers.AllInstanceMembers, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Carrier>), Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
    };
    /// <summary>
    /// Describes building PaginatedResult&lt;Carrier&gt; from five arguments held in a
    /// SmallArgumentState over a value tuple, where A_0 is the List&lt;Carrier&gt; and A_1 to A_4
    /// are Int32. Parameter descriptions come from
    /// __CreateConstructorParameters_PaginatedResult_Carrier. Their order must match the tuple
    /// fields, because ParameterizedConstructor passes A_0 through A_4 positionally to the
    /// five-argument constructor.
    /// </summary>
    private PolyType.Abstractions.IConstructorShape __CreateConstructor_PaginatedResult_Carrier() => new PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>, PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Carrier> A_0, global::System.Int32 A_1, global::System.Int32 A_2, global::System.Int32 A_3, global::System.Int32 A_4)>>
    {
        // ArgumentStateConstructor starts from the default tuple. Any argument never written
        // therefore reaches the constructor as null for the list and 0 for each Int32.
        DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>>)PaginatedResult_Carrier,
        ParametersFactory = __CreateConstructorParameters_PaginatedResult_Carrier,
        ArgumentStateConstructor = static () => new(default, 5, 1ul),
        ParameterizedConstructor = static (ref __args) => new(__args.Arguments.A_0, __args.Arguments.A_1, __args.Arguments.A_2, __args.Arguments.A_3, __args.Arguments.A_4),
        MethodBaseFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>).GetConstructor(PolyType.Utilities.ReflectionHelpers.AllInstanceMembers, binder: null, Type.EmptyTypes, modifiers: null),
        IsPublic = true,
    };
}
