#nullable enable annotations
#pragma warning disable 618 // Suppress obsoletion warnings for obsolete properties.

namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        public global::PolyType.ITypeShape<global::Shared.Common.Enums.PackSpecMaterialType> PackSpecMaterialType => __PackSpecMaterialType ?? __Init_Singleton(ref __PackSpecMaterialType, __Create_PackSpecMaterialType());
        private global::PolyType.ITypeShape<global::Shared.Common.Enums.PackSpecMaterialType> __PackSpecMaterialType;
        private global::PolyType.ITypeShape<global::Shared.Common.Enums.PackSpecMaterialType> __Create_PackSpecMaterialType()
        {
            var typeModel = new global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Shared.Common.Enums.PackSpecMaterialType, int>()
            {
                Provider = this,
                UnderlyingTypeFactory = () => Int32,
                Members = __CreateMemberDictionary_PackSpecMaterialType(),
            };

            return typeModel;
        }
        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_PackSpecMaterialType()
        {
            return new global::System.Collections.Generic.Dictionary<string, int>
            {
                { "Auxiliary", 1 },
                { "Main", 0 },
            };
        }
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpecOperationType> PackSpecOperationType => __PackSpecOperationType ?? __Init_Singleton(ref __PackSpecOperationType, __Create_PackSpecOperationType());
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpecOperationType> __PackSpecOperationType;
        public global::PolyType.ITypeShape<bool> Boolean { get; }
        public global::PolyType.ITypeShape<global::System.DateTime> DateTime { get; }
        public global::PolyType.ITypeShape<decimal> Decimal { get; }
        public global::PolyType.ITypeShape<global::System.Guid> Guid { get; }
        public global::PolyType.ITypeShape<int> Int32 { get; }
        public global::PolyType.ITypeShape<global::System.Guid?> Nullable_Guid { get; }
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpecMaterial> PackSpecMaterial { get; }
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.Product> Product { get; }
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.UOM> UOM { get; }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PackSpecMaterial()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecMaterial, global::System.Guid?>
                {
                    Position = 0,
                    Name = @"PackSpecLevelId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref @obj) => @obj.PackSpecLevelId,
                    Setter = static (ref @obj, @value) => @obj.PackSpecLevelId = @value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty(@"PackSpecLevelId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecMaterial, global::Shared.Common.Enums.PackSpecMaterialType>
                {
                    Position = 1,
                    Name = @"PackSpecMaterialType",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = PackSpecMaterialType,
                    Getter = static (ref @obj) => @obj.PackSpecMaterialType,
                    Setter = static (ref @obj, @value) => @obj.PackSpecMaterialType = @value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty(@"PackSpecMaterialType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.PackSpecMaterialType), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecMaterial, global::System.Guid?>
                {
                    Position = 2,
                    Name = @"ProductId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref @obj) => @obj.ProductId,
                    Setter = static (ref @obj, @value) => @obj.ProductId = @value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty(@"ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecMaterial, decimal>
                {
                    Position = 3,
                    Name = @"Quantity",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Decimal,
                    Getter = static (ref @obj) => @obj.Quantity,
                    Setter = static (ref @obj, @value) => @obj.Quantity = @value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty(@"Quantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecMaterial, decimal>
                {
                    Position = 4,
                    Name = @"QuantityPerLayer",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Decimal,
                    Getter = static (ref @obj) => @obj.QuantityPerLayer,
                    Setter = static (ref @obj, @value) => @obj.QuantityPerLayer = @value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty(@"QuantityPerLayer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecMaterial, global::System.Guid?>
                {
                    Position = 5,
                    Name = @"UOMId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref @obj) => @obj.UOMId,
                    Setter = static (ref @obj, @value) => @obj.UOMId = @value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty(@"UOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecMaterial, global::System.Guid?>
                {
                    Position = 6,
                    Name = @"SeparatorProductId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref @obj) => @obj.SeparatorProductId,
                    Setter = static (ref @obj, @value) => @obj.SeparatorProductId = @value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty(@"SeparatorProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecMaterial, decimal>
                {
                    Position = 7,
                    Name = @"SeparatorQuantityPerLayer",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Decimal,
                    Getter = static (ref @obj) => @obj.SeparatorQuantityPerLayer,
                    Setter = static (ref @obj, @value) => @obj.SeparatorQuantityPerLayer = @value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty(@"SeparatorQuantityPerLayer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecMaterial, global::System.Guid?>
                {
                    Position = 8,
                    Name = @"SeparatorUOMId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref @obj) => @obj.SeparatorUOMId,
                    Setter = static (ref @obj, @value) => @obj.SeparatorUOMId = @value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty(@"SeparatorUOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecMaterial, global::Shared.Common.Entities.Product>
                {
                    Position = 9,
                    Name = @"Product",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Product,
                    Getter = static (ref @obj) => @obj.Product,
                    Setter = static (ref @obj, @value) => @obj.Product = @value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty(@"Product", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecMaterial, global::Shared.Common.Entities.UOM>
                {
                    Position = 10,
                    Name = @"UOM",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = UOM,
                    Getter = static (ref @obj) => @obj.UOM,
                    Setter = static (ref @obj, @value) => @obj.UOM = @value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty(@"UOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecMaterial, global::Shared.Common.Entities.Product>
                {
                    Position = 11,
                    Name = @"SeparatorProduct",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Product,
                    Getter = static (ref @obj) => @obj.SeparatorProduct,
                    Setter = static (ref @obj, @value) => @obj.SeparatorProduct = @value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty(@"SeparatorProduct", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecMaterial, global::Shared.Common.Entities.UOM>
                {
                    Position = 12,
                    Name = @"SeparatorUOM",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = UOM,
                    Getter = static (ref @obj) => @obj.SeparatorUOM,
                    Setter = static (ref @obj, @value) => @obj.SeparatorUOM = @value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty(@"SeparatorUOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecMaterial, global::System.Guid?>
                {
                    Position = 13,
                    Name = @"Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref @obj) => @obj.Id,
                    Setter = static (ref @obj, @value) => @obj.Id = @value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecMaterial, global::System.Guid?>
                {
                    Position = 14,
                    Name = @"CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref @obj) => @obj.CreatedByUserId,
                    Setter = static (ref @obj, @value) => @obj.CreatedByUserId = @value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecMaterial, global::System.Guid?>
                {
                    Position = 15,
                    Name = @"UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref @obj) => @obj.UpdatedByUserId,
                    Setter = static (ref @obj, @value) => @obj.UpdatedByUserId = @value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecMaterial, global::System.DateTime>
                {
                    Position = 16,
                    Name = @"CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = DateTime,
                    Getter = static (ref @obj) => @obj.CreatedAt,
                    Setter = static (ref @obj, @value) => @obj.CreatedAt = @value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecMaterial, global::System.DateTime>
                {
                    Position = 17,
                    Name = @"UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = DateTime,
                    Getter = static (ref @obj) => @obj.UpdatedAt,
                    Setter = static (ref @obj, @value) => @obj.UpdatedAt = @value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecMaterial, bool>
                {
                    Position = 18,
                    Name = @"IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Boolean,
                    Getter = static (ref @obj) => @obj.IsDeleted,
                    Setter = static (ref @obj, @value) => @obj.IsDeleted = @value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PackSpecMaterial()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.PackSpecMaterial, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                DefaultConstructor = static () => new global::Shared.Common.Entities.PackSpecMaterial(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
    }
}
