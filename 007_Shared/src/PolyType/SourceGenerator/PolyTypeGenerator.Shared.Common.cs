/*
 * Describes the ProductPackaging entity to the PolyType shape system, so code that consumes shapes
 * can read, write and create instances through typed delegates instead of reflecting over the
 * type. The property list pairs each of the entity's sixteen properties with a position, a name,
 * the provider's shape for its type, and static getter and setter lambdas. Reflection appears only
 * inside the MemberInfoFactory and MethodBaseFactory lambdas, which run only when invoked.
 * Instances are built through the parameterless constructor and then filled through the setters.
 * ProductPackagingLine's shape is created on first access and cached in a backing field, and its
 * property and constructor lists are passed as factories so that building the shape does not build
 * them.
 */
#pragma warning disable
namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Positions run 0 to 15 in array order. Entries 0 to 9 follow ProductPackaging's own
        /// declarations, and entries 10 to 15 are the members inherited from BaseDbEntity. Every
        /// call allocates a new array and new shape objects, so a caller that needs stable
        /// instances has to keep the first result. Each DeclaringType cast succeeds only if the
        /// provider's ProductPackaging shape is an object shape; otherwise building the list throws
        /// InvalidCastException.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductPackaging() =>
        [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::System.Nullable<global::System.Guid>>
            {
                // The nullability flags are left unset because Guid? admits null. The GetProperty
                // overload is given the return type and EmptyTypes, so it matches only a
                // non-indexed property of exactly that type. If the entity property is renamed or
                // retyped, the lookup returns null unless Name, both lambdas and this string are
                // changed together.
                Position = 0,
                Name = "ProductId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.ProductId,
                Setter = static (ref obj, value) => obj.ProductId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackaging).GetProperty("ProductId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::System.Nullable<global::System.Guid>>
            {
                // Name carries the C# identifier exactly, here "UOMId". No casing or naming policy
                // is applied in this list. This entry reuses the same Nullable_Guid shape member
                // as ProductId.
                Position = 1,
                Name = "UOMId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.UOMId,
                Setter = static (ref obj, value) => obj.UOMId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackaging).GetProperty("UOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::System.Nullable<global::System.Guid>>
            {
                // The third Guid? key also points at the provider's single Nullable_Guid shape. As
                // a result, these three entries differ only in name, position and accessor
                // lambdas.
                Position = 2,
                Name = "ProductPackagingTypeId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.ProductPackagingTypeId,
                Setter = static (ref obj, value) => obj.ProductPackagingTypeId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackaging).GetProperty("ProductPackagingTypeId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, string>
            {
                // IsGetterNonNullable and IsSetterNonNullable are set because the entity declares
                // Name as a non-nullable string. The reference-typed navigation entries further
                // down, which are declared nullable, omit both flags.
                Position = 3,
                Name = "Name",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                PropertyType = String,
                Getter = static (ref obj) => obj.Name,
                Setter = static (ref obj, value) => obj.Name = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackaging).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, decimal>
            {
                // Because decimal is a value type, it is always flagged non-nullable. The getter
                // returns a copy of the value, and the setter writes the value straight to the
                // entity through the ref parameter.
                Position = 4,
                Name = "Quantity",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                PropertyType = Decimal,
                Getter = static (ref obj) => obj.Quantity,
                Setter = static (ref obj, value) => obj.Quantity = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackaging).GetProperty("Quantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, string>
            {
                // GTIN follows the same pattern as Name: a non-nullable string with both
                // nullability flags set. Changing it to string? in the entity would need these
                // flags removed so that the two descriptions agree.
                Position = 5,
                Name = "GTIN",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                PropertyType = String,
                Getter = static (ref obj) => obj.GTIN,
                Setter = static (ref obj, value) => obj.GTIN = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackaging).GetProperty("GTIN", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, string>
            {
                // AltReference is the last of the entity's own scalar members. Like GTIN and Name,
                // it is marked non-nullable on both the read and write side.
                Position = 6,
                Name = "AltReference",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                PropertyType = String,
                Getter = static (ref obj) => obj.AltReference,
                Setter = static (ref obj, value) => obj.AltReference = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackaging).GetProperty("AltReference", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Product>
            {
                // This navigation property refers to another entity shape through the provider's
                // Product member. It is declared nullable in the entity, so neither nullability
                // flag is set and a null value is a legal read or write.
                Position = 7,
                Name = "Product",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                PropertyType = Product,
                Getter = static (ref obj) => obj.Product,
                Setter = static (ref obj, value) => obj.Product = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackaging).GetProperty("Product", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.UOM>
            {
                // Inside this initializer, the bare UOM on the right of PropertyType is the
                // provider's shape member. The entity type is always spelled with its global::
                // path, which keeps the two apart. Inside the getter and setter, obj.UOM is the
                // entity's own property.
                Position = 8,
                Name = "UOM",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                PropertyType = UOM,
                Getter = static (ref obj) => obj.UOM,
                Setter = static (ref obj, value) => obj.UOM = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackaging).GetProperty("UOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackagingLine>>
            {
                // The getter hands back the entity's list object itself, so changes made to it
                // through the getter show up on the entity. The setter replaces the whole list,
                // including with null, since the property is declared nullable.
                Position = 9,
                Name = "ProductPackagingLines",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                PropertyType = List_ProductPackagingLine,
                Getter = static (ref obj) => obj.ProductPackagingLines,
                Setter = static (ref obj, value) => obj.ProductPackagingLines = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackaging).GetProperty("ProductPackagingLines", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackagingLine>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::System.Nullable<global::System.Guid>>
            {
                // From here on, MemberInfoFactory looks the property up on typeof(BaseDbEntity),
                // the type that declares it. DeclaringType, however, stays ProductPackaging,
                // because the shape describes the property as seen on this entity. Position
                // continues at 10, after the ten own members.
                Position = 10,
                Name = "Id",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.Id,
                Setter = static (ref obj, value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::System.Nullable<global::System.Guid>>
            {
                // This is an inherited Guid? key like Id. It carries the same public accessors and
                // no nullability flags.
                Position = 11,
                Name = "CreatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.CreatedByUserId,
                Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::System.Nullable<global::System.Guid>>
            {
                // This entry is paired with CreatedByUserId above and is built from the same
                // template, with only the name, position and lambdas differing.
                Position = 12,
                Name = "UpdatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.UpdatedByUserId,
                Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::System.DateTime>
            {
                // DateTime is a value type, so both nullability flags are set. Its PropertyType is
                // the provider's shared DateTime shape, which UpdatedAt below also uses.
                Position = 13,
                Name = "CreatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                PropertyType = DateTime,
                Getter = static (ref obj) => obj.CreatedAt,
                Setter = static (ref obj, value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::System.DateTime>
            {
                // This is identical to CreatedAt apart from its name, position and accessor
                // targets.
                Position = 14,
                Name = "UpdatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                PropertyType = DateTime,
                Getter = static (ref obj) => obj.UpdatedAt,
                Setter = static (ref obj, value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, bool>
            {
                // This is the last entry, at Position 15. A new entry added to the entity or to
                // BaseDbEntity needs the next free position, and must be placed where the
                // declaration order puts it so that array order and Position stay in step.
                Position = 15,
                Name = "IsDeleted",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                PropertyType = Boolean,
                Getter = static (ref obj) => obj.IsDeleted,
                Setter = static (ref obj, value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        ];
        /// <summary>
        /// EmptyArgumentState means the constructor takes no arguments. Instances come from
        /// DefaultConstructor, and every property, including the non-nullable strings, is then
        /// supplied through the setters in the property list. Each call returns a new constructor
        /// shape object.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_ProductPackaging() =>
            new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.ProductPackaging, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // GetConstructor with EmptyTypes selects the parameterless constructor, and the
                // NonPublic flag lets the lookup also find a constructor that is not public.
                // IsPublic below records that the one found is public.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                DefaultConstructor = static () => new global::Shared.Common.Entities.ProductPackaging(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.ProductPackaging).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        /// <summary>
        /// When the backing field is already set, it is returned directly. Otherwise a new shape is
        /// built first and passed to __Init_Singleton along with a reference to the field, which is
        /// also what this property returns on that first path.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductPackagingLine> ProductPackagingLine => __ProductPackagingLine ?? __Init_Singleton(ref __ProductPackagingLine, __Create_ProductPackagingLine());
        /// <summary>
        /// The object shape is assembled from three values only. Nothing here touches
        /// ProductPackagingLine's members until one of the factories is called.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductPackagingLine> __Create_ProductPackagingLine() =>
            new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductPackagingLine>
            {
                // Passing the method groups rather than calling them means the property list and
                // constructor are produced only when asked for. As a result, creating this shape
                // alone touches none of the shapes its properties refer to, such as
                // ProductPackaging reached through ProductPackagingLine.ProductPackaging.
                Provider = this,
                PropertiesFactory = __CreateProperties_ProductPackagingLine,
                ConstructorFactory = __CreateConstructor_ProductPackagingLine,
            };
    }
}
#pragma warning restore
