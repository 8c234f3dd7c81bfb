#nullable enable
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Generates an object shape for type <see cref="global::Shared.Common.Entities.ProductionRunProductBatch"/>.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.ProductionRunProductBatch> ProductionRunProductBatch => this.__ProductionRunProductBatch ?? this.__Init_Singleton(ref this.__ProductionRunProductBatch, __Create_ProductionRunProductBatch());
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.ProductionRunProductBatch> __Create_ProductionRunProductBatch()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>
            {
                PropertiesFactory = __CreateProperties_ProductionRunProductBatch,
                ConstructorFactory = __CreateConstructor_ProductionRunProductBatch,
                Provider = this,
            };

            return typeShape;
        }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductionRunProductBatch()
        {
            global::PolyType.Abstractions.IPropertyShape[] properties = new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.Guid?>
                {
                    Position = 0,
                    Name = @"ProductionRunProductId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductionRunProductBatch obj) => obj.ProductionRunProductId,
                    Setter = static (ref global::Shared.Common.Entities.ProductionRunProductBatch obj, global::System.Guid? value) => obj.ProductionRunProductId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProductBatch).GetProperty(@"ProductionRunProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.Guid?>
                {
                    Position = 1,
                    Name = @"ProductionBatchId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductionRunProductBatch obj) => obj.ProductionBatchId,
                    Setter = static (ref global::Shared.Common.Entities.ProductionRunProductBatch obj, global::System.Guid? value) => obj.ProductionBatchId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProductBatch).GetProperty(@"ProductionBatchId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, decimal>
                {
                    Position = 2,
                    Name = @"Quantity",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                    PropertyType = Decimal,
                    Getter = static (ref global::Shared.Common.Entities.ProductionRunProductBatch obj) => obj.Quantity,
                    Setter = static (ref global::Shared.Common.Entities.ProductionRunProductBatch obj, decimal value) => obj.Quantity = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProductBatch).GetProperty(@"Quantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, decimal>
                {
                    Position = 3,
                    Name = @"ReportedQuantity",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                    PropertyType = Decimal,
                    Getter = static (ref global::Shared.Common.Entities.ProductionRunProductBatch obj) => obj.ReportedQuantity,
                    Setter = static (ref global::Shared.Common.Entities.ProductionRunProductBatch obj, decimal value) => obj.ReportedQuantity = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProductBatch).GetProperty(@"ReportedQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunBox>>
                {
                    Position = 4,
                    Name = @"ProductionRunBoxes",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                    PropertyType = List_ProductionRunBox,
                    Getter = static (ref global::Shared.Common.Entities.ProductionRunProductBatch obj) => obj.ProductionRunBoxes,
                    Setter = static (ref global::Shared.Common.Entities.ProductionRunProductBatch obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunBox> value) => obj.ProductionRunBoxes = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProductBatch).GetProperty(@"ProductionRunBoxes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunBox>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.Guid?>
                {
                    Position = 5,
                    Name = @"Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductionRunProductBatch obj) => obj.Id,
                    Setter = static (ref global::Shared.Common.Entities.ProductionRunProductBatch obj, global::System.Guid? value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.Guid?>
                {
                    Position = 6,
                    Name = @"CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductionRunProductBatch obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.ProductionRunProductBatch obj, global::System.Guid? value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.Guid?>
                {
                    Position = 7,
                    Name = @"UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductionRunProductBatch obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.ProductionRunProductBatch obj, global::System.Guid? value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.DateTime>
                {
                    Position = 8,
                    Name = @"CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.ProductionRunProductBatch obj) => obj.CreatedAt,
                    Setter = static (ref global::Shared.Common.Entities.ProductionRunProductBatch obj, global::System.DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.DateTime>
                {
                    Position = 9,
                    Name = @"UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.ProductionRunProductBatch obj) => obj.UpdatedAt,
                    Setter = static (ref global::Shared.Common.Entities.ProductionRunProductBatch obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, bool>
                {
                    Position = 10,
                    Name = @"IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.ProductionRunProductBatch obj) => obj.IsDeleted,
                    Setter = static (ref global::Shared.Common.Entities.ProductionRunProductBatch obj, bool value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };

            return properties;
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_ProductionRunProductBatch()
        {
            var constructorShape = new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                DefaultConstructor = static () => new global::Shared.Common.Entities.ProductionRunProductBatch() ,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProductBatch).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };

            return constructorShape;
        }
        /// <summary>
        /// Generates an object shape for type <see cref="global::Shared.Common.Entities.ProductionRunStatus"/>.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.ProductionRunStatus> ProductionRunStatus => this.__ProductionRunStatus ?? this.__Init_Singleton(ref this.__ProductionRunStatus, __Create_ProductionRunStatus());
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.ProductionRunStatus> __Create_ProductionRunStatus()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductionRunStatus>
            {
                PropertiesFactory = __CreateProperties_ProductionRunStatus,
                ConstructorFactory = __CreateConstructor_ProductionRunStatus,
                Provider = this,
            };

            return typeShape;
        }

        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_ProductionRunProduct_StateSortOrder()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]
            {
                new()
                {
                    Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_ProductionRunProduct()
        {
            var constructorShape = new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.ProductionRunProduct, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                DefaultConstructor = static () => new global::Shared.Common.Entities.ProductionRunProduct() ,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };

            return constructorShape;
        }
    }
}
