namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PackagingMaterialAllocation()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::PolyType.SourceGenModel.EmptyArgumentState>()
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                DefaultConstructor = static () => new global::Shared.Common.Entities.PackagingMaterialAllocation(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        public global::PolyType.ITypeShape<global::Shared.Common.Entities.PackagingMaterialType> PackagingMaterialType => __PackagingMaterialType ??= __Init_Singleton(ref __PackagingMaterialType, __Create_PackagingMaterialType());
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.PackagingMaterialType> __Create_PackagingMaterialType()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialType>()
            {
                PropertiesFactory = __CreateProperties_PackagingMaterialType,
                ConstructorFactory = __CreateConstructor_PackagingMaterialType,
                Provider = this,
            };

            return shape;
        }
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PackagingMaterialType()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialType, global::System.String>
                {
                    Position = 0,
                    Name = @"Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialType>)PackagingMaterialType,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.PackagingMaterialType obj) => obj.Code,
                    Setter = static (ref global::Shared.Common.Entities.PackagingMaterialType obj, global::System.String value) => obj.@Code = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialType).GetProperty("Code", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialType, global::System.String>
                {
                    Position = 1,
                    Name = @"Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialType>)PackagingMaterialType,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.PackagingMaterialType obj) => obj.Name,
                    Setter = static (ref global::Shared.Common.Entities.PackagingMaterialType obj, global::System.String value) => obj.@Name = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialType).GetProperty("Name", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialType, global::System.Boolean>
                {
                    Position = 2,
                    Name = @"IsActive",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialType>)PackagingMaterialType,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.PackagingMaterialType obj) => obj.IsActive,
                    Setter = static (ref global::Shared.Common.Entities.PackagingMaterialType obj, global::System.Boolean value) => obj.@IsActive = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialType).GetProperty("IsActive", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialType, global::System.Nullable<global::System.Guid>>
                {
                    Position = 3,
                    Name = @"Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialType>)PackagingMaterialType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.PackagingMaterialType obj) => obj.Id,
                    Setter = static (ref global::Shared.Common.Entities.PackagingMaterialType obj, global::System.Nullable<global::System.Guid> value) => obj.@Id = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialType, global::System.Nullable<global::System.Guid>>
                {
                    Position = 4,
                    Name = @"CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialType>)PackagingMaterialType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.PackagingMaterialType obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.PackagingMaterialType obj, global::System.Nullable<global::System.Guid> value) => obj.@CreatedByUserId = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialType, global::System.Nullable<global::System.Guid>>
                {
                    Position = 5,
                    Name = @"UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialType>)PackagingMaterialType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.PackagingMaterialType obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.PackagingMaterialType obj, global::System.Nullable<global::System.Guid> value) => obj.@UpdatedByUserId = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialType, global::System.DateTime>
                {
                    Position = 6,
                    Name = @"CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialType>)PackagingMaterialType,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.PackagingMaterialType obj) => obj.CreatedAt,
                    Setter = static (ref global::Shared.Common.Entities.PackagingMaterialType obj, global::System.DateTime value) => obj.@CreatedAt = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialType, global::System.DateTime>
                {
                    Position = 7,
                    Name = @"UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialType>)PackagingMaterialType,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.PackagingMaterialType obj) => obj.UpdatedAt,
                    Setter = static (ref global::Shared.Common.Entities.PackagingMaterialType obj, global::System.DateTime value) => obj.@UpdatedAt = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialType, global::System.Boolean>
                {
                    Position = 8,
                    Name = @"IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialType>)PackagingMaterialType,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.PackagingMaterialType obj) => obj.IsDeleted,
                    Setter = static (ref global::Shared.Common.Entities.PackagingMaterialType obj, global::System.Boolean value) => obj.@IsDeleted = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PackagingMaterialType()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.PackagingMaterialType, global::PolyType.SourceGenModel.EmptyArgumentState>()
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialType>)PackagingMaterialType,
                DefaultConstructor = static () => new global::Shared.Common.Entities.PackagingMaterialType(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialType).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        public global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpec> PackSpec => __PackSpec ??= __Init_Singleton(ref __PackSpec, __Create_PackSpec());
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpec> __Create_PackSpec()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.PackSpec>()
            {
                PropertiesFactory = __CreateProperties_PackSpec,
                ConstructorFactory = __CreateConstructor_PackSpec,
                Provider = this,
            };

            return shape;
        }

    }
}
