namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGraderProductMapping> EggGraderProductMapping => this.__EggGraderProductMapping ?? this.__Init_Singleton(ref this.__EggGraderProductMapping!, this.__Create_EggGraderProductMapping());
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_EggGraderProduct()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::System.Nullable<global::System.Guid>>()
                {
                    Position = 0,
                    Name = "EggGraderId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.EggGraderId,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::System.Nullable<global::System.Guid> value) => obj.EggGraderId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProduct).GetProperty("EggGraderId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::System.String>()
                {
                    Position = 1,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.Code,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::System.String value) => obj.Code = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProduct).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::System.String>()
                {
                    Position = 2,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.Name,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::System.String value) => obj.Name = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProduct).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::System.String>()
                {
                    Position = 3,
                    Name = "Description",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.Description,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::System.String value) => obj.Description = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProduct).GetProperty("Description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::Shared.Common.Entities.EggGrader>()
                {
                    Position = 4,
                    Name = "EggGrader",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = EggGrader,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.EggGrader,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::Shared.Common.Entities.EggGrader value) => obj.EggGrader = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProduct).GetProperty("EggGrader", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.EggGrader), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>>()
                {
                    Position = 5,
                    Name = "EggGraderProductMappings",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = List_EggGraderProductMapping,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.EggGraderProductMappings,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping> value) => obj.EggGraderProductMappings = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProduct).GetProperty("EggGraderProductMappings", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::System.Nullable<global::System.Guid>>()
                {
                    Position = 6,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.Id,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::System.Nullable<global::System.Guid> value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::System.Nullable<global::System.Guid>>()
                {
                    Position = 7,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::System.Nullable<global::System.Guid> value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::System.Nullable<global::System.Guid>>()
                {
                    Position = 8,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::System.Nullable<global::System.Guid> value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::System.DateTime>()
                {
                    Position = 9,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.CreatedAt,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::System.DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::System.DateTime>()
                {
                    Position = 10,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.UpdatedAt,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::System.Boolean>()
                {
                    Position = 11,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.IsDeleted,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::System.Boolean value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_EggGraderProduct()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.EggGraderProduct, global::PolyType.SourceGenModel.EmptyArgumentState>()
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                DefaultConstructor = static () => new global::Shared.Common.Entities.EggGraderProduct(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProduct).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGraderProductMapping> __Create_EggGraderProductMapping()
        {
            var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.EggGraderProductMapping>()
            {
                PropertiesFactory = __CreateProperties_EggGraderProductMapping,
                ConstructorFactory = __CreateConstructor_EggGraderProductMapping,
            };

            objectShape.Provider = this;
            return objectShape;
        }
    }
}
