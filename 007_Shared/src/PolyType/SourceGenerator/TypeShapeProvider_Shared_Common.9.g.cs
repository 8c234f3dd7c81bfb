namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_EggGraderProductMapping()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductMapping, global::System.Nullable<global::System.Guid>>()
                {
                    Position = 0,
                    Name = "EggGraderId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProductMapping obj) => obj.EggGraderId,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProductMapping obj, global::System.Nullable<global::System.Guid> value) => obj.EggGraderId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.EggGraderProductMapping).GetProperty("EggGraderId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductMapping, global::System.Nullable<global::System.Guid>>()
                {
                    Position = 1,
                    Name = "EggGraderProductId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProductMapping obj) => obj.EggGraderProductId,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProductMapping obj, global::System.Nullable<global::System.Guid> value) => obj.EggGraderProductId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.EggGraderProductMapping).GetProperty("EggGraderProductId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductMapping, global::System.Nullable<global::System.Guid>>()
                {
                    Position = 2,
                    Name = "ProductId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProductMapping obj) => obj.ProductId,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProductMapping obj, global::System.Nullable<global::System.Guid> value) => obj.ProductId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.EggGraderProductMapping).GetProperty("ProductId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductMapping, global::Shared.Common.Entities.EggGrader>()
                {
                    Position = 3,
                    Name = "EggGrader",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = EggGrader,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProductMapping obj) => obj.EggGrader,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProductMapping obj, global::Shared.Common.Entities.EggGrader value) => obj.EggGrader = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.EggGraderProductMapping).GetProperty("EggGrader", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.EggGrader), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductMapping, global::Shared.Common.Entities.EggGraderProduct>()
                {
                    Position = 4,
                    Name = "EggGraderProduct",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = EggGraderProduct,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProductMapping obj) => obj.EggGraderProduct,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProductMapping obj, global::Shared.Common.Entities.EggGraderProduct value) => obj.EggGraderProduct = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.EggGraderProductMapping).GetProperty("EggGraderProduct", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.EggGraderProduct), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductMapping, global::Shared.Common.Entities.Product>()
                {
                    Position = 5,
                    Name = "Product",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = Product,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProductMapping obj) => obj.Product,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProductMapping obj, global::Shared.Common.Entities.Product value) => obj.Product = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.EggGraderProductMapping).GetProperty("Product", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductMapping, global::System.Nullable<global::System.Guid>>()
                {
                    Position = 6,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProductMapping obj) => obj.Id,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProductMapping obj, global::System.Nullable<global::System.Guid> value) => obj.Id = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductMapping, global::System.Nullable<global::System.Guid>>()
                {
                    Position = 7,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProductMapping obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProductMapping obj, global::System.Nullable<global::System.Guid> value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductMapping, global::System.Nullable<global::System.Guid>>()
                {
                    Position = 8,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProductMapping obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProductMapping obj, global::System.Nullable<global::System.Guid> value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductMapping, global::System.DateTime>()
                {
                    Position = 9,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProductMapping obj) => obj.CreatedAt,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProductMapping obj, global::System.DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductMapping, global::System.DateTime>()
                {
                    Position = 10,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProductMapping obj) => obj.UpdatedAt,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProductMapping obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductMapping, bool>()
                {
                    Position = 11,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProductMapping obj) => obj.IsDeleted,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProductMapping obj, bool value) => obj.IsDeleted = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_EggGraderProductMapping()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.EggGraderProductMapping, global::PolyType.SourceGenModel.EmptyArgumentState>()
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                DefaultConstructor = static () => new global::Shared.Common.Entities.EggGraderProductMapping(),
                MethodBaseFactory = () => typeof(global::Shared.Common.Entities.EggGraderProductMapping).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        public global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGraderType> EggGraderType
        {
            get
            {
                return __EggGraderType ?? __Init_Singleton(ref __EggGraderType, __Create_EggGraderType());
            }
        }

        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGraderType> __Create_EggGraderType()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.EggGraderType>
            {
                PropertiesFactory = __CreateProperties_EggGraderType,
                ConstructorFactory = __CreateConstructor_EggGraderType,
            };

            result.Provider = this;
            return result;
        }
    }
}
