namespace PolyType.SourceGenerator
{
    using System;
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.ReflectionProvider;
    using PolyType.Utilities;

    /// <summary>
    /// A TypeShapeProvider implementation generated for an assembly.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_ProductQuantity()
            => new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid?, decimal)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "ProductId",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.ValueObjects.ProductQuantity).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid?), typeof(decimal) }, modifiers: null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid?, decimal)>, global::System.Guid?>
                {
                    Position = 1,
                    Name = "ProductPackagingId",
                    ParameterType = Nullable_Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.ValueObjects.ProductQuantity).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid?), typeof(decimal) }, modifiers: null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid?, decimal)>, decimal>
                {
                    Position = 2,
                    Name = "Quantity",
                    ParameterType = Decimal,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => { state.Arguments.Item3 = value; state.MarkArgumentSet(2); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.ValueObjects.ProductQuantity).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid?), typeof(decimal) }, modifiers: null)?.GetParameters()[2],
                },
            };
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductSupplier> ProductSupplier => __ProductSupplier ?? this.__Init_Singleton(ref __ProductSupplier, __Create_ProductSupplier());
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductSupplier> __Create_ProductSupplier()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>
            {
                PropertiesFactory = __CreateProperties_ProductSupplier,
                ConstructorFactory = __CreateConstructor_ProductSupplier,
            };

            shape.Provider = this;
            return shape;
        }
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductSupplier()
            => new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductSupplier, global::System.Guid?>
                {
                    Position = 0,
                    Name = "ProductId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.ProductId,
                    Setter = static (ref obj, value) => obj.ProductId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductSupplier).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductSupplier, global::System.Guid?>
                {
                    Position = 1,
                    Name = "SupplierId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.SupplierId,
                    Setter = static (ref obj, value) => obj.SupplierId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductSupplier).GetProperty("SupplierId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductSupplier, string>
                {
                    Position = 2,
                    Name = "SupplierReference",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.SupplierReference,
                    Setter = static (ref obj, value) => obj.SupplierReference = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductSupplier).GetProperty("SupplierReference", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductSupplier, string>
                {
                    Position = 3,
                    Name = "GTIN",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.GTIN,
                    Setter = static (ref obj, value) => obj.GTIN = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductSupplier).GetProperty("GTIN", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductSupplier, global::Shared.Common.Entities.Product>
                {
                    Position = 4,
                    Name = "Product",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                    PropertyType = Product,
                    Getter = static (ref obj) => obj.Product,
                    Setter = static (ref obj, value) => obj.Product = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductSupplier).GetProperty("Product", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductSupplier, global::Shared.Common.Entities.Supplier>
                {
                    Position = 5,
                    Name = "Supplier",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                    PropertyType = Supplier,
                    Getter = static (ref obj) => obj.Supplier,
                    Setter = static (ref obj, value) => obj.Supplier = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductSupplier).GetProperty("Supplier", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Shared.Common.Entities.Supplier), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductSupplier, global::System.Guid?>
                {
                    Position = 6,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductSupplier, global::System.Guid?>
                {
                    Position = 7,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductSupplier, global::System.Guid?>
                {
                    Position = 8,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductSupplier, global::System.DateTime>
                {
                    Position = 9,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductSupplier, global::System.DateTime>
                {
                    Position = 10,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductSupplier, bool>
                {
                    Position = 11,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_ProductSupplier()
            => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.ProductSupplier, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductSupplier>)ProductSupplier,
                DefaultConstructor = static () => new global::Shared.Common.Entities.ProductSupplier(),
                MethodBaseFactory = () => typeof(global::Shared.Common.Entities.ProductSupplier).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                IsPublic = true,
            };
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductType> ProductType => __ProductType ?? this.__Init_Singleton(ref __ProductType, __Create_ProductType());
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductType> __Create_ProductType()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductType>
            {
                PropertiesFactory = __CreateProperties_ProductType,
                ConstructorFactory = __CreateConstructor_ProductType,
            };

            shape.Provider = this;
            return shape;
        }
    }
}
