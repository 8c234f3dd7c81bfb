#pragma warning disable 649, 8602, CS8669
#nullable enable annotations
#nullable disable warnings

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        [return:global::System.Diagnostics.CodeAnalysis.NotNull]
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Product_HasEggProductionSystem()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[1]
            {
                new global::PolyType.SourceGenModel.SourceGenAttributeInfo()
                {
                    Attribute = (global::System.Attribute)new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                }
            };
        }

        [return:global::System.Diagnostics.CodeAnalysis.NotNull]
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Product_HasEggProducerCode()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[1]
            {
                new global::PolyType.SourceGenModel.SourceGenAttributeInfo()
                {
                    Attribute = (global::System.Attribute)new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                }
            };
        }

        [return:global::System.Diagnostics.CodeAnalysis.NotNull]
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Product_HasLayDate()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[1]
            {
                new global::PolyType.SourceGenModel.SourceGenAttributeInfo()
                {
                    Attribute = (global::System.Attribute)new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                }
            };
        }

        [return:global::System.Diagnostics.CodeAnalysis.NotNull]
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Product_HasProductionDate()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[1]
            {
                new global::PolyType.SourceGenModel.SourceGenAttributeInfo()
                {
                    Attribute = (global::System.Attribute)new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                }
            };
        }

        [return:global::System.Diagnostics.CodeAnalysis.NotNull]
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Product_HasBestBeforeDate()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[1]
            {
                new global::PolyType.SourceGenModel.SourceGenAttributeInfo()
                {
                    Attribute = (global::System.Attribute)new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                }
            };
        }

        [return:global::System.Diagnostics.CodeAnalysis.NotNull]
        private global::PolyType.Abstractions.IConstructorShape? __CreateConstructor_Product()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.Product, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Product>)this.Product,
                DefaultConstructor = static () => new global::Shared.Common.Entities.Product(),
                
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.Product).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>Provide a <see cref="global::PolyType.ITypeShape"/> instance for <see cref="global::Shared.Common.Entities.ProductEggSizeMapping"/>.</summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductEggSizeMapping> ProductEggSizeMapping => __ProductEggSizeMapping ?? __Init_Singleton(ref __ProductEggSizeMapping, __Create_ProductEggSizeMapping());

        [return:global::System.Diagnostics.CodeAnalysis.NotNull]
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductEggSizeMapping> __Create_ProductEggSizeMapping()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductEggSizeMapping>
            {
                PropertiesFactory = __CreateProperties_ProductEggSizeMapping,
                ConstructorFactory = __CreateConstructor_ProductEggSizeMapping,
            };
            ((global::PolyType.SourceGenModel.SourceGenTypeShape<global::Shared.Common.Entities.ProductEggSizeMapping>)typeShape).Provider = this;
            return typeShape;
        }
        
        [return:global::System.Diagnostics.CodeAnalysis.NotNull]
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductEggSizeMapping()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductEggSizeMapping, global::System.Guid?>
                {
                    Position = 0,
                    Name = "ProductId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductEggSizeMapping>)this.ProductEggSizeMapping,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductEggSizeMapping obj) => obj.ProductId,
                    Setter = static (ref global::Shared.Common.Entities.ProductEggSizeMapping obj, global::System.Guid? value) => obj.ProductId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductEggSizeMapping).GetProperty("ProductId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductEggSizeMapping, global::System.Guid?>
                {
                    Position = 1,
                    Name = "EggSizeId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductEggSizeMapping>)this.ProductEggSizeMapping,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductEggSizeMapping obj) => obj.EggSizeId,
                    Setter = static (ref global::Shared.Common.Entities.ProductEggSizeMapping obj, global::System.Guid? value) => obj.EggSizeId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductEggSizeMapping).GetProperty("EggSizeId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductEggSizeMapping, global::Shared.Common.Entities.EggSize>
                {
                    Position = 2,
                    Name = "EggSize",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductEggSizeMapping>)this.ProductEggSizeMapping,
                    PropertyType = this.EggSize,
                    Getter = static (ref global::Shared.Common.Entities.ProductEggSizeMapping obj) => obj.EggSize,
                    Setter = static (ref global::Shared.Common.Entities.ProductEggSizeMapping obj, global::Shared.Common.Entities.EggSize value) => obj.EggSize = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductEggSizeMapping).GetProperty("EggSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.EggSize), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductEggSizeMapping, global::System.Guid?>
                {
                    Position = 3,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductEggSizeMapping>)this.ProductEggSizeMapping,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductEggSizeMapping obj) => obj.Id,
                    Setter = static (ref global::Shared.Common.Entities.ProductEggSizeMapping obj, global::System.Guid? value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductEggSizeMapping, global::System.Guid?>
                {
                    Position = 4,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductEggSizeMapping>)this.ProductEggSizeMapping,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductEggSizeMapping obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.ProductEggSizeMapping obj, global::System.Guid? value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductEggSizeMapping, global::System.Guid?>
                {
                    Position = 5,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductEggSizeMapping>)this.ProductEggSizeMapping,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductEggSizeMapping obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.ProductEggSizeMapping obj, global::System.Guid? value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductEggSizeMapping, global::System.DateTime>
                {
                    Position = 6,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductEggSizeMapping>)this.ProductEggSizeMapping,
                    PropertyType = this.DateTime,
                    Getter = static (ref global::Shared.Common.Entities.ProductEggSizeMapping obj) => obj.CreatedAt,
                    Setter = static (ref global::Shared.Common.Entities.ProductEggSizeMapping obj, global::System.DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductEggSizeMapping, global::System.DateTime>
                {
                    Position = 7,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductEggSizeMapping>)this.ProductEggSizeMapping,
                    PropertyType = this.DateTime,
                    Getter = static (ref global::Shared.Common.Entities.ProductEggSizeMapping obj) => obj.UpdatedAt,
                    Setter = static (ref global::Shared.Common.Entities.ProductEggSizeMapping obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductEggSizeMapping, bool>
                {
                    Position = 8,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductEggSizeMapping>)this.ProductEggSizeMapping,
                    PropertyType = this.Boolean,
                    Getter = static (ref global::Shared.Common.Entities.ProductEggSizeMapping obj) => obj.IsDeleted,
                    Setter = static (ref global::Shared.Common.Entities.ProductEggSizeMapping obj, bool value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        [return:global::System.Diagnostics.CodeAnalysis.NotNull]
        private global::PolyType.Abstractions.IConstructorShape? __CreateConstructor_ProductEggSizeMapping()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.ProductEggSizeMapping, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductEggSizeMapping>)this.ProductEggSizeMapping,
                DefaultConstructor = static () => new global::Shared.Common.Entities.ProductEggSizeMapping(),
                
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.ProductEggSizeMapping).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>Provide a <see cref="global::PolyType.ITypeShape"/> instance for <see cref="global::Shared.Common.Entities.ProductHandlingUnitTypeMapping"/>.</summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> ProductHandlingUnitTypeMapping => __ProductHandlingUnitTypeMapping ?? __Init_Singleton(ref __ProductHandlingUnitTypeMapping, __Create_ProductHandlingUnitTypeMapping());

        [return:global::System.Diagnostics.CodeAnalysis.NotNull]
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> __Create_ProductHandlingUnitTypeMapping()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>
            {
                PropertiesFactory = __CreateProperties_ProductHandlingUnitTypeMapping,
                ConstructorFactory = __CreateConstructor_ProductHandlingUnitTypeMapping,
            };
            ((global::PolyType.SourceGenModel.SourceGenTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)typeShape).Provider = this;
            return typeShape;
        }
    }
}
#nullable restore
#pragma warning restore 649, 8602, CS8669
