#pragma warning disable 1591

namespace PolyType.SourceGenerator
{
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using global::Shared.Common.Entities;
    using global::Shared.Common.Enums;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Reflection;

    internal sealed partial class TypeShapeProvider_QR : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the 19 property shapes of HandlingUnit, with Position values running from 0 to
        /// 18. Entries 13 to 18 (Id, CreatedByUserId, UpdatedByUserId, CreatedAt, UpdatedAt,
        /// IsDeleted) resolve their MemberInfo on BaseDbEntity, the type the factory searches for
        /// them, while their getters and setters still go through a HandlingUnit reference.
        /// IsGetterNonNullable and IsSetterNonNullable are set only for the string, DateTime,
        /// Int32, Boolean and enum properties. The Nullable&lt;Guid&gt; properties,
        /// HandlingUnitType, Series, PackSpec and HandlingUnitProducts carry neither flag, so
        /// consumers should expect null in those.
        /// </summary>
        private IPropertyShape[] __CreateProperties_HandlingUnit()
        {
            // Array order matches Position, so index 10 is Series and index 12 is
            // HandlingUnitProducts. An added property needs the next free Position and must sit at
            // that index. Each MemberInfoFactory calls the Type.GetProperty overload taking name,
            // binding flags, binder, return type and index types. Passing Type.EmptyTypes rules
            // out indexers, and the return type must match exactly, for example Nullable<Guid> for
            // SeriesId. If no property matches, GetProperty returns null rather than throwing. The
            // cast on DeclaringType throws InvalidCastException if this.HandlingUnit is not an
            // object shape.
            return new IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnit, global::System.Nullable<global::System.Guid>> { Position = 0, IsGetterPublic = true, IsSetterPublic = true, Name = "HandlingUnitTypeId", DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnit>)this.HandlingUnit, PropertyType = this.Nullable_Guid, Getter = static (ref obj) => obj.HandlingUnitTypeId, Setter = static (ref obj, value) => obj.HandlingUnitTypeId = value, MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnit).GetProperty("HandlingUnitTypeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null) },
                new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnit, global::System.Nullable<global::System.Guid>> { Position = 1, IsGetterPublic = true, IsSetterPublic = true, Name = "SeriesId", DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnit>)this.HandlingUnit, PropertyType = this.Nullable_Guid, Getter = static (ref obj) => obj.SeriesId, Setter = static (ref obj, value) => obj.SeriesId = value, MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnit).GetProperty("SeriesId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null) },
                new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnit, global::System.String> { Position = 2, IsGetterNonNullable = true, IsSetterNonNullable = true, IsGetterPublic = true, IsSetterPublic = true, Name = "SeriesCode", DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnit>)this.HandlingUnit, PropertyType = this.String, Getter = static (ref obj) => obj.SeriesCode, Setter = static (ref obj, value) => obj.SeriesCode = value, MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnit).GetProperty("SeriesCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Type.EmptyTypes, null) },
                new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnit, global::System.String> { Position = 3, IsGetterNonNullable = true, IsSetterNonNullable = true, IsGetterPublic = true, IsSetterPublic = true, Name = "LocationCode", DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnit>)this.HandlingUnit, PropertyType = this.String, Getter = static (ref obj) => obj.LocationCode, Setter = static (ref obj, value) => obj.LocationCode = value, MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnit).GetProperty("LocationCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Type.EmptyTypes, null) },
                new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnit, global::System.DateTime> { Position = 4, IsGetterNonNullable = true, IsSetterNonNullable = true, IsGetterPublic = true, IsSetterPublic = true, Name = "Date", DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnit>)this.HandlingUnit, PropertyType = this.DateTime, Getter = static (ref obj) => obj.Date, Setter = static (ref obj, value) => obj.Date = value, MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnit).GetProperty("Date", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null) },
                new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnit, global::System.Int32> { Position = 5, IsGetterNonNullable = true, IsSetterNonNullable = true, IsGetterPublic = true, IsSetterPublic = true, Name = "Counter", DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnit>)this.HandlingUnit, PropertyType = this.Int32, Getter = static (ref obj) => obj.Counter, Setter = static (ref obj, value) => obj.Counter = value, MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnit).GetProperty("Counter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null) },
                new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnit, global::System.Nullable<global::System.Guid>> { Position = 6, IsGetterPublic = true, IsSetterPublic = true, Name = "PackSpecId", DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnit>)this.HandlingUnit, PropertyType = this.Nullable_Guid, Getter = static (ref obj) => obj.PackSpecId, Setter = static (ref obj, value) => obj.PackSpecId = value, MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnit).GetProperty("PackSpecId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null) },
                new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnit, global::System.String> { Position = 7, IsGetterNonNullable = true, IsSetterNonNullable = true, IsGetterPublic = true, IsSetterPublic = true, Name = "HandlingUnitIdentifier", DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnit>)this.HandlingUnit, PropertyType = this.String, Getter = static (ref obj) => obj.HandlingUnitIdentifier, Setter = static (ref obj, value) => obj.HandlingUnitIdentifier = value, MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnit).GetProperty("HandlingUnitIdentifier", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Type.EmptyTypes, null) },
                new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Enums.HandlingUnitIdentifierScheme> { Position = 8, IsGetterNonNullable = true, IsSetterNonNullable = true, IsGetterPublic = true, IsSetterPublic = true, Name = "HandlingUnitIdentifierScheme", DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnit>)this.HandlingUnit, PropertyType = this.HandlingUnitIdentifierScheme, Getter = static (ref obj) => obj.HandlingUnitIdentifierScheme, Setter = static (ref obj, value) => obj.HandlingUnitIdentifierScheme = value, MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnit).GetProperty("HandlingUnitIdentifierScheme", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Enums.HandlingUnitIdentifierScheme), global::System.Type.EmptyTypes, null) },
                new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.HandlingUnitType> { Position = 9, IsGetterPublic = true, IsSetterPublic = true, Name = "HandlingUnitType", DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnit>)this.HandlingUnit, PropertyType = this.HandlingUnitType, Getter = static (ref obj) => obj.HandlingUnitType, Setter = static (ref obj, value) => obj.HandlingUnitType = value, MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnit).GetProperty("HandlingUnitType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.HandlingUnitType), global::System.Type.EmptyTypes, null) },
                new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Series> { Position = 10, IsGetterPublic = true, IsSetterPublic = true, Name = "Series", DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnit>)this.HandlingUnit, PropertyType = this.Series, Getter = static (ref obj) => obj.Series, Setter = static (ref obj, value) => obj.Series = value, MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnit).GetProperty("Series", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Series), global::System.Type.EmptyTypes, null) },
                new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.PackSpec> { Position = 11, IsGetterPublic = true, IsSetterPublic = true, Name = "PackSpec", DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnit>)this.HandlingUnit, PropertyType = this.PackSpec, Getter = static (ref obj) => obj.PackSpec, Setter = static (ref obj, value) => obj.PackSpec = value, MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnit).GetProperty("PackSpec", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.PackSpec), global::System.Type.EmptyTypes, null) },
                new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnit, global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitProduct>> { Position = 12, IsGetterPublic = true, IsSetterPublic = true, Name = "HandlingUnitProducts", DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnit>)this.HandlingUnit, PropertyType = this.List_HandlingUnitProduct, Getter = static (ref obj) => obj.HandlingUnitProducts, Setter = static (ref obj, value) => obj.HandlingUnitProducts = value, MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnit).GetProperty("HandlingUnitProducts", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitProduct>), global::System.Type.EmptyTypes, null) },
                new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnit, global::System.Nullable<global::System.Guid>> { Position = 13, IsGetterPublic = true, IsSetterPublic = true, Name = "Id", DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnit>)this.HandlingUnit, PropertyType = this.Nullable_Guid, Getter = static (ref obj) => obj.Id, Setter = static (ref obj, value) => obj.Id = value, MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null) },
                new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnit, global::System.Nullable<global::System.Guid>> { Position = 14, IsGetterPublic = true, IsSetterPublic = true, Name = "CreatedByUserId", DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnit>)this.HandlingUnit, PropertyType = this.Nullable_Guid, Getter = static (ref obj) => obj.CreatedByUserId, Setter = static (ref obj, value) => obj.CreatedByUserId = value, MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null) },
                new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnit, global::System.Nullable<global::System.Guid>> { Position = 15, IsGetterPublic = true, IsSetterPublic = true, Name = "UpdatedByUserId", DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnit>)this.HandlingUnit, PropertyType = this.Nullable_Guid, Getter = static (ref obj) => obj.UpdatedByUserId, Setter = static (ref obj, value) => obj.UpdatedByUserId = value, MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null) },
                new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnit, global::System.DateTime> { Position = 16, IsGetterNonNullable = true, IsSetterNonNullable = true, IsGetterPublic = true, IsSetterPublic = true, Name = "CreatedAt", DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnit>)this.HandlingUnit, PropertyType = this.DateTime, Getter = static (ref obj) => obj.CreatedAt, Setter = static (ref obj, value) => obj.CreatedAt = value, MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null) },
                new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnit, global::System.DateTime> { Position = 17, IsGetterNonNullable = true, IsSetterNonNullable = true, IsGetterPublic = true, IsSetterPublic = true, Name = "UpdatedAt", DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnit>)this.HandlingUnit, PropertyType = this.DateTime, Getter = static (ref obj) => obj.UpdatedAt, Setter = static (ref obj, value) => obj.UpdatedAt = value, MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null) },
                new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnit, global::System.Boolean> { Position = 18, IsGetterNonNullable = true, IsSetterNonNullable = true, IsGetterPublic = true, IsSetterPublic = true, Name = "IsDeleted", DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnit>)this.HandlingUnit, PropertyType = this.Boolean, Getter = static (ref obj) => obj.IsDeleted, Setter = static (ref obj, value) => obj.IsDeleted = value, MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null) },
            };
        }

        /// <summary>
        /// Describes how a HandlingUnit is created: only through its parameterless constructor, so
        /// the argument state is EmptyArgumentState and no constructor parameters are exposed.
        /// Consumers get a fresh instance from DefaultConstructor and then fill it through the
        /// property setters built above.
        /// </summary>
        private IConstructorShape __CreateConstructor_HandlingUnit()
        {
            // The second type argument, EmptyArgumentState, says no arguments are gathered before
            // the object is created. DefaultConstructor therefore needs no input.
            return new SourceGenConstructorShape<global::Shared.Common.Entities.HandlingUnit, EmptyArgumentState>
            {
                // The binding flags in MethodBaseFactory include NonPublic as well as Public, so
                // the reflection lookup still finds the parameterless instance constructor if its
                // accessibility changes. IsPublic, however, is the value reported to consumers and
                // must be kept in line by hand. If the type has no parameterless instance
                // constructor at all, GetConstructor returns null.
                IsPublic = true,
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnit>)this.HandlingUnit,
                DefaultConstructor = static () => new global::Shared.Common.Entities.HandlingUnit(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnit).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
            };
        }

        /// <summary>
        /// Returns the cached enum shape when the field is already set. Otherwise
        /// __Create_HandlingUnitIdentifierScheme runs before __Init_Singleton is called, and its
        /// result is passed in together with a ref to the field so it can be stored. Because the
        /// new shape is built as an argument, every access that finds the field still null builds
        /// one. What is kept after that depends on __Init_Singleton.
        /// </summary>
        public ITypeShape<global::Shared.Common.Enums.HandlingUnitIdentifierScheme> HandlingUnitIdentifierScheme => this.__HandlingUnitIdentifierScheme ?? this.__Init_Singleton(ref this.__HandlingUnitIdentifierScheme, __Create_HandlingUnitIdentifierScheme());
        /// <summary>
        /// Builds the enum shape, with Int32 as the underlying type argument. The second generic
        /// argument must match the enum's declared underlying type, because the member values below
        /// are cast to int.
        /// </summary>
        private ITypeShape<global::Shared.Common.Enums.HandlingUnitIdentifierScheme> __Create_HandlingUnitIdentifierScheme()
        {
            // The typeShape local is returned unchanged. It is only a name for the object built by
            // the initializer.
            var typeShape = new SourceGenEnumTypeShape<global::Shared.Common.Enums.HandlingUnitIdentifierScheme, global::System.Int32>
            {
                // Provider = this lets the enum shape resolve related shapes through the same
                // provider instance. UnderlyingTypeFactory is a lambda that captures this, unlike
                // the static accessor lambdas above. The Int32 shape is therefore looked up only
                // when the factory is invoked, not while this enum shape is being built.
                Provider = this,
                UnderlyingTypeFactory = () => this.Int32,
                Members = __CreateMemberDictionary_HandlingUnitIdentifierScheme()
            };
            // The member dictionary is already filled at this point, because the initializer calls
            // __CreateMemberDictionary_HandlingUnitIdentifierScheme while the object is
            // constructed.
            return typeShape;
        }
        /// <summary>
        /// Maps each enum member name to its numeric value, converted to int with a cast. For
        /// example, the "Sscc" key holds (int)HandlingUnitIdentifierScheme.Sscc, so a consumer can
        /// translate between the name and the number in either direction. The method is static
        /// because it uses no provider state.
        /// </summary>
        private static IReadOnlyDictionary<string, int> __CreateMemberDictionary_HandlingUnitIdentifierScheme()
        {
            // Creates a new Dictionary on every call and returns it typed as IReadOnlyDictionary.
            // The indexer-style initializer calls the setter, so repeating a name would overwrite
            // the earlier entry instead of throwing as Add would. The two keys are Lpn and Sscc.
            return new Dictionary<string, int>
            {
                ["Lpn"] = (int)global::Shared.Common.Enums.HandlingUnitIdentifierScheme.Lpn,
                ["Sscc"] = (int)global::Shared.Common.Enums.HandlingUnitIdentifierScheme.Sscc,
            };
        }

        /// <summary>
        /// Follows the same pattern as the HandlingUnitIdentifierScheme property. It returns
        /// __HandlingUnitProduct if that field is set, and otherwise builds the shape with
        /// __Create_HandlingUnitProduct and passes it to __Init_Singleton along with a ref to the
        /// field.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.HandlingUnitProduct> HandlingUnitProduct => this.__HandlingUnitProduct ?? this.__Init_Singleton(ref this.__HandlingUnitProduct, __Create_HandlingUnitProduct());
    }
}
