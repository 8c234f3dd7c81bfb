/*
 * Supplies PolyType shape descriptions for two entity types as part of a partial provider class.
 * The EggGraderProduct property caches its shape in a backing field and builds it through
 * __Create_EggGraderProduct, which passes its property and constructor factories as method groups
 * so they run only when the shape asks for them. For EggGraderLayingHouse, each property entry
 * pairs a static ref-based getter and setter with a reflection lookup that runs on demand. Its
 * constructor entry builds instances through the parameterless constructor. Member types are
 * described by other shape properties of the class, such as Nullable_Guid, EggGrader and Location,
 * which are read when these factories run.
 */
#nullable enable annotations
#pragma warning disable

namespace PolyType.SourceGenerator;

using global::PolyType;
using global::PolyType.Abstractions;
using global::Shared.Common.Entities;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Reflection;
using SourceGenCtorArg0 = PolyType.SourceGenModel.EmptyArgumentState;

internal sealed partial class TypeShapeProvider_QR : PolyType.SourceGenModel.SourceGenTypeShapeProvider
{
    /// <summary>
    /// Public entry point for the EggGraderProduct shape; once __EggGraderProduct is non-null,
    /// every read returns that stored instance without building anything.
    /// </summary>
    public ITypeShape<EggGraderProduct> EggGraderProduct
    {
        // The null-coalescing check short-circuits after the field has been set. While the field
        // is still null, __Create_EggGraderProduct() is evaluated before __Init_Singleton is
        // entered, so each such read builds a fresh shape and hands it over together with the
        // field by reference.
        get => __EggGraderProduct ?? __Init_Singleton(ref __EggGraderProduct, __Create_EggGraderProduct());
    }

    /// <summary>
    /// Builds ten property shapes with Position 0 through 9. The four members declared on
    /// EggGraderLayingHouse come first, then the six key and audit members whose reflection lookup
    /// targets BaseDbEntity. A new array is created on every call, so any caching depends on
    /// whoever invokes this factory.
    /// </summary>
    private IPropertyShape[] __CreateProperties_EggGraderLayingHouse()
    {
        // Getters and setters take the instance by ref and are static lambdas, so they capture
        // nothing. Reference-typed setters use value! to assign a possibly null value. Only the
        // DateTime and Boolean entries set IsGetterNonNullable and IsSetterNonNullable.
        return new PolyType.Abstractions.IPropertyShape[]
        {
            new PolyType.SourceGenModel.SourceGenPropertyShape<EggGraderLayingHouse, System.Nullable<System.Guid>>
            {
                // Position matches the entry's index in the array. DeclaringType casts the
                // EggGraderLayingHouse shape to IObjectTypeShape, which throws
                // InvalidCastException if that property returns another kind of shape.
                // MemberInfoFactory asks reflection for a public or non-public instance property
                // with this name, this return type and no index parameters. It yields null when
                // nothing matches, and it runs only when invoked.
                Position = 0,
                Name = "EggGraderId",
                DeclaringType = (IObjectTypeShape<EggGraderLayingHouse>)EggGraderLayingHouse,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.EggGraderId,
                Setter = static (ref obj, value) => obj.EggGraderId = value,
                MemberInfoFactory = static () => typeof(EggGraderLayingHouse).GetProperty("EggGraderId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(System.Nullable<System.Guid>), System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<EggGraderLayingHouse, System.Nullable<System.Guid>>
            {
                Position = 1,
                Name = "LocationId",
                DeclaringType = (IObjectTypeShape<EggGraderLayingHouse>)EggGraderLayingHouse,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.LocationId,
                Setter = static (ref obj, value) => obj.LocationId = value,
                MemberInfoFactory = static () => typeof(EggGraderLayingHouse).GetProperty("LocationId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(System.Nullable<System.Guid>), System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<EggGraderLayingHouse, EggGrader?>
            {
                Position = 2,
                Name = "EggGrader",
                DeclaringType = (IObjectTypeShape<EggGraderLayingHouse>)EggGraderLayingHouse,
                PropertyType = EggGrader,
                Getter = static (ref obj) => obj.EggGrader,
                Setter = static (ref obj, value) => obj.EggGrader = value!,
                MemberInfoFactory = static () => typeof(EggGraderLayingHouse).GetProperty("EggGrader", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(EggGrader), System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<EggGraderLayingHouse, Location?>
            {
                Position = 3,
                Name = "Location",
                DeclaringType = (IObjectTypeShape<EggGraderLayingHouse>)EggGraderLayingHouse,
                PropertyType = Location,
                Getter = static (ref obj) => obj.Location,
                Setter = static (ref obj, value) => obj.Location = value!,
                MemberInfoFactory = static () => typeof(EggGraderLayingHouse).GetProperty("Location", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(Location), System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<EggGraderLayingHouse, System.Nullable<System.Guid>>
            {
                Position = 4,
                Name = "Id",
                DeclaringType = (IObjectTypeShape<EggGraderLayingHouse>)EggGraderLayingHouse,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.Id,
                Setter = static (ref obj, value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("Id", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(System.Nullable<System.Guid>), System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<EggGraderLayingHouse, System.Nullable<System.Guid>>
            {
                Position = 5,
                Name = "CreatedByUserId",
                DeclaringType = (IObjectTypeShape<EggGraderLayingHouse>)EggGraderLayingHouse,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.CreatedByUserId,
                Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("CreatedByUserId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(System.Nullable<System.Guid>), System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<EggGraderLayingHouse, System.Nullable<System.Guid>>
            {
                Position = 6,
                Name = "UpdatedByUserId",
                DeclaringType = (IObjectTypeShape<EggGraderLayingHouse>)EggGraderLayingHouse,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.UpdatedByUserId,
                Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("UpdatedByUserId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(System.Nullable<System.Guid>), System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<EggGraderLayingHouse, System.DateTime>
            {
                Position = 7,
                Name = "CreatedAt",
                DeclaringType = (IObjectTypeShape<EggGraderLayingHouse>)EggGraderLayingHouse,
                PropertyType = DateTime,
                Getter = static (ref obj) => obj.CreatedAt,
                Setter = static (ref obj, value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("CreatedAt", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(System.DateTime), System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<EggGraderLayingHouse, System.DateTime>
            {
                Position = 8,
                Name = "UpdatedAt",
                DeclaringType = (IObjectTypeShape<EggGraderLayingHouse>)EggGraderLayingHouse,
                PropertyType = DateTime,
                Getter = static (ref obj) => obj.UpdatedAt,
                Setter = static (ref obj, value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("UpdatedAt", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(System.DateTime), System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<EggGraderLayingHouse, System.Boolean>
            {
                Position = 9,
                Name = "IsDeleted",
                DeclaringType = (IObjectTypeShape<EggGraderLayingHouse>)EggGraderLayingHouse,
                PropertyType = Boolean,
                Getter = static (ref obj) => obj.IsDeleted,
                Setter = static (ref obj, value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("IsDeleted", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool), System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        };
    }

    /// <summary>
    /// Describes creating EggGraderLayingHouse through its parameterless constructor.
    /// SourceGenCtorArg0 aliases EmptyArgumentState, so no argument state is carried between steps.
    /// </summary>
    private IConstructorShape __CreateConstructor_EggGraderLayingHouse()
    {
        // DefaultConstructor is the delegate that actually creates instances. MethodBaseFactory
        // only locates the matching ConstructorInfo through reflection when asked, returning null
        // if no parameterless instance constructor is found.
        return new PolyType.SourceGenModel.SourceGenConstructorShape<EggGraderLayingHouse, SourceGenCtorArg0>
        {
            DeclaringType = (IObjectTypeShape<EggGraderLayingHouse>)EggGraderLayingHouse,
            DefaultConstructor = static () => new EggGraderLayingHouse(),
            MethodBaseFactory = static () => typeof(EggGraderLayingHouse).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, System.Type.EmptyTypes, null),
            IsPublic = true,
        };
    }

    /// <summary>
    /// Builds the EggGraderProduct object shape without enumerating its members. Both factories are
    /// passed as method groups, so __CreateProperties_EggGraderProduct and
    /// __CreateConstructor_EggGraderProduct run only when the shape requests them.
    /// </summary>
    private ITypeShape<EggGraderProduct> __Create_EggGraderProduct()
    {
        var shape = new PolyType.SourceGenModel.SourceGenObjectTypeShape<EggGraderProduct>
        {
            PropertiesFactory = __CreateProperties_EggGraderProduct,
            ConstructorFactory = __CreateConstructor_EggGraderProduct,
        };
        // Provider is assigned after the initializer, so the shape holds a reference back to this
        // provider instance before the getter stores or returns it.
        shape.Provider = this;
        // Returned as ITypeShape<EggGraderProduct>, the type that both the backing field and the
        // public property expose.
        return shape;
    }
}
