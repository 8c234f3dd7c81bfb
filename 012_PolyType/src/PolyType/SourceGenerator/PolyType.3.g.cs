namespace PolyType.SourceGenerator
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;

    internal sealed partial class TypeShapeProvider_QR : SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductSupplier()
        {
            return [
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductSupplier, global::System.Guid?>
            {
                Position = 0,
                Name = "ProductId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.ProductSupplier obj) => obj.ProductId,
                Setter = static (ref global::Shared.Common.Entities.ProductSupplier obj, global::System.Guid? value) => obj.ProductId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductSupplier).GetProperty("ProductId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Guid?), [], null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductSupplier, global::System.Guid?>
            {
                Position = 1,
                Name = "SupplierId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.ProductSupplier obj) => obj.SupplierId,
                Setter = static (ref global::Shared.Common.Entities.ProductSupplier obj, global::System.Guid? value) => obj.SupplierId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductSupplier).GetProperty("SupplierId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Guid?), [], null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductSupplier, string>
            {
                Position = 2,
                Name = "SupplierReference",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                PropertyType = String,
                Getter = static (ref global::Shared.Common.Entities.ProductSupplier obj) => obj.SupplierReference,
                Setter = static (ref global::Shared.Common.Entities.ProductSupplier obj, string value) => obj.SupplierReference = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductSupplier).GetProperty("SupplierReference", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), [], null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductSupplier, string>
            {
                Position = 3,
                Name = "GTIN",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                PropertyType = String,
                Getter = static (ref global::Shared.Common.Entities.ProductSupplier obj) => obj.GTIN,
                Setter = static (ref global::Shared.Common.Entities.ProductSupplier obj, string value) => obj.GTIN = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductSupplier).GetProperty("GTIN", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), [], null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductSupplier, global::Shared.Common.Entities.Product>
            {
                Position = 4,
                Name = "Product",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                PropertyType = Product,
                Getter = static (ref global::Shared.Common.Entities.ProductSupplier obj) => obj.Product,
                Setter = static (ref global::Shared.Common.Entities.ProductSupplier obj, global::Shared.Common.Entities.Product value) => obj.Product = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductSupplier).GetProperty("Product", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Product), [], null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductSupplier, global::Shared.Common.Entities.Supplier>
            {
                Position = 5,
                Name = "Supplier",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                PropertyType = Supplier,
                Getter = static (ref global::Shared.Common.Entities.ProductSupplier obj) => obj.Supplier,
                Setter = static (ref global::Shared.Common.Entities.ProductSupplier obj, global::Shared.Common.Entities.Supplier value) => obj.Supplier = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductSupplier).GetProperty("Supplier", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Supplier), [], null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductSupplier, global::System.Guid?>
            {
                Position = 6,
                Name = "Id",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.ProductSupplier obj) => obj.Id,
                Setter = static (ref global::Shared.Common.Entities.ProductSupplier obj, global::System.Guid? value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Guid?), [], null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductSupplier, global::System.Guid?>
            {
                Position = 7,
                Name = "CreatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.ProductSupplier obj) => obj.CreatedByUserId,
                Setter = static (ref global::Shared.Common.Entities.ProductSupplier obj, global::System.Guid? value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Guid?), [], null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductSupplier, global::System.Guid?>
            {
                Position = 8,
                Name = "UpdatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.ProductSupplier obj) => obj.UpdatedByUserId,
                Setter = static (ref global::Shared.Common.Entities.ProductSupplier obj, global::System.Guid? value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Guid?), [], null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductSupplier, global::System.DateTime>
            {
                Position = 9,
                Name = "CreatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                PropertyType = DateTime,
                Getter = static (ref global::Shared.Common.Entities.ProductSupplier obj) => obj.CreatedAt,
                Setter = static (ref global::Shared.Common.Entities.ProductSupplier obj, global::System.DateTime value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.DateTime), [], null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductSupplier, global::System.DateTime>
            {
                Position = 10,
                Name = "UpdatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                PropertyType = DateTime,
                Getter = static (ref global::Shared.Common.Entities.ProductSupplier obj) => obj.UpdatedAt,
                Setter = static (ref global::Shared.Common.Entities.ProductSupplier obj, global::System.DateTime value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.DateTime), [], null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductSupplier, bool>
            {
                Position = 11,
                Name = "IsDeleted",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                PropertyType = Boolean,
                Getter = static (ref global::Shared.Common.Entities.ProductSupplier obj) => obj.IsDeleted,
                Setter = static (ref global::Shared.Common.Entities.ProductSupplier obj, bool value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), [], null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            }];
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_ProductSupplier()
        {
            return new SourceGenConstructorShape<global::Shared.Common.Entities.ProductSupplier, EmptyArgumentState>()
            {
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                DefaultConstructor = static () => new global::Shared.Common.Entities.ProductSupplier(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.ProductSupplier).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, [], null),
                IsPublic = true,
            };
        }

        public ITypeShape<global::Shared.Common.Entities.ProductType> ProductType => __ProductType ?? this.__Init_Singleton<ITypeShape<global::Shared.Common.Entities.ProductType>>(ref __ProductType, this.__Create_ProductType());

        private ITypeShape<global::Shared.Common.Entities.ProductType> __Create_ProductType()
        {
            var result = new SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductType>
            {
                PropertiesFactory = __CreateProperties_ProductType,
                ConstructorFactory = __CreateConstructor_ProductType,
            };
            result.Provider = this;
            return result;
        }
    }
}
