#pragma warning disable 1591, CS0419, CS1574, SA1648

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PackSpec()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, string>
                {
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)this.PackSpec,
                    PropertyType = this.String,
                    Getter = static (ref instance) => instance.Code,
                    Setter = static (ref instance, value) => instance.Code = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, string>
                {
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)this.PackSpec,
                    PropertyType = this.String,
                    Getter = static (ref instance) => instance.Name,
                    Setter = static (ref instance, value) => instance.Name = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.Nullable<global::System.Guid>>
                {
                    Position = 2,
                    Name = "HandlingUnitTypeId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)this.PackSpec,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref instance) => instance.HandlingUnitTypeId,
                    Setter = static (ref instance, value) => instance.HandlingUnitTypeId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("HandlingUnitTypeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, bool>
                {
                    Position = 3,
                    Name = "IsActive",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)this.PackSpec,
                    PropertyType = this.Boolean,
                    Getter = static (ref instance) => instance.IsActive,
                    Setter = static (ref instance, value) => instance.IsActive = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::Shared.Common.Entities.HandlingUnitType>
                {
                    Position = 4,
                    Name = "HandlingUnitType",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)this.PackSpec,
                    PropertyType = this.HandlingUnitType,
                    Getter = static (ref instance) => instance.HandlingUnitType,
                    Setter = static (ref instance, value) => instance.HandlingUnitType = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("HandlingUnitType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.HandlingUnitType), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecOperationType>>
                {
                    Position = 5,
                    Name = "PackSpecOperationTypes",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)this.PackSpec,
                    PropertyType = this.List_PackSpecOperationType,
                    Getter = static (ref instance) => instance.PackSpecOperationTypes,
                    Setter = static (ref instance, value) => instance.PackSpecOperationTypes = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("PackSpecOperationTypes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecOperationType>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct>>
                {
                    Position = 6,
                    Name = "PackSpecProducts",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)this.PackSpec,
                    PropertyType = this.List_PackSpecProduct,
                    Getter = static (ref instance) => instance.PackSpecProducts,
                    Setter = static (ref instance, value) => instance.PackSpecProducts = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("PackSpecProducts", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecLevel>>
                {
                    Position = 7,
                    Name = "PackSpecLevels",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)this.PackSpec,
                    PropertyType = this.List_PackSpecLevel,
                    Getter = static (ref instance) => instance.PackSpecLevels,
                    Setter = static (ref instance, value) => instance.PackSpecLevels = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("PackSpecLevels", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecLevel>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecWarehouse>>
                {
                    Position = 8,
                    Name = "PackSpecWarehouses",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)this.PackSpec,
                    PropertyType = this.List_PackSpecWarehouse,
                    Getter = static (ref instance) => instance.PackSpecWarehouses,
                    Setter = static (ref instance, value) => instance.PackSpecWarehouses = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("PackSpecWarehouses", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecWarehouse>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.Nullable<global::System.Guid>>
                {
                    Position = 9,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)this.PackSpec,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref instance) => instance.Id,
                    Setter = static (ref instance, value) => instance.Id = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.Nullable<global::System.Guid>>
                {
                    Position = 10,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)this.PackSpec,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref instance) => instance.CreatedByUserId,
                    Setter = static (ref instance, value) => instance.CreatedByUserId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.Nullable<global::System.Guid>>
                {
                    Position = 11,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)this.PackSpec,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref instance) => instance.UpdatedByUserId,
                    Setter = static (ref instance, value) => instance.UpdatedByUserId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.DateTime>
                {
                    Position = 12,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)this.PackSpec,
                    PropertyType = this.DateTime,
                    Getter = static (ref instance) => instance.CreatedAt,
                    Setter = static (ref instance, value) => instance.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.DateTime>
                {
                    Position = 13,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)this.PackSpec,
                    PropertyType = this.DateTime,
                    Getter = static (ref instance) => instance.UpdatedAt,
                    Setter = static (ref instance, value) => instance.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, bool>
                {
                    Position = 14,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)this.PackSpec,
                    PropertyType = this.Boolean,
                    Getter = static (ref instance) => instance.IsDeleted,
                    Setter = static (ref instance, value) => instance.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PackSpec()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.PackSpec, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)this.PackSpec,
                DefaultConstructor = static () => new global::Shared.Common.Entities.PackSpec(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.PackSpecLevel> PackSpecLevel => this.__PackSpecLevel ?? this.__Init_Singleton<global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.PackSpecLevel>>(ref this.__PackSpecLevel, __Create_PackSpecLevel());

        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.PackSpecLevel> __Create_PackSpecLevel()
        {
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>
            {
                Provider = this,
                PropertiesFactory =  __CreateProperties_PackSpecLevel,
                ConstructorFactory =  __CreateConstructor_PackSpecLevel,
            };
        }
    }
}
