using PolyType.Abstractions;
using PolyType.SourceGenModel;
using Shared.Common.Entities;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : SourceGenTypeShapeProvider
    {
        private IPropertyShape[] __CreateProperties_EggGraderProductMapping()
        {
            return new IPropertyShape[]
            {
                new SourceGenPropertyShape<EggGraderProductMapping, global::System.Nullable<global::System.Guid>>
                {
                    Position = 0,
                    Name = "EggGraderId",
                    DeclaringType = (IObjectTypeShape<EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref EggGraderProductMapping obj) => obj.EggGraderId,
                    Setter = static (ref EggGraderProductMapping obj, global::System.Nullable<global::System.Guid> value) => obj.EggGraderId = value,
                    MemberInfoFactory = static () => typeof(EggGraderProductMapping).GetProperty("EggGraderId", global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<EggGraderProductMapping, global::System.Nullable<global::System.Guid>>
                {
                    Position = 1,
                    Name = "EggGraderProductId",
                    DeclaringType = (IObjectTypeShape<EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref EggGraderProductMapping obj) => obj.EggGraderProductId,
                    Setter = static (ref EggGraderProductMapping obj, global::System.Nullable<global::System.Guid> value) => obj.EggGraderProductId = value,
                    MemberInfoFactory = static () => typeof(EggGraderProductMapping).GetProperty("EggGraderProductId", global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<EggGraderProductMapping, global::System.Nullable<global::System.Guid>>
                {
                    Position = 2,
                    Name = "ProductId",
                    DeclaringType = (IObjectTypeShape<EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref EggGraderProductMapping obj) => obj.ProductId,
                    Setter = static (ref EggGraderProductMapping obj, global::System.Nullable<global::System.Guid> value) => obj.ProductId = value,
                    MemberInfoFactory = static () => typeof(EggGraderProductMapping).GetProperty("ProductId", global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<EggGraderProductMapping, EggGrader>
                {
                    Position = 3,
                    Name = "EggGrader",
                    DeclaringType = (IObjectTypeShape<EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = EggGrader,
                    Getter = static (ref EggGraderProductMapping obj) => obj.EggGrader,
                    Setter = static (ref EggGraderProductMapping obj, EggGrader value) => obj.EggGrader = value,
                    MemberInfoFactory = static () => typeof(EggGraderProductMapping).GetProperty("EggGrader", global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, typeof(EggGrader), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<EggGraderProductMapping, EggGraderProduct>
                {
                    Position = 4,
                    Name = "EggGraderProduct",
                    DeclaringType = (IObjectTypeShape<EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = EggGraderProduct,
                    Getter = static (ref EggGraderProductMapping obj) => obj.EggGraderProduct,
                    Setter = static (ref EggGraderProductMapping obj, EggGraderProduct value) => obj.EggGraderProduct = value,
                    MemberInfoFactory = static () => typeof(EggGraderProductMapping).GetProperty("EggGraderProduct", global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, typeof(EggGraderProduct), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<EggGraderProductMapping, Product>
                {
                    Position = 5,
                    Name = "Product",
                    DeclaringType = (IObjectTypeShape<EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = Product,
                    Getter = static (ref EggGraderProductMapping obj) => obj.Product,
                    Setter = static (ref EggGraderProductMapping obj, Product value) => obj.Product = value,
                    MemberInfoFactory = static () => typeof(EggGraderProductMapping).GetProperty("Product", global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, typeof(Product), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<EggGraderProductMapping, global::System.Nullable<global::System.Guid>>
                {
                    Position = 6,
                    Name = "Id",
                    DeclaringType = (IObjectTypeShape<EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref EggGraderProductMapping obj) => obj.Id,
                    Setter = static (ref EggGraderProductMapping obj, global::System.Nullable<global::System.Guid> value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<EggGraderProductMapping, global::System.Nullable<global::System.Guid>>
                {
                    Position = 7,
                    Name = "CreatedByUserId",
                    DeclaringType = (IObjectTypeShape<EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref EggGraderProductMapping obj) => obj.CreatedByUserId,
                    Setter = static (ref EggGraderProductMapping obj, global::System.Nullable<global::System.Guid> value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<EggGraderProductMapping, global::System.Nullable<global::System.Guid>>
                {
                    Position = 8,
                    Name = "UpdatedByUserId",
                    DeclaringType = (IObjectTypeShape<EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref EggGraderProductMapping obj) => obj.UpdatedByUserId,
                    Setter = static (ref EggGraderProductMapping obj, global::System.Nullable<global::System.Guid> value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<EggGraderProductMapping, global::System.DateTime>
                {
                    Position = 9,
                    Name = "CreatedAt",
                    DeclaringType = (IObjectTypeShape<EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = DateTime,
                    Getter = static (ref EggGraderProductMapping obj) => obj.CreatedAt,
                    Setter = static (ref EggGraderProductMapping obj, global::System.DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<EggGraderProductMapping, global::System.DateTime>
                {
                    Position = 10,
                    Name = "UpdatedAt",
                    DeclaringType = (IObjectTypeShape<EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = DateTime,
                    Getter = static (ref EggGraderProductMapping obj) => obj.UpdatedAt,
                    Setter = static (ref EggGraderProductMapping obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<EggGraderProductMapping, bool>
                {
                    Position = 11,
                    Name = "IsDeleted",
                    DeclaringType = (IObjectTypeShape<EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = Boolean,
                    Getter = static (ref EggGraderProductMapping obj) => obj.IsDeleted,
                    Setter = static (ref EggGraderProductMapping obj, bool value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        private IConstructorShape __CreateConstructor_EggGraderProductMapping()
        {
            return new SourceGenConstructorShape<EggGraderProductMapping, EmptyArgumentState>
            {
                DeclaringType = (IObjectTypeShape<EggGraderProductMapping>)EggGraderProductMapping,
                DefaultConstructor = static () => new EggGraderProductMapping(),
                MethodBaseFactory = static () => typeof(EggGraderProductMapping).GetConstructor(global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        public ITypeShape<EggGraderType> EggGraderType
        {
            get => __EggGraderType ?? __Init_Singleton(ref __EggGraderType, __Create_EggGraderType());
        }

        private ITypeShape<EggGraderType> __Create_EggGraderType()
        {
            var result = new SourceGenObjectTypeShape<EggGraderType>
            {
                PropertiesFactory = __CreateProperties_EggGraderType,
                ConstructorFactory = __CreateConstructor_EggGraderType,
            };
            result.Provider = this;
            return result;
        }
    }
}
