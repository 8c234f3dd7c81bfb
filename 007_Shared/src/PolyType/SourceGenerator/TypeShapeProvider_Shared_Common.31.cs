#pragma warning disable CS0436
#pragma warning disable CS1591
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        #region ProductionRunStatus shape
        /// <summary>
        /// Returns a fresh array on each call with ten shapes, whose Position values run 0 to 9 in
        /// array order. The first four map members looked up on ProductionRunStatus itself. The
        /// last six resolve their reflection metadata on BaseDbEntity, while their getters and
        /// setters still take a ProductionRunStatus instance.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductionRunStatus()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunStatus, string>
                {
                    // Getter and Setter are static lambdas bound at compile time, so reading or
                    // writing Code needs no reflection. MemberInfoFactory runs only when something
                    // asks for the PropertyInfo. It then looks for a non-indexed property named
                    // Code of exact type string among public and non-public instance members. Both
                    // non-nullable flags mark Code as a string not meant to hold null, unlike the
                    // Guid? members below.
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunStatus>)ProductionRunStatus,
                    PropertyType = String,
                    Getter = static obj => obj.Code,
                    Setter = static (ref obj, value) => obj.Code = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunStatus).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunStatus, string>
                {
                    // Name follows the same pattern as Code: a settable string whose getter and
                    // setter are both public and both flagged non-nullable.
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunStatus>)ProductionRunStatus,
                    PropertyType = String,
                    Getter = static obj => obj.Name,
                    Setter = static (ref obj, value) => obj.Name = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunStatus).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunStatus, bool>
                {
                    // IsActive is a value-type bool, so its shape points at the provider's Boolean
                    // shape instead of String, and the non-nullable flags follow from a bool never
                    // being null.
                    Position = 2,
                    Name = "IsActive",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunStatus>)ProductionRunStatus,
                    PropertyType = Boolean,
                    Getter = static obj => obj.IsActive,
                    Setter = static (ref obj, value) => obj.IsActive = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunStatus).GetProperty("IsActive", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunStatus, string>
                {
                    // Color has only a Getter, with no Setter, IsSetterPublic or
                    // IsSetterNonNullable, so this shape exposes it as read-only. A consumer that
                    // fills a ProductionRunStatus through these shapes can read Color but has no
                    // delegate to write it.
                    Position = 3,
                    Name = "Color",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunStatus>)ProductionRunStatus,
                    PropertyType = String,
                    Getter = static obj => obj.Color,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunStatus).GetProperty("Color", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunStatus, global::System.Guid?>
                {
                    // From here on the reflection lookup targets BaseDbEntity instead of
                    // ProductionRunStatus. The Guid? members carry no non-nullable flags and use
                    // the Nullable_Guid shape, so null is an allowed value for Id and the two user
                    // IDs that follow.
                    Position = 4,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunStatus>)ProductionRunStatus,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunStatus, global::System.Guid?>
                {
                    // CreatedByUserId repeats the nullable Guid pattern of Id: public getter and
                    // setter, metadata resolved on BaseDbEntity.
                    Position = 5,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunStatus>)ProductionRunStatus,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunStatus, global::System.Guid?>
                {
                    Position = 6,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunStatus>)ProductionRunStatus,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunStatus, global::System.DateTime>
                {
                    // CreatedAt and UpdatedAt are plain DateTime values, not DateTime?, so unlike
                    // the audit user IDs they carry the non-nullable flags on both getter and
                    // setter.
                    Position = 7,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunStatus>)ProductionRunStatus,
                    PropertyType = DateTime,
                    Getter = static obj => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunStatus, global::System.DateTime>
                {
                    Position = 8,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunStatus>)ProductionRunStatus,
                    PropertyType = DateTime,
                    Getter = static obj => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunStatus, bool>
                {
                    // IsDeleted closes the list at Position 9. It is read and written through the
                    // same static delegate pattern and resolved on BaseDbEntity like the other
                    // inherited members.
                    Position = 9,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunStatus>)ProductionRunStatus,
                    PropertyType = Boolean,
                    Getter = static obj => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }
        /// <summary>
        /// Builds the construction path for ProductionRunStatus. EmptyArgumentState means no
        /// constructor arguments are gathered, so instances come only from the parameterless
        /// constructor. Any member values can be applied afterwards only through the property
        /// Setters above, which Color lacks.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_ProductionRunStatus()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.ProductionRunStatus, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // The cast requires the provider's ProductionRunStatus shape to be an object
                // shape. DefaultConstructor calls new directly, while MethodBaseFactory resolves
                // the parameterless ConstructorInfo by reflection only on demand, searching public
                // and non-public instance constructors. IsPublic records that the constructor used
                // is public.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunStatus>)ProductionRunStatus,
                DefaultConstructor = static () => new global::Shared.Common.Entities.ProductionRunStatus(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunStatus).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
        #endregion
        #region ProductionRunSupply shape
        /// <summary>
        /// Returns the cached shape when the backing field is already set. Otherwise
        /// __Create_ProductionRunSupply runs first, because arguments are evaluated before the
        /// call. Its result is then handed to __Init_Singleton together with the field by
        /// reference. Two threads arriving at once can therefore each build a shape before the
        /// field is stored.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.ProductionRunSupply> ProductionRunSupply => __ProductionRunSupply ?? __Init_Singleton(ref __ProductionRunSupply, __Create_ProductionRunSupply());
        /// <summary>
        /// Creates the object shape without building its members. PropertiesFactory and
        /// ConstructorFactory receive method groups, so __CreateProperties_ProductionRunSupply and
        /// __CreateConstructor_ProductionRunSupply run only when the shape requests them. A member
        /// shape that refers back to ProductionRunSupply therefore does not re-enter this method
        /// while the backing field is still unset.
        /// </summary>
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.ProductionRunSupply> __Create_ProductionRunSupply()
        {
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>
            {
                // Provider = this links the new shape to the same provider instance whose lazy
                // field caches it.
                Provider = this,
                PropertiesFactory = __CreateProperties_ProductionRunSupply,
                ConstructorFactory = __CreateConstructor_ProductionRunSupply,
            };
        }
        #endregion
    }
}
#pragma warning restore CS0436
#pragma warning restore CS1591
