namespace PolyType.SourceGenerator
{
    using PolyType.Abstractions;

    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private IPropertyShape[] __CreateProperties_ProductHandlingUnitTypeMapping()
        {
            return new IPropertyShape[]
            {
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, global::System.Nullable<global::System.Guid>>
                {
                    Position = 0,
                    Name = "ProductId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)this.ProductHandlingUnitTypeMapping,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.ProductId,
                    Setter = static (ref obj, value) => obj.ProductId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductHandlingUnitTypeMapping).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, global::System.Nullable<global::System.Guid>>
                {
                    Position = 1,
                    Name = "HandlingUnitTypeId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)this.ProductHandlingUnitTypeMapping,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.HandlingUnitTypeId,
                    Setter = static (ref obj, value) => obj.HandlingUnitTypeId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductHandlingUnitTypeMapping).GetProperty("HandlingUnitTypeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, decimal>
                {
                    Position = 2,
                    Name = "Quantity",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)this.ProductHandlingUnitTypeMapping,
                    PropertyType = this.Decimal,
                    Getter = static (ref obj) => obj.Quantity,
                    Setter = static (ref obj, value) => obj.Quantity = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductHandlingUnitTypeMapping).GetProperty("Quantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, global::System.Nullable<global::System.Guid>>
                {
                    Position = 3,
                    Name = "UOMId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)this.ProductHandlingUnitTypeMapping,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.UOMId,
                    Setter = static (ref obj, value) => obj.UOMId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductHandlingUnitTypeMapping).GetProperty("UOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, global::Shared.Common.Entities.Product>
                {
                    Position = 4,
                    Name = "Product",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)this.ProductHandlingUnitTypeMapping,
                    PropertyType = this.Product,
                    Getter = static (ref obj) => obj.Product,
                    Setter = static (ref obj, value) => obj.Product = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductHandlingUnitTypeMapping).GetProperty("Product", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, global::Shared.Common.Entities.HandlingUnitType>
                {
                    Position = 5,
                    Name = "HandlingUnitType",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)this.ProductHandlingUnitTypeMapping,
                    PropertyType = this.HandlingUnitType,
                    Getter = static (ref obj) => obj.HandlingUnitType,
                    Setter = static (ref obj, value) => obj.HandlingUnitType = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductHandlingUnitTypeMapping).GetProperty("HandlingUnitType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.HandlingUnitType), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, global::Shared.Common.Entities.UOM>
                {
                    Position = 6,
                    Name = "UOM",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)this.ProductHandlingUnitTypeMapping,
                    PropertyType = this.UOM,
                    Getter = static (ref obj) => obj.UOM,
                    Setter = static (ref obj, value) => obj.UOM = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductHandlingUnitTypeMapping).GetProperty("UOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, global::System.Nullable<global::System.Guid>>
                {
                    Position = 7,
                    Name = "Id",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)this.ProductHandlingUnitTypeMapping,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, global::System.Nullable<global::System.Guid>>
                {
                    Position = 8,
                    Name = "CreatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)this.ProductHandlingUnitTypeMapping,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, global::System.Nullable<global::System.Guid>>
                {
                    Position = 9,
                    Name = "UpdatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)this.ProductHandlingUnitTypeMapping,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, global::System.DateTime>
                {
                    Position = 10,
                    Name = "CreatedAt",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)this.ProductHandlingUnitTypeMapping,
                    PropertyType = this.DateTime,
                    Getter = static (ref obj) => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, global::System.DateTime>
                {
                    Position = 11,
                    Name = "UpdatedAt",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)this.ProductHandlingUnitTypeMapping,
                    PropertyType = this.DateTime,
                    Getter = static (ref obj) => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, bool>
                {
                    Position = 12,
                    Name = "IsDeleted",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)this.ProductHandlingUnitTypeMapping,
                    PropertyType = this.Boolean,
                    Getter = static (ref obj) => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }
        private IConstructorShape __CreateConstructor_ProductHandlingUnitTypeMapping()
        {
            return new PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)this.ProductHandlingUnitTypeMapping,
                DefaultConstructor = static () => new global::Shared.Common.Entities.ProductHandlingUnitTypeMapping(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.ProductHandlingUnitTypeMapping).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
        public ITypeShape<global::Shared.Common.Filters.ProductHandlingUnitTypeMappingFilter> ProductHandlingUnitTypeMappingFilter => __ProductHandlingUnitTypeMappingFilter ?? __Init_Singleton<ITypeShape<global::Shared.Common.Filters.ProductHandlingUnitTypeMappingFilter>>(ref __ProductHandlingUnitTypeMappingFilter, __Create_ProductHandlingUnitTypeMappingFilter());
        private ITypeShape<global::Shared.Common.Filters.ProductHandlingUnitTypeMappingFilter> __Create_ProductHandlingUnitTypeMappingFilter()
        {
            var result = new PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Filters.ProductHandlingUnitTypeMappingFilter>
            {
                PropertiesFactory = __CreateProperties_ProductHandlingUnitTypeMappingFilter,
                ConstructorFactory = __CreateConstructor_ProductHandlingUnitTypeMappingFilter,
            };
            result.Provider = this;
            return result;
        }
        private IPropertyShape[] __CreateProperties_ProductHandlingUnitTypeMappingFilter()
        {
            return new IPropertyShape[]
            {
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.ProductHandlingUnitTypeMappingFilter, global::System.Nullable<global::System.Guid>>
                {
                    Position = 0,
                    Name = "ProductId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Filters.ProductHandlingUnitTypeMappingFilter>)this.ProductHandlingUnitTypeMappingFilter,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.ProductId,
                    Setter = static (ref obj, value) => obj.ProductId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.ProductHandlingUnitTypeMappingFilter).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.ProductHandlingUnitTypeMappingFilter, global::System.Nullable<global::System.Guid>>
                {
                    Position = 1,
                    Name = "HandlingUnitTypeId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Filters.ProductHandlingUnitTypeMappingFilter>)this.ProductHandlingUnitTypeMappingFilter,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.HandlingUnitTypeId,
                    Setter = static (ref obj, value) => obj.HandlingUnitTypeId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.ProductHandlingUnitTypeMappingFilter).GetProperty("HandlingUnitTypeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            };
        }
        private IConstructorShape __CreateConstructor_ProductHandlingUnitTypeMappingFilter()
        {
            return new PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Filters.ProductHandlingUnitTypeMappingFilter, PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Filters.ProductHandlingUnitTypeMappingFilter>)this.ProductHandlingUnitTypeMappingFilter,
                DefaultConstructor = static () => new global::Shared.Common.Filters.ProductHandlingUnitTypeMappingFilter(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Filters.ProductHandlingUnitTypeMappingFilter).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
        public ITypeShape<global::Shared.Common.Entities.ProductionBatch> ProductionBatch => __ProductionBatch ?? __Init_Singleton<ITypeShape<global::Shared.Common.Entities.ProductionBatch>>(ref __ProductionBatch, __Create_ProductionBatch());
        private ITypeShape<global::Shared.Common.Entities.ProductionBatch> __Create_ProductionBatch()
        {
            var result = new PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductionBatch>
            {
                PropertiesFactory = __CreateProperties_ProductionBatch,
                ConstructorFactory = __CreateConstructor_ProductionBatch,
            };
            result.Provider = this;
            return result;
        }
    }
}
