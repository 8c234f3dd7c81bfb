/*
 * Describes the HandlingUnitProduct entity to PolyType as an object shape with fifteen property
 * shapes, each holding typed get and set delegates, plus a parameterless constructor shape. The
 * object shape holds method groups rather than finished arrays, so the property list and
 * constructor shape are built only when a consumer asks for them. Each property shape links back
 * to its owner through the provider's HandlingUnitProduct member. It also links to the shape of
 * its value type through members such as Nullable_Guid, Decimal, DateTime and Boolean, so every
 * shape comes from the same provider instance. HandlingUnitType is exposed through a field that is
 * filled on first access and reused afterwards.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using PolyType;
using PolyType.Abstractions;
using PolyType.SourceGenModel;
using PolyType.Utilities;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds a new object shape for HandlingUnitProduct on each call; nothing here caches it,
        /// so any reuse depends on whoever calls this method.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.HandlingUnitProduct> __Create_HandlingUnitProduct() => new SourceGenObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>
        {
            // Passing the method groups rather than calling them means the property shapes are
            // built only after this object exists. Those property shapes read the
            // HandlingUnitProduct shape back as their DeclaringType.
            PropertiesFactory = __CreateProperties_HandlingUnitProduct,
            ConstructorFactory = __CreateConstructor_HandlingUnitProduct,
            Provider = this
        }
        /// <summary>
        /// The whole initializer above is the method's result, so the Provider = this link ties the
        /// shape to this provider instance.
        /// </summary>
        ;
        /// <summary>
        /// The array order matches each Position value, 0 through 14, so index and Position agree.
        /// Keep them in step when adding, removing or reordering entries. Every Getter and Setter
        /// casts obj to HandlingUnitProduct, so passing any other runtime type throws
        /// InvalidCastException. The entity is a class, so a Setter assignment changes the
        /// referenced object itself; the ref parameter does not replace it.
        /// </summary>
        private IPropertyShape[] __CreateProperties_HandlingUnitProduct() => [
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, global::System.Nullable<global::System.Guid>>
            {
                // HandlingUnitId is a Nullable<Guid>, so both non-nullable flags are false and a
                // consumer may read or write null here. MemberInfoFactory finds the PropertyInfo
                // by name, binding flags, exact return type and an empty index-parameter list.
                // GetProperty returns null if nothing matches, for example after a rename or a
                // type change.
                Position = 0,
                Name = "HandlingUnitId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = Nullable_Guid,
                Getter = static obj => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).HandlingUnitId,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).HandlingUnitId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnitProduct).GetProperty("HandlingUnitId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = false,
                IsSetterNonNullable = false,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, global::System.Nullable<global::System.Guid>>
            {
                // ProductId uses the same Nullable_Guid shape as HandlingUnitId. Only Name,
                // Position, the accessor target and the reflected name differ, so a rename has to
                // change all four together.
                Position = 1,
                Name = "ProductId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = Nullable_Guid,
                Getter = static obj => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).ProductId,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).ProductId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnitProduct).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = false,
                IsSetterNonNullable = false,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, decimal>
            {
                // Quantity is a decimal value type, so both non-nullable flags are true and null
                // is never a legal value. PropertyType points to the provider's Decimal shape, and
                // the reflection lookup asks for typeof(decimal) to match.
                Position = 2,
                Name = "Quantity",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = Decimal,
                Getter = static obj => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).Quantity,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).Quantity = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnitProduct).GetProperty("Quantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, global::System.Nullable<global::System.Guid>>
            {
                // UOMId follows the nullable Guid pattern: the flags are false and the type shape
                // is Nullable_Guid. Both the Getter and Setter reach the UOMId property on
                // HandlingUnitProduct directly.
                Position = 3,
                Name = "UOMId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = Nullable_Guid,
                Getter = static obj => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).UOMId,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).UOMId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnitProduct).GetProperty("UOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = false,
                IsSetterNonNullable = false,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, decimal>
            {
                // UOMFactor is another non-nullable decimal. Its shape differs from Quantity's
                // only in Name, Position and the property it reads and writes.
                Position = 4,
                Name = "UOMFactor",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = Decimal,
                Getter = static obj => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).UOMFactor,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).UOMFactor = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnitProduct).GetProperty("UOMFactor", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, decimal>
            {
                // BaseQuantity is a plain decimal. The shape stores whatever value the Setter
                // receives, so it enforces no relation to Quantity or UOMFactor.
                Position = 5,
                Name = "BaseQuantity",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = Decimal,
                Getter = static obj => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).BaseQuantity,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).BaseQuantity = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnitProduct).GetProperty("BaseQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, global::Shared.Common.Entities.HandlingUnit>
            {
                // HandlingUnit holds a reference to another entity type, and its PropertyType is
                // the provider's HandlingUnit object shape. Both non-nullable flags are false, so
                // a consumer must accept null when reading and may assign null when writing.
                Position = 6,
                Name = "HandlingUnit",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = HandlingUnit,
                Getter = static obj => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).HandlingUnit,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).HandlingUnit = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnitProduct).GetProperty("HandlingUnit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.HandlingUnit), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = false,
                IsSetterNonNullable = false,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, global::Shared.Common.Entities.Product>
            {
                // Product points to the provider's Product object shape. Like HandlingUnit, it
                // allows null in both directions because both non-nullable flags are false.
                Position = 7,
                Name = "Product",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = Product,
                Getter = static obj => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).Product,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).Product = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnitProduct).GetProperty("Product", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = false,
                IsSetterNonNullable = false,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, global::Shared.Common.Entities.UOM>
            {
                // UOM links to the provider's UOM object shape. Its nullability flags match the
                // other entity references, so a missing value comes through as null rather than
                // being rejected.
                Position = 8,
                Name = "UOM",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = UOM,
                Getter = static obj => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).UOM,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).UOM = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnitProduct).GetProperty("UOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = false,
                IsSetterNonNullable = false,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, global::System.Nullable<global::System.Guid>>
            {
                // Id is the first property whose MemberInfoFactory searches BaseDbEntity instead
                // of HandlingUnitProduct. The PropertyInfo is therefore resolved on that type,
                // while Getter and Setter still work through a HandlingUnitProduct cast. Positions
                // 9 to 14 continue the numbering after the entity's own properties, so the array
                // presents one flat list across both types.
                Position = 9,
                Name = "Id",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = Nullable_Guid,
                Getter = static obj => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).Id,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = false,
                IsSetterNonNullable = false,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, global::System.Nullable<global::System.Guid>>
            {
                // CreatedByUserId is a nullable Guid resolved through BaseDbEntity, like Id, so
                // null is a permitted value on both get and set.
                Position = 10,
                Name = "CreatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = Nullable_Guid,
                Getter = static obj => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).CreatedByUserId,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = false,
                IsSetterNonNullable = false,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, global::System.Nullable<global::System.Guid>>
            {
                // UpdatedByUserId mirrors CreatedByUserId exactly apart from Name, Position and
                // the property it touches.
                Position = 11,
                Name = "UpdatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = Nullable_Guid,
                Getter = static obj => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).UpdatedByUserId,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = false,
                IsSetterNonNullable = false,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, global::System.DateTime>
            {
                // CreatedAt is a DateTime value type with both non-nullable flags true. An
                // instance made by DefaultConstructor whose CreatedAt is never set reports
                // whatever value the entity's own initialisation leaves, which is
                // default(DateTime) if nothing assigns it.
                Position = 12,
                Name = "CreatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = DateTime,
                Getter = static obj => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).CreatedAt,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, global::System.DateTime>
            {
                // UpdatedAt uses the same DateTime shape and reflection lookup through
                // BaseDbEntity as CreatedAt. The two differ only in name and position.
                Position = 13,
                Name = "UpdatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = DateTime,
                Getter = static obj => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).UpdatedAt,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, bool>
            {
                // IsDeleted is the last entry, at Position 14, and the closing bracket ends the
                // array. A bool shape here reads and writes the flag like any other property, with
                // no special handling.
                Position = 14,
                Name = "IsDeleted",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = Boolean,
                Getter = static obj => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).IsDeleted,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            }];
        /// <summary>
        /// EmptyArgumentState marks a constructor with no parameters. A consumer first creates an
        /// empty instance through DefaultConstructor and then fills it through the property Setters
        /// above, rather than passing values to the constructor.
        /// </summary>
        private IConstructorShape __CreateConstructor_HandlingUnitProduct() => new SourceGenConstructorShape<global::Shared.Common.Entities.HandlingUnitProduct, EmptyArgumentState>
        {
            // DeclaringType uses the same cast as the property shapes, so the constructor and the
            // properties all report the one HandlingUnitProduct object shape. MethodBaseFactory
            // asks for the constructor with Type.EmptyTypes, so only a parameterless constructor
            // matches. It yields null if the entity has none.
            DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
            DefaultConstructor = static () => new global::Shared.Common.Entities.HandlingUnitProduct(),
            MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnitProduct).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };
        /// <summary>
        /// Builds the HandlingUnitType object shape the same way as HandlingUnitProduct. Every call
        /// returns a fresh instance that is bound to this provider.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.HandlingUnitType> __Create_HandlingUnitType() => new SourceGenObjectTypeShape<global::Shared.Common.Entities.HandlingUnitType>
        {
            // As above, the properties and constructor are supplied as method groups, so building
            // them waits until a consumer reads them from the shape.
            PropertiesFactory = __CreateProperties_HandlingUnitType,
            ConstructorFactory = __CreateConstructor_HandlingUnitType,
            Provider = this
        }
        /// <summary>
        /// The initializer above is the full result of the method, and only the accessor below
        /// reaches it.
        /// </summary>
        ;
        /// <summary>
        /// If __HandlingUnitType is already set, the null-coalescing operator returns it without
        /// creating anything. Otherwise __Create_HandlingUnitType() is evaluated first, because C#
        /// evaluates arguments before the call. Only after that is the new shape handed to
        /// __Init_Singleton along with a ref to the field. Two threads reading this at the same
        /// time while the field is null can therefore each build a shape. Which one is kept is
        /// decided inside __Init_Singleton.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.HandlingUnitType> HandlingUnitType =>
            __HandlingUnitType ?? __Init_Singleton(ref __HandlingUnitType, __Create_HandlingUnitType());
    }
}
