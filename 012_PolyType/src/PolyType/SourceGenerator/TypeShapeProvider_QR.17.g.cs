namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductPackaging()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::System.Nullable<global::System.Guid>>()
                {
                    Position = 0,
                    Name = "ProductId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.ProductPackaging)obj).ProductId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.ProductPackaging)obj).ProductId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackaging).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::System.Nullable<global::System.Guid>>()
                {
                    Position = 1,
                    Name = "UOMId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.ProductPackaging)obj).UOMId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.ProductPackaging)obj).UOMId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackaging).GetProperty("UOMId", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::System.Nullable<global::System.Guid>>()
                {
                    Position = 2,
                    Name = "ProductPackagingTypeId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.ProductPackaging)obj).ProductPackagingTypeId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.ProductPackaging)obj).ProductPackagingTypeId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackaging).GetProperty("ProductPackagingTypeId", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::System.String>()
                {
                    Position = 3,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                    PropertyType = String,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.ProductPackaging)obj).Name,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.ProductPackaging)obj).Name = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackaging).GetProperty("Name", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::System.Decimal>()
                {
                    Position = 4,
                    Name = "Quantity",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                    PropertyType = Decimal,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.ProductPackaging)obj).Quantity,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.ProductPackaging)obj).Quantity = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackaging).GetProperty("Quantity", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::System.String>()
                {
                    Position = 5,
                    Name = "GTIN",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                    PropertyType = String,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.ProductPackaging)obj).GTIN,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.ProductPackaging)obj).GTIN = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackaging).GetProperty("GTIN", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::System.String>()
                {
                    Position = 6,
                    Name = "AltReference",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                    PropertyType = String,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.ProductPackaging)obj).AltReference,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.ProductPackaging)obj).AltReference = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackaging).GetProperty("AltReference", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Product>()
                {
                    Position = 7,
                    Name = "Product",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                    PropertyType = Product,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.ProductPackaging)obj).Product,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.ProductPackaging)obj).Product = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackaging).GetProperty("Product", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.UOM>()
                {
                    Position = 8,
                    Name = "UOM",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                    PropertyType = UOM,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.ProductPackaging)obj).UOM,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.ProductPackaging)obj).UOM = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackaging).GetProperty("UOM", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackagingLine>>()
                {
                    Position = 9,
                    Name = "ProductPackagingLines",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                    PropertyType = List_ProductPackagingLine,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.ProductPackaging)obj).ProductPackagingLines,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.ProductPackaging)obj).ProductPackagingLines = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackaging).GetProperty("ProductPackagingLines", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackagingLine>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::System.Nullable<global::System.Guid>>()
                {
                    Position = 10,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.BaseDbEntity)obj).Id,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.BaseDbEntity)obj).Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::System.Nullable<global::System.Guid>>()
                {
                    Position = 11,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::System.Nullable<global::System.Guid>>()
                {
                    Position = 12,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::System.DateTime>()
                {
                    Position = 13,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::System.DateTime>()
                {
                    Position = 14,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackaging, global::System.Boolean>()
                {
                    Position = 15,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.BaseDbEntity)obj).IsDeleted,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.BaseDbEntity)obj).IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_ProductPackaging()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.ProductPackaging, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>)ProductPackaging,
                DefaultConstructor = static () => new global::Shared.Common.Entities.ProductPackaging(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.ProductPackaging).GetConstructor(global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
        /// <summary>Gets an <see cref="global::PolyType.Abstractions.ITypeShape"/> instance corresponding to <see cref="global::Shared.Common.Entities.ProductPackagingLine"/>.</summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.ProductPackagingLine> ProductPackagingLine => __ProductPackagingLine ?? __Init_Singleton(ref __ProductPackagingLine, __Create_ProductPackagingLine());
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.ProductPackagingLine> __Create_ProductPackagingLine()
        {
            var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductPackagingLine>
            {
                PropertiesFactory = __CreateProperties_ProductPackagingLine,
                ConstructorFactory = __CreateConstructor_ProductPackagingLine,
            };
            objectShape.Provider = this;
            return objectShape;
        }
    }
}
