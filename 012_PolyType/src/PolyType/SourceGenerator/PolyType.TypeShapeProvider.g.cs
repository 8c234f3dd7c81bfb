#pragma warning disable 1591
#nullable enable

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PackSpec()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, string>
                {
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.Code,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, string value) => obj.Code = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, string>
                {
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.Name,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, string value) => obj.Name = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.Nullable<global::System.Guid>>
                {
                    Position = 2,
                    Name = "HandlingUnitTypeId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.HandlingUnitTypeId,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, global::System.Nullable<global::System.Guid> value) => obj.HandlingUnitTypeId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("HandlingUnitTypeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, bool>
                {
                    Position = 3,
                    Name = "IsActive",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.IsActive,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, bool value) => obj.IsActive = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::Shared.Common.Entities.HandlingUnitType>
                {
                    Position = 4,
                    Name = "HandlingUnitType",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = HandlingUnitType,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.HandlingUnitType,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, global::Shared.Common.Entities.HandlingUnitType value) => obj.HandlingUnitType = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("HandlingUnitType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.HandlingUnitType), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecOperationType>>
                {
                    Position = 5,
                    Name = "PackSpecOperationTypes",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = List_PackSpecOperationType,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.PackSpecOperationTypes,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecOperationType> value) => obj.PackSpecOperationTypes = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("PackSpecOperationTypes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecOperationType>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct>>
                {
                    Position = 6,
                    Name = "PackSpecProducts",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = List_PackSpecProduct,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.PackSpecProducts,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct> value) => obj.PackSpecProducts = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("PackSpecProducts", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecLevel>>
                {
                    Position = 7,
                    Name = "PackSpecLevels",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = List_PackSpecLevel,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.PackSpecLevels,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecLevel> value) => obj.PackSpecLevels = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("PackSpecLevels", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecLevel>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecWarehouse>>
                {
                    Position = 8,
                    Name = "PackSpecWarehouses",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = List_PackSpecWarehouse,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.PackSpecWarehouses,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecWarehouse> value) => obj.PackSpecWarehouses = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("PackSpecWarehouses", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecWarehouse>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.Nullable<global::System.Guid>>
                {
                    Position = 9,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.Id,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, global::System.Nullable<global::System.Guid> value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.Nullable<global::System.Guid>>
                {
                    Position = 10,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, global::System.Nullable<global::System.Guid> value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.Nullable<global::System.Guid>>
                {
                    Position = 11,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, global::System.Nullable<global::System.Guid> value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.DateTime>
                {
                    Position = 12,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.CreatedAt,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, global::System.DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.DateTime>
                {
                    Position = 13,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.UpdatedAt,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, bool>
                {
                    Position = 14,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.IsDeleted,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, bool value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                }
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PackSpec()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.PackSpec, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                DefaultConstructor = static () => new global::Shared.Common.Entities.PackSpec(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true
            };
        }

        public ITypeShape<global::Shared.Common.Entities.PackSpecLevel> PackSpecLevel
        {
            get => __PackSpecLevel ?? __Init_Singleton(ref __PackSpecLevel, __Create_PackSpecLevel());
        }

        private ITypeShape<global::Shared.Common.Entities.PackSpecLevel> __Create_PackSpecLevel()
        {
            var type = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>
            {
                PropertiesFactory = __CreateProperties_PackSpecLevel,
                ConstructorFactory = __CreateConstructor_PackSpecLevel,
            };

            type.Provider = this;
            return type;
        }
    }
}
#pragma warning restore 1591
