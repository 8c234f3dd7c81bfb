/*
 * Describes the structure of several inventory enums and entity types to the PolyType
 * serialization model, so serializers can read and build them without runtime reflection. Each
 * public shape property returns a shape from its backing field and only builds one when that field
 * is null. Enum shapes pair the underlying int type with a name-to-value dictionary. Object shapes
 * hold delegates that list property accessors and the parameterless constructor on demand. Every
 * built shape gets this provider assigned as its Provider before it is returned, so it can resolve
 * the other shapes it refers to.
 */
#nullable enable
namespace PolyType.SourceGenerator
{
    using global::PolyType.Abstractions;
    using global::System.CodeDom.Compiler;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Reflection;
    using TypeShapeExtensions = PolyType.Abstractions.TypeShapeExtensions;

    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Reads the backing field first. Only when it is null does it call
        /// __Create_StockMovementDirection and pass the new shape, with a ref to the field, to
        /// __Init_Singleton, returning that call's result. The argument is evaluated before the
        /// call, so two threads that both see null each build a shape.
        /// </summary>
        public ITypeShape<global::Data.Entities.Enums.StockMovementDirection> StockMovementDirection => __StockMovementDirection ?? __Init_Singleton(ref __StockMovementDirection, __Create_StockMovementDirection());
        /// <summary>
        /// Builds the enum shape only. It does no caching itself; callers go through the
        /// StockMovementDirection property so the cached instance is reused.
        /// </summary>
        private ITypeShape<global::Data.Entities.Enums.StockMovementDirection> __Create_StockMovementDirection()
        {
            var result0 = new global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Data.Entities.Enums.StockMovementDirection, int>
            {
                // Wrapped in a lambda so the Int32 shape is looked up only when the underlying
                // type is requested, not while this shape is being constructed.
                UnderlyingTypeFactory = () => Int32,
                Members = __CreateMemberDictionary_StockMovementDirection(),
            };
            // Set after the initializer so the shape can resolve the shapes it references, such as
            // Int32 through the factory above, via this provider.
            result0.Provider = this;
            return result0;
        }
        /// <summary>
        /// Maps each enum member name to its int value. For example, "Out" resolves to 1. A new
        /// dictionary is allocated on every call, but the shape calls it once, when it is built.
        /// </summary>
        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_StockMovementDirection() => new global::System.Collections.Generic.Dictionary<string, int> { ["In"] = 0, ["Out"] = 1 };

        /// <summary>
        /// Same cache-or-create pattern as StockMovementDirection, using its own backing field.
        /// </summary>
        public ITypeShape<global::Data.Entities.Enums.StockMovementType> StockMovementType => __StockMovementType ?? __Init_Singleton(ref __StockMovementType, __Create_StockMovementType());
        private ITypeShape<global::Data.Entities.Enums.StockMovementType> __Create_StockMovementType()
        {
            var result0 = new global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Data.Entities.Enums.StockMovementType, int>
            {
                UnderlyingTypeFactory = () => Int32,
                Members = __CreateMemberDictionary_StockMovementType(),
            };
            result0.Provider = this;
            return result0;
        }
        /// <summary>
        /// Keys are listed alphabetically rather than by value, and lookups go by name. For
        /// example, "Transfer" gives 2 and "QualityRelease" gives 8. The values 0 to 8 each appear
        /// once. An indexer initializer would silently overwrite a repeated key instead of
        /// throwing.
        /// </summary>
        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_StockMovementType() => new global::System.Collections.Generic.Dictionary<string, int> { ["Adjustment"] = 3, ["Issue"] = 1, ["QualityHold"] = 7, ["QualityRelease"] = 8, ["Receipt"] = 0, ["ReturnPackaging"] = 5, ["Scrap"] = 6, ["Transfer"] = 2, ["UsePackaging"] = 4 };

        /// <summary>
        /// Enum shape for StockStatus, built and cached in the same way as the two enums above.
        /// </summary>
        public ITypeShape<global::Data.Entities.Enums.StockStatus> StockStatus => __StockStatus ?? __Init_Singleton(ref __StockStatus, __Create_StockStatus());
        private ITypeShape<global::Data.Entities.Enums.StockStatus> __Create_StockStatus()
        {
            var result0 = new global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Data.Entities.Enums.StockStatus, int>
            {
                UnderlyingTypeFactory = () => Int32,
                Members = __CreateMemberDictionary_StockStatus(),
            };
            result0.Provider = this;
            return result0;
        }
        /// <summary>
        /// Two members: "Available" maps to 0 and "UsedInPackaging" maps to 1.
        /// </summary>
        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_StockStatus() => new global::System.Collections.Generic.Dictionary<string, int> { ["Available"] = 0, ["UsedInPackaging"] = 1 };
        /// <summary>
        /// Unlike the enums, this is an object shape. Its properties and constructor are described
        /// by the two factory methods below rather than by a member dictionary.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.StockTrackingType> StockTrackingType => __StockTrackingType ?? __Init_Singleton(ref __StockTrackingType, __Create_StockTrackingType());
        private ITypeShape<global::Shared.Common.Entities.StockTrackingType> __Create_StockTrackingType()
        {
            var result0 = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.StockTrackingType>
            {
                // Method groups are stored rather than called, so the property and constructor
                // arrays are built only when the shape's consumer asks for them.
                PropertiesFactory = __CreateProperties_StockTrackingType,
                ConstructorFactory = __CreateConstructor_StockTrackingType,
            };
            result0.Provider = this;
            return result0;
        }
        /// <summary>
        /// Position gives the order consumers see, running 0 to 7: the two type-specific string
        /// properties first, then the six inherited audit and identity properties. Each
        /// DeclaringType reads the StockTrackingType property, so all entries point back to the one
        /// cached object shape. The cast relies on that shape being the SourceGenObjectTypeShape
        /// built in __Create_StockTrackingType.
        /// </summary>
        private IPropertyShape[] __CreateProperties_StockTrackingType() => [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.StockTrackingType, string>
            {
                // Getter and Setter take the instance by ref so one delegate signature fits both
                // structs and classes. Here the type is a class, so the ref only passes the
                // reference. The reflection lookup matches by name, string return type and no
                // index parameters. Both nullability flags are set because the property is a
                // non-nullable string.
                Position = 0,
                Name = "Code",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.StockTrackingType>)StockTrackingType,
                PropertyType = String,
                Getter = static (ref global::Shared.Common.Entities.StockTrackingType obj) => obj.Code,
                Setter = static (ref global::Shared.Common.Entities.StockTrackingType obj, string value) => obj.Code = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.StockTrackingType).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.StockTrackingType, string>
            {
                // Same layout as Code. The reflection lookup is again on StockTrackingType itself,
                // which is where this property is found.
                Position = 1,
                Name = "Name",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.StockTrackingType>)StockTrackingType,
                PropertyType = String,
                Getter = static (ref global::Shared.Common.Entities.StockTrackingType obj) => obj.Name,
                Setter = static (ref global::Shared.Common.Entities.StockTrackingType obj, string value) => obj.Name = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.StockTrackingType).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.StockTrackingType, global::System.Guid?>
            {
                // Typed as Guid? with the Nullable_Guid shape. The nullability flags are left
                // unset, so null is allowed in both directions. MemberInfoFactory searches
                // BaseDbEntity, the type the property comes from, instead of StockTrackingType.
                Position = 2,
                Name = "Id",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.StockTrackingType>)StockTrackingType,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.StockTrackingType obj) => obj.Id,
                Setter = static (ref global::Shared.Common.Entities.StockTrackingType obj, global::System.Guid? value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.StockTrackingType, global::System.Guid?>
            {
                // Nullable Guid, like Id, with its reflection lookup also done on BaseDbEntity.
                // Both directions allow null.
                Position = 3,
                Name = "CreatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.StockTrackingType>)StockTrackingType,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.StockTrackingType obj) => obj.CreatedByUserId,
                Setter = static (ref global::Shared.Common.Entities.StockTrackingType obj, global::System.Guid? value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.StockTrackingType, global::System.Guid?>
            {
                // Mirrors CreatedByUserId: a nullable Guid looked up on BaseDbEntity, with no
                // non-null flags.
                Position = 4,
                Name = "UpdatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.StockTrackingType>)StockTrackingType,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.StockTrackingType obj) => obj.UpdatedByUserId,
                Setter = static (ref global::Shared.Common.Entities.StockTrackingType obj, global::System.Guid? value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.StockTrackingType, global::System.DateTime>
            {
                // DateTime is a non-nullable value type, so both non-null flags are set. The
                // accessors and metadata otherwise follow the Guid entries.
                Position = 5,
                Name = "CreatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.StockTrackingType>)StockTrackingType,
                PropertyType = DateTime,
                Getter = static (ref global::Shared.Common.Entities.StockTrackingType obj) => obj.CreatedAt,
                Setter = static (ref global::Shared.Common.Entities.StockTrackingType obj, global::System.DateTime value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.StockTrackingType, global::System.DateTime>
            {
                // Same as CreatedAt. It is at position 6 and read from BaseDbEntity.
                Position = 6,
                Name = "UpdatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.StockTrackingType>)StockTrackingType,
                PropertyType = DateTime,
                Getter = static (ref global::Shared.Common.Entities.StockTrackingType obj) => obj.UpdatedAt,
                Setter = static (ref global::Shared.Common.Entities.StockTrackingType obj, global::System.DateTime value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.StockTrackingType, bool>
            {
                // Last property, at position 7. It is a bool using the Boolean shape, and non-null
                // in both directions.
                Position = 7,
                Name = "IsDeleted",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.StockTrackingType>)StockTrackingType,
                PropertyType = Boolean,
                Getter = static (ref global::Shared.Common.Entities.StockTrackingType obj) => obj.IsDeleted,
                Setter = static (ref global::Shared.Common.Entities.StockTrackingType obj, bool value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        ];
        /// <summary>
        /// Describes construction through the parameterless constructor only. EmptyArgumentState
        /// means no arguments are gathered before the object is created, so consumers create it
        /// first and then fill it through the property setters.
        /// </summary>
        private IConstructorShape __CreateConstructor_StockTrackingType() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.StockTrackingType, global::PolyType.SourceGenModel.EmptyArgumentState>
        {
            // DefaultConstructor calls new directly. MethodBaseFactory resolves the same
            // parameterless instance constructor through reflection, and only when metadata is
            // requested.
            DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.StockTrackingType>)StockTrackingType,
            DefaultConstructor = static () => new global::Shared.Common.Entities.StockTrackingType(),
            MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.StockTrackingType).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };
        /// <summary>
        /// Shared string shape. It is used as the PropertyType of Code and Name and is cached in
        /// the same way as the other shapes.
        /// </summary>
        public ITypeShape<string> String => __String ?? __Init_Singleton(ref __String, __Create_String());
        private ITypeShape<string> __Create_String()
        {
            // Built with no property or constructor factories, so the string shape carries no
            // members and only its provider link is set.
            var result0 = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<string>();
            result0.Provider = this;
            return result0;
        }

        /// <summary>
        /// Object shape for Supplier, created and cached with the same pattern as
        /// StockTrackingType.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.Supplier> Supplier => __Supplier ?? __Init_Singleton(ref __Supplier, __Create_Supplier());
        private ITypeShape<global::Shared.Common.Entities.Supplier> __Create_Supplier()
        {
            var result0 = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.Supplier>
            {
                // Both members are deferred delegates to the Supplier-specific property and
                // constructor builders. They are not run until the shape's consumer asks for them.
                PropertiesFactory = __CreateProperties_Supplier,
                ConstructorFactory = __CreateConstructor_Supplier,
            };
            result0.Provider = this;
            return result0;
        }
    }
}
#nullable restore
