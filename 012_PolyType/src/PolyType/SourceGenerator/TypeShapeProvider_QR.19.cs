/*
 * Describes the ProductHandlingUnitTypeMapping entity as a type shape and exposes a lazily built,
 * cached object shape for ProductionBatch. The property list and the constructor shape each pair a
 * fast typed delegate (getter, setter, default constructor) with a reflection factory that finds
 * the matching member only when asked. Every property shape points back to the
 * ProductHandlingUnitTypeMapping object shape and to sibling shape properties on the same
 * provider, such as Nullable_Guid, Decimal, Product and UOM. For ProductionBatch, the property and
 * constructor builders are stored as delegates, so that work is deferred until a consumer asks for
 * them.
 */
#pragma warning disable 1591
#pragma warning disable 8669 // https://github.com/dotnet/roslyn/issues/75829
#pragma warning disable 8032
#pragma warning disable 8073
#pragma warning disable 8604
#pragma warning disable 2696
#nullable enable annotations

namespace PolyType.SourceGenerator
{
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using global::PolyType.Utilities;
    using gen = global::Shared.Common.Entities;

    internal sealed partial class TypeShapeProvider_QR : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the thirteen property shapes in Position order 0 through 12, and each Position
        /// equals its index in the array. The first seven are looked up by reflection on
        /// ProductHandlingUnitTypeMapping itself. The last six, from Id onward, are looked up on
        /// BaseDbEntity.
        /// </summary>
        private IPropertyShape[] __CreateProperties_ProductHandlingUnitTypeMapping()
        {
            // Each call allocates a new array and new shape objects, and nothing in this method
            // caches them.
            return new IPropertyShape[]
            {
                new SourceGenPropertyShape<gen::ProductHandlingUnitTypeMapping, global::System.Nullable<global::System.Guid>>
                {
                    // The DeclaringType cast on the ProductHandlingUnitTypeMapping shape throws
                    // InvalidCastException if that shape is not an object shape. The setter's
                    // null-forgiving operator only silences the compiler and adds no runtime
                    // check. MemberInfoFactory matches by name, exact return type and an empty
                    // index-parameter list, so it finds the plain property of that type or returns
                    // null.
                    Position = 0,
                    Name = "ProductId",
                    DeclaringType = (IObjectTypeShape<gen::ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.ProductId,
                    Setter = static (ref obj, value) => obj.ProductId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductHandlingUnitTypeMapping).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<gen::ProductHandlingUnitTypeMapping, global::System.Nullable<global::System.Guid>>
                {
                    // Follows the same pattern as ProductId. A null Guid is a valid value here,
                    // which is why the non-nullable flags are left unset.
                    Position = 1,
                    Name = "HandlingUnitTypeId",
                    DeclaringType = (IObjectTypeShape<gen::ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.HandlingUnitTypeId,
                    Setter = static (ref obj, value) => obj.HandlingUnitTypeId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductHandlingUnitTypeMapping).GetProperty("HandlingUnitTypeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<gen::ProductHandlingUnitTypeMapping, decimal>
                {
                    // Quantity is a non-nullable decimal, so both IsGetterNonNullable and
                    // IsSetterNonNullable are set; the nullable Guid entries omit them. The
                    // reflection lookup uses typeof(decimal) so it matches the property's exact
                    // type.
                    Position = 2,
                    Name = "Quantity",
                    DeclaringType = (IObjectTypeShape<gen::ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                    PropertyType = Decimal,
                    Getter = static (ref obj) => obj.Quantity,
                    Setter = static (ref obj, value) => obj.Quantity = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductHandlingUnitTypeMapping).GetProperty("Quantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<gen::ProductHandlingUnitTypeMapping, global::System.Guid?>
                {
                    // The generic argument is written Guid? while the reflection lookup uses
                    // Nullable<Guid>, which is the same runtime type, so GetProperty still finds
                    // UOMId.
                    Position = 3,
                    Name = "UOMId",
                    DeclaringType = (IObjectTypeShape<gen::ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.UOMId,
                    Setter = static (ref obj, value) => obj.UOMId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductHandlingUnitTypeMapping).GetProperty("UOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<gen::ProductHandlingUnitTypeMapping, gen::Product?>
                {
                    // The shape's value type is the nullable-annotated Product? but the lookup
                    // uses typeof(gen::Product), because nullable reference annotations do not
                    // exist as separate runtime types. PropertyType reads the provider's Product
                    // shape property when this array is built, not when a value is read.
                    Position = 4,
                    Name = "Product",
                    DeclaringType = (IObjectTypeShape<gen::ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                    PropertyType = Product,
                    Getter = static (ref obj) => obj.Product,
                    Setter = static (ref obj, value) => obj.Product = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductHandlingUnitTypeMapping).GetProperty("Product", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(gen::Product), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<gen::ProductHandlingUnitTypeMapping, gen::HandlingUnitType?>
                {
                    // A reference to another entity, typed through the provider's HandlingUnitType
                    // shape, with no non-nullable flags, so null is an accepted value on both get
                    // and set.
                    Position = 5,
                    Name = "HandlingUnitType",
                    DeclaringType = (IObjectTypeShape<gen::ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                    PropertyType = HandlingUnitType,
                    Getter = static (ref obj) => obj.HandlingUnitType,
                    Setter = static (ref obj, value) => obj.HandlingUnitType = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductHandlingUnitTypeMapping).GetProperty("HandlingUnitType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(gen::HandlingUnitType), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<gen::ProductHandlingUnitTypeMapping, gen::UOM?>
                {
                    // Follows the same reference-property pattern as Product and HandlingUnitType,
                    // using the provider's UOM shape for its type.
                    Position = 6,
                    Name = "UOM",
                    DeclaringType = (IObjectTypeShape<gen::ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                    PropertyType = UOM,
                    Getter = static (ref obj) => obj.UOM,
                    Setter = static (ref obj, value) => obj.UOM = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductHandlingUnitTypeMapping).GetProperty("UOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(gen::UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<gen::ProductHandlingUnitTypeMapping, global::System.Guid?>
                {
                    // Reflection resolves Id on BaseDbEntity, so the returned PropertyInfo reports
                    // the base class as its declaring type. The getter and setter still go through
                    // a ProductHandlingUnitTypeMapping reference.
                    Position = 7,
                    Name = "Id",
                    DeclaringType = (IObjectTypeShape<gen::ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<gen::ProductHandlingUnitTypeMapping, global::System.Guid?>
                {
                    // An inherited nullable Guid, found on BaseDbEntity like Id, with get and set
                    // both public.
                    Position = 8,
                    Name = "CreatedByUserId",
                    DeclaringType = (IObjectTypeShape<gen::ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<gen::ProductHandlingUnitTypeMapping, global::System.Guid?>
                {
                    // Has the same shape as CreatedByUserId; only the name passed to the getter,
                    // setter and lookup differs.
                    Position = 9,
                    Name = "UpdatedByUserId",
                    DeclaringType = (IObjectTypeShape<gen::ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<gen::ProductHandlingUnitTypeMapping, global::System.DateTime>
                {
                    // DateTime is a value type, so it is marked non-nullable on both get and set.
                    // It uses the provider's DateTime shape rather than a nullable wrapper.
                    Position = 10,
                    Name = "CreatedAt",
                    DeclaringType = (IObjectTypeShape<gen::ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<gen::ProductHandlingUnitTypeMapping, global::System.DateTime>
                {
                    // Mirrors CreatedAt in type, flags and lookup on BaseDbEntity.
                    Position = 11,
                    Name = "UpdatedAt",
                    DeclaringType = (IObjectTypeShape<gen::ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<gen::ProductHandlingUnitTypeMapping, bool>
                {
                    // The final entry, at Position 12. As a bool it carries both non-nullable
                    // flags and resolves through the provider's Boolean shape.
                    Position = 12,
                    Name = "IsDeleted",
                    DeclaringType = (IObjectTypeShape<gen::ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// Describes construction as a parameterless call: EmptyArgumentState means the shape
        /// carries no constructor arguments, and object state is filled afterwards through the
        /// property setters.
        /// </summary>
        private IConstructorShape __CreateConstructor_ProductHandlingUnitTypeMapping()
        {
            // Like the property builder, each call creates a new constructor shape.
            return new SourceGenConstructorShape<gen::ProductHandlingUnitTypeMapping, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // DefaultConstructor calls new() directly, with no reflection. MethodBaseFactory
                // searches public and non-public instance constructors with an empty parameter
                // list and returns null if none matches.
                DeclaringType = (IObjectTypeShape<gen::ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                DefaultConstructor = static () => new global::Shared.Common.Entities.ProductHandlingUnitTypeMapping(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.ProductHandlingUnitTypeMapping).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Returns the cached ProductionBatch shape when the backing field is already set.
        /// Otherwise it builds one and stores it through __Init_Singleton.
        /// </summary>
        public ITypeShape<gen::ProductionBatch> ProductionBatch
        {
            // The argument __Create_ProductionBatch() is evaluated before __Init_Singleton is
            // entered, so a new shape object is built on every call that sees the field still
            // null.
            get => __ProductionBatch ?? __Init_Singleton(ref __ProductionBatch, __Create_ProductionBatch());
        }

        /// <summary>
        /// Only wires the shape together: PropertiesFactory and ConstructorFactory receive method
        /// groups, which are converted to delegates and are not called here.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.ProductionBatch> __Create_ProductionBatch()
        {
            var type = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductionBatch>
            {
                PropertiesFactory = __CreateProperties_ProductionBatch,
                ConstructorFactory = __CreateConstructor_ProductionBatch,
            };
            // Provider is set after the object initializer, and so before the shape is returned
            // and stored in the backing field.
            type.Provider = this;
            return type;
        }

    }
}
