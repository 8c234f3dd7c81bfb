namespace PolyType.SourceGenerator
{
    using PolyType;
    using PolyType.Abstractions;
    using System;
    using System.Diagnostics.CodeAnalysis;

    internal sealed partial class TypeShapeProvider_QR : PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PackSpecLevel()
        {
            return
            [
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, global::System.Nullable<global::System.Guid>>
                {
                    Position = 0,
                    Name = "PackSpecId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)this.PackSpecLevel,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.PackSpecLevel p) => p.PackSpecId,
                    Setter = static (ref global::Shared.Common.Entities.PackSpecLevel p, global::System.Nullable<global::System.Guid> v) => p.PackSpecId = v,
                    IsSetterPublic = true,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecLevel).GetProperty("PackSpecId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, int>
                {
                    Position = 1,
                    Name = "LevelNumber",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)this.PackSpecLevel,
                    PropertyType = this.Int32,
                    Getter = static (ref global::Shared.Common.Entities.PackSpecLevel p) => p.LevelNumber,
                    Setter = static (ref global::Shared.Common.Entities.PackSpecLevel p, int v) => p.LevelNumber = v,
                    IsSetterPublic = true,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecLevel).GetProperty("LevelNumber", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, global::Shared.Common.Entities.PackSpec>
                {
                    Position = 2,
                    Name = "PackSpec",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)this.PackSpecLevel,
                    PropertyType = this.PackSpec,
                    Getter = static (ref global::Shared.Common.Entities.PackSpecLevel p) => p.PackSpec,
                    Setter = static (ref global::Shared.Common.Entities.PackSpecLevel p, global::Shared.Common.Entities.PackSpec v) => p.PackSpec = v,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecLevel).GetProperty("PackSpec", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.PackSpec), global::System.Type.EmptyTypes, null),
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecMaterial>>
                {
                    Position = 3,
                    Name = "PackSpecMaterials",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)this.PackSpecLevel,
                    PropertyType = this.List_PackSpecMaterial,
                    Getter = static (ref global::Shared.Common.Entities.PackSpecLevel p) => p.PackSpecMaterials,
                    Setter = static (ref global::Shared.Common.Entities.PackSpecLevel p, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecMaterial> v) => p.PackSpecMaterials = v,
                    IsSetterPublic = true,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecLevel).GetProperty("PackSpecMaterials", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecMaterial>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, global::System.Nullable<global::System.Guid>>
                {
                    Position = 4,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)this.PackSpecLevel,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.PackSpecLevel p) => p.Id,
                    Setter = static (ref global::Shared.Common.Entities.PackSpecLevel p, global::System.Nullable<global::System.Guid> v) => p.Id = v,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, global::System.Nullable<global::System.Guid>>
                {
                    Position = 5,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)this.PackSpecLevel,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.PackSpecLevel p) => p.CreatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.PackSpecLevel p, global::System.Nullable<global::System.Guid> v) => p.CreatedByUserId = v,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, global::System.Nullable<global::System.Guid>>
                {
                    Position = 6,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)this.PackSpecLevel,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.PackSpecLevel p) => p.UpdatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.PackSpecLevel p, global::System.Nullable<global::System.Guid> v) => p.UpdatedByUserId = v,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, global::System.DateTime>
                {
                    Position = 7,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)this.PackSpecLevel,
                    PropertyType = this.DateTime,
                    Getter = static (ref global::Shared.Common.Entities.PackSpecLevel p) => p.CreatedAt,
                    Setter = static (ref global::Shared.Common.Entities.PackSpecLevel p, global::System.DateTime v) => p.CreatedAt = v,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, global::System.DateTime>
                {
                    Position = 8,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)this.PackSpecLevel,
                    PropertyType = this.DateTime,
                    Getter = static (ref global::Shared.Common.Entities.PackSpecLevel p) => p.UpdatedAt,
                    Setter = static (ref global::Shared.Common.Entities.PackSpecLevel p, global::System.DateTime v) => p.UpdatedAt = v,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, bool>
                {
                    Position = 9,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)this.PackSpecLevel,
                    PropertyType = this.Boolean,
                    Getter = static (ref global::Shared.Common.Entities.PackSpecLevel p) => p.IsDeleted,
                    Setter = static (ref global::Shared.Common.Entities.PackSpecLevel p, bool v) => p.IsDeleted = v,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            ];
        }
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PackSpecLevel()
        {
            return new PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.PackSpecLevel, PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)this.PackSpecLevel,
                DefaultConstructor = static () => new global::Shared.Common.Entities.PackSpecLevel(),
                IsPublic = true,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.PackSpecLevel).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
            };
        }
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.PackSpecMaterial> PackSpecMaterial
        {
            get => __PackSpecMaterial ?? this.__Init_Singleton(ref __PackSpecMaterial, __Create_PackSpecMaterial());
        }
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.PackSpecMaterial> __Create_PackSpecMaterial()
        {
            var result = new PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>
            {
                PropertiesFactory = __CreateProperties_PackSpecMaterial,
                ConstructorFactory = __CreateConstructor_PackSpecMaterial,
            };
            ((PolyType.SourceGenModel.SourceGenTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)result).Provider = this;
            return result;
        }
    }
}
