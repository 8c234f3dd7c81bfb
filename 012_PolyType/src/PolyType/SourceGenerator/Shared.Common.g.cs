namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpecWarehouse> PackSpecWarehouse
        {
            get => __PackSpecWarehouse ?? this.__Init_Singleton(ref __PackSpecWarehouse, this.__Create_PackSpecWarehouse());
        }
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PackSpecProduct()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, string>
                {
                    Position = 0,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)PackSpecProduct,
                    PropertyType = String,
                    Getter = static (ref o) => ((global::Shared.Common.Entities.PackSpecProduct)o).Name,
                    Setter = static (ref o, v) => ((global::Shared.Common.Entities.PackSpecProduct)o).Name = v!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecProduct).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::System.Nullable<global::System.Guid>>
                {
                    Position = 1,
                    Name = "PackSpecId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)PackSpecProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref o) => ((global::Shared.Common.Entities.PackSpecProduct)o).PackSpecId,
                    Setter = static (ref o, v) => ((global::Shared.Common.Entities.PackSpecProduct)o).PackSpecId = v,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecProduct).GetProperty("PackSpecId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::System.Nullable<global::System.Guid>>
                {
                    Position = 2,
                    Name = "ProductId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)PackSpecProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref o) => ((global::Shared.Common.Entities.PackSpecProduct)o).ProductId,
                    Setter = static (ref o, v) => ((global::Shared.Common.Entities.PackSpecProduct)o).ProductId = v,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecProduct).GetProperty("ProductId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, decimal>
                {
                    Position = 3,
                    Name = "Quantity",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)PackSpecProduct,
                    PropertyType = Decimal,
                    Getter = static (ref o) => ((global::Shared.Common.Entities.PackSpecProduct)o).Quantity,
                    Setter = static (ref o, v) => ((global::Shared.Common.Entities.PackSpecProduct)o).Quantity = v,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecProduct).GetProperty("Quantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, decimal>
                {
                    Position = 4,
                    Name = "TotalQuantity",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)PackSpecProduct,
                    PropertyType = Decimal,
                    Getter = static (ref o) => ((global::Shared.Common.Entities.PackSpecProduct)o).TotalQuantity,
                    Setter = static (ref o, v) => ((global::Shared.Common.Entities.PackSpecProduct)o).TotalQuantity = v,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecProduct).GetProperty("TotalQuantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::System.Nullable<global::System.Guid>>
                {
                    Position = 5,
                    Name = "QuantityUOMId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)PackSpecProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref o) => ((global::Shared.Common.Entities.PackSpecProduct)o).QuantityUOMId,
                    Setter = static (ref o, v) => ((global::Shared.Common.Entities.PackSpecProduct)o).QuantityUOMId = v,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecProduct).GetProperty("QuantityUOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::System.Nullable<global::System.Guid>>
                {
                    Position = 6,
                    Name = "TotalQuantityUOMId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)PackSpecProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref o) => ((global::Shared.Common.Entities.PackSpecProduct)o).TotalQuantityUOMId,
                    Setter = static (ref o, v) => ((global::Shared.Common.Entities.PackSpecProduct)o).TotalQuantityUOMId = v,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecProduct).GetProperty("TotalQuantityUOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::Shared.Common.Entities.PackSpec>
                {
                    Position = 7,
                    Name = "PackSpec",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)PackSpecProduct,
                    PropertyType = PackSpec,
                    Getter = static (ref o) => ((global::Shared.Common.Entities.PackSpecProduct)o).PackSpec,
                    Setter = static (ref o, v) => ((global::Shared.Common.Entities.PackSpecProduct)o).PackSpec = v,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecProduct).GetProperty("PackSpec", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.PackSpec), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::Shared.Common.Entities.Product>
                {
                    Position = 8,
                    Name = "Product",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)PackSpecProduct,
                    PropertyType = Product,
                    Getter = static (ref o) => ((global::Shared.Common.Entities.PackSpecProduct)o).Product,
                    Setter = static (ref o, v) => ((global::Shared.Common.Entities.PackSpecProduct)o).Product = v,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecProduct).GetProperty("Product", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::Shared.Common.Entities.UOM>
                {
                    Position = 9,
                    Name = "QuantityUOM",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)PackSpecProduct,
                    PropertyType = UOM,
                    Getter = static (ref o) => ((global::Shared.Common.Entities.PackSpecProduct)o).QuantityUOM,
                    Setter = static (ref o, v) => ((global::Shared.Common.Entities.PackSpecProduct)o).QuantityUOM = v,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecProduct).GetProperty("QuantityUOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::Shared.Common.Entities.UOM>
                {
                    Position = 10,
                    Name = "TotalQuantityUOM",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)PackSpecProduct,
                    PropertyType = UOM,
                    Getter = static (ref o) => ((global::Shared.Common.Entities.PackSpecProduct)o).TotalQuantityUOM,
                    Setter = static (ref o, v) => ((global::Shared.Common.Entities.PackSpecProduct)o).TotalQuantityUOM = v,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecProduct).GetProperty("TotalQuantityUOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::System.Nullable<global::System.Guid>>
                {
                    Position = 11,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)PackSpecProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref o) => ((global::Shared.Common.Entities.PackSpecProduct)o).Id,
                    Setter = static (ref o, v) => ((global::Shared.Common.Entities.PackSpecProduct)o).Id = v,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::System.Nullable<global::System.Guid>>
                {
                    Position = 12,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)PackSpecProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref o) => ((global::Shared.Common.Entities.PackSpecProduct)o).CreatedByUserId,
                    Setter = static (ref o, v) => ((global::Shared.Common.Entities.PackSpecProduct)o).CreatedByUserId = v,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::System.Nullable<global::System.Guid>>
                {
                    Position = 13,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)PackSpecProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref o) => ((global::Shared.Common.Entities.PackSpecProduct)o).UpdatedByUserId,
                    Setter = static (ref o, v) => ((global::Shared.Common.Entities.PackSpecProduct)o).UpdatedByUserId = v,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::System.DateTime>
                {
                    Position = 14,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)PackSpecProduct,
                    PropertyType = DateTime,
                    Getter = static (ref o) => ((global::Shared.Common.Entities.PackSpecProduct)o).CreatedAt,
                    Setter = static (ref o, v) => ((global::Shared.Common.Entities.PackSpecProduct)o).CreatedAt = v,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::System.DateTime>
                {
                    Position = 15,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)PackSpecProduct,
                    PropertyType = DateTime,
                    Getter = static (ref o) => ((global::Shared.Common.Entities.PackSpecProduct)o).UpdatedAt,
                    Setter = static (ref o, v) => ((global::Shared.Common.Entities.PackSpecProduct)o).UpdatedAt = v,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, bool>
                {
                    Position = 16,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)PackSpecProduct,
                    PropertyType = Boolean,
                    Getter = static (ref o) => ((global::Shared.Common.Entities.PackSpecProduct)o).IsDeleted,
                    Setter = static (ref o, v) => ((global::Shared.Common.Entities.PackSpecProduct)o).IsDeleted = v,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PackSpecProduct()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.PackSpecProduct, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)PackSpecProduct,
                DefaultConstructor = static () => new global::Shared.Common.Entities.PackSpecProduct(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.PackSpecProduct).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpecWarehouse> __Create_PackSpecWarehouse()
        {
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.PackSpecWarehouse>
            {
                Provider = this,
                PropertiesFactory = __CreateProperties_PackSpecWarehouse,
                ConstructorFactory = __CreateConstructor_PackSpecWarehouse,
            };
        }
    }
}
