/*
 * Builds PolyType shape metadata for the HandlingUnitProduct entity and starts the shape for
 * HandlingUnitType, as one piece of a partial provider class. An object type shape holds its
 * properties and constructor factories as delegates, so the __Create methods here run only when a
 * consumer asks for members. Every property shape reads and writes the entity through static,
 * non-capturing getter and setter lambdas. Reflection is used only inside the MemberInfoFactory
 * and MethodBaseFactory lambdas, when someone asks for the underlying PropertyInfo or
 * ConstructorInfo. The type shapes for the property types (Nullable_Guid, Decimal, HandlingUnit
 * and the others) come from members of the same provider.
 */
namespace PolyType.SourceGenerator;

using PolyType.Abstractions;
using PolyType.SourceGenModel;
using Shared.Common.Entities;

#nullable enable

internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
{
    /// <summary>
    /// Returns a new array on each call, with one shape per HandlingUnitProduct property. The nine
    /// members looked up on HandlingUnitProduct itself come first, at positions 0 to 8. The six
    /// whose reflection lookup goes to BaseDbEntity follow, at 9 to 14. Nothing is cached here, so
    /// whoever invokes this factory decides whether the array is reused.
    /// </summary>
    private IPropertyShape[] __CreateProperties_HandlingUnitProduct()
    {
        // The collection expression targets IPropertyShape[], so the result is a plain array in
        // the listed order. Each entry's Position equals its index, from 0 at the first entry to
        // 14 at the last. Inserting or removing an entry means renumbering every later Position to
        // keep the two in step.
        return
        [
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, global::System.Nullable<global::System.Guid>>
            {
                // Getter and Setter cast obj to the entity and touch the property directly, so
                // renaming the property on the entity breaks these lambdas at compile time. The
                // Name string and the GetProperty lookup are only checked when used. GetProperty
                // asks for an instance property of exactly Nullable<Guid> with no index parameters
                // (Type.EmptyTypes), public or not. A name or type mismatch therefore makes the
                // factory return null rather than fail to build.
                Position = 0,
                Name = "HandlingUnitId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref obj) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).HandlingUnitId,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).HandlingUnitId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnitProduct).GetProperty("HandlingUnitId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, global::System.Nullable<global::System.Guid>>
            {
                // ProductId has the same form as HandlingUnitId. It reuses the provider's
                // Nullable_Guid member as its PropertyType rather than building its own shape.
                Position = 1,
                Name = "ProductId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref obj) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).ProductId,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).ProductId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnitProduct).GetProperty("ProductId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, decimal>
            {
                // Quantity is a decimal, which cannot hold null, so both IsGetterNonNullable and
                // IsSetterNonNullable are set. The Nullable<Guid> entries omit these flags because
                // their values may be null.
                Position = 2,
                Name = "Quantity",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = this.Decimal,
                Getter = static (ref obj) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).Quantity,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).Quantity = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnitProduct).GetProperty("Quantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, global::System.Nullable<global::System.Guid>>
            {
                // UOMId follows the nullable-Guid pattern: reflection asks for the exact
                // Nullable<Guid> type, and neither non-null flag is set.
                Position = 3,
                Name = "UOMId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref obj) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).UOMId,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).UOMId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnitProduct).GetProperty("UOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, decimal>
            {
                // UOMFactor is another decimal with both non-null flags set. The setter stores
                // whatever value it is given, with no range or sign check in this shape.
                Position = 4,
                Name = "UOMFactor",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = this.Decimal,
                Getter = static (ref obj) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).UOMFactor,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).UOMFactor = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnitProduct).GetProperty("UOMFactor", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, decimal>
            {
                // BaseQuantity is set independently of Quantity and UOMFactor. Writing one of the
                // three through these setters does not update the others, so any relation between
                // them has to be kept by the code that fills the entity.
                Position = 5,
                Name = "BaseQuantity",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = this.Decimal,
                Getter = static (ref obj) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).BaseQuantity,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).BaseQuantity = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnitProduct).GetProperty("BaseQuantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, global::Shared.Common.Entities.HandlingUnit>
            {
                // HandlingUnit is a reference-typed navigation property whose PropertyType is
                // another object shape from this provider, read from this.HandlingUnit when the
                // array is built. Like the nullable Guids, it carries no non-null flags, unlike
                // the value-typed decimal, DateTime and bool entries.
                Position = 6,
                Name = "HandlingUnit",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = this.HandlingUnit,
                Getter = static (ref obj) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).HandlingUnit,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).HandlingUnit = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnitProduct).GetProperty("HandlingUnit", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.HandlingUnit), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, global::Shared.Common.Entities.Product>
            {
                // Product works the same way as HandlingUnit. The shape comes from this.Product,
                // and reflection asks for a property of exactly type Product.
                Position = 7,
                Name = "Product",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = this.Product,
                Getter = static (ref obj) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).Product,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).Product = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnitProduct).GetProperty("Product", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, global::Shared.Common.Entities.UOM>
            {
                // UOM closes the block of members looked up on HandlingUnitProduct. From the next
                // entry on, MemberInfoFactory searches BaseDbEntity instead.
                Position = 8,
                Name = "UOM",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = this.UOM,
                Getter = static (ref obj) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).UOM,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).UOM = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnitProduct).GetProperty("UOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, global::System.Nullable<global::System.Guid>>
            {
                // Id is still read and written through a cast to HandlingUnitProduct. Its
                // PropertyInfo, however, is looked up on BaseDbEntity, so the returned member's
                // declaring type is BaseDbEntity rather than the entity. Changing Id's type there
                // to anything other than Nullable<Guid> makes this factory return null.
                Position = 9,
                Name = "Id",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref obj) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).Id,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, global::System.Nullable<global::System.Guid>>
            {
                // CreatedByUserId uses the same BaseDbEntity lookup as Id. Its value is a nullable
                // Guid, so it has no non-null flags.
                Position = 10,
                Name = "CreatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref obj) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).CreatedByUserId,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, global::System.Nullable<global::System.Guid>>
            {
                // UpdatedByUserId mirrors CreatedByUserId. Both have public getters and setters
                // per IsGetterPublic and IsSetterPublic.
                Position = 11,
                Name = "UpdatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref obj) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).UpdatedByUserId,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, global::System.DateTime>
            {
                // CreatedAt is a DateTime, a value type, so both non-null flags are set. The
                // PropertyInfo still comes from BaseDbEntity.
                Position = 12,
                Name = "CreatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = this.DateTime,
                Getter = static (ref obj) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).CreatedAt,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, global::System.DateTime>
            {
                // UpdatedAt matches CreatedAt. The setter writes whatever DateTime it is given,
                // without setting or checking the value itself.
                Position = 13,
                Name = "UpdatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = this.DateTime,
                Getter = static (ref obj) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).UpdatedAt,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitProduct, bool>
            {
                // IsDeleted holds the highest Position, 14, so a property appended after it would
                // take 15. It is a bool read through BaseDbEntity's PropertyInfo, with both
                // non-null flags set.
                Position = 14,
                Name = "IsDeleted",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                PropertyType = this.Boolean,
                Getter = static (ref obj) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).IsDeleted,
                Setter = static (ref obj, value) => ((global::Shared.Common.Entities.HandlingUnitProduct)obj).IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        ];
    }

    /// <summary>
    /// The return type allows null, but this method always returns a shape for
    /// HandlingUnitProduct's parameterless constructor. A new instance is made on each call.
    /// </summary>
    private IConstructorShape? __CreateConstructor_HandlingUnitProduct()
    {
        // EmptyArgumentState as the argument-state type means the constructor takes no arguments.
        // Instances are made only through DefaultConstructor, and properties are assigned
        // afterwards through the setters above.
        return new SourceGenConstructorShape<global::Shared.Common.Entities.HandlingUnitProduct, EmptyArgumentState>
        {
            // The explicit cast throws InvalidCastException if the HandlingUnitProduct shape is
            // not an IObjectTypeShape. DefaultConstructor calls new directly, while
            // MethodBaseFactory looks up the parameterless instance constructor, public or not,
            // only when asked.
            DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>)HandlingUnitProduct,
            DefaultConstructor = static () => new global::Shared.Common.Entities.HandlingUnitProduct(),
            MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.HandlingUnitProduct).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };
    }

    /// <summary>
    /// Lazy access to the HandlingUnitType shape. While the backing field is null,
    /// __Create_HandlingUnitType runs before __Init_Singleton is entered, so each call that sees
    /// null builds a candidate shape. __Init_Singleton receives the field by reference and returns
    /// the shape to use. Once the field is set, later calls return it without building anything.
    /// </summary>
    public ITypeShape<global::Shared.Common.Entities.HandlingUnitType> HandlingUnitType => this.__HandlingUnitType ?? this.__Init_Singleton(ref this.__HandlingUnitType, this.__Create_HandlingUnitType());
    /// <summary>
    /// Only the shell of the shape is built here. PropertiesFactory and ConstructorFactory are
    /// method groups turned into delegates, not calls, so member shapes are created later. Member
    /// shapes read their declaring type back from this provider (as DeclaringType does above), and
    /// building them eagerly here would happen while that type shape is still being created.
    /// </summary>
    private ITypeShape<global::Shared.Common.Entities.HandlingUnitType> __Create_HandlingUnitType() => new SourceGenObjectTypeShape<global::Shared.Common.Entities.HandlingUnitType>
    {
        // Provider = this ties the shape to this provider instance, the same one whose members
        // supply the property-type shapes used by the factories.
        Provider = this,
        PropertiesFactory = this.__CreateProperties_HandlingUnitType,
        ConstructorFactory = this.__CreateConstructor_HandlingUnitType,
    };
}
