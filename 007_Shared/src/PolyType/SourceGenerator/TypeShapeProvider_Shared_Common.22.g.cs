#nullable enable annotations
#pragma warning disable CS8714

namespace PolyType.SourceGenerator
{
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Reflection;
    using Shared.Common.Entities;
    using Shared.Common.Filters;

    /// <summary>
    /// Provides a source generated model for the assembly 'Shared.Common'.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        private static SourceGenAttributeInfo[] __AttributeFactory_Product_HasEggProductionSystem()
            => new SourceGenAttributeInfo[]
            {
                new()
                {
                    Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                },
            };

        private static SourceGenAttributeInfo[] __AttributeFactory_Product_HasEggProducerCode()
            => new SourceGenAttributeInfo[]
            {
                new()
                {
                    Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                },
            };

        private static SourceGenAttributeInfo[] __AttributeFactory_Product_HasLayDate()
            => new SourceGenAttributeInfo[]
            {
                new()
                {
                    Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                },
            };

        private static SourceGenAttributeInfo[] __AttributeFactory_Product_HasProductionDate()
            => new SourceGenAttributeInfo[]
            {
                new()
                {
                    Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                },
            };

        private static SourceGenAttributeInfo[] __AttributeFactory_Product_HasBestBeforeDate()
            => new SourceGenAttributeInfo[]
            {
                new()
                {
                    Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                },
            };

        private IConstructorShape __CreateConstructor_Product() => new SourceGenConstructorShape<global::Shared.Common.Entities.Product, EmptyArgumentState>
        {
            DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
            DefaultConstructor = static () =>
            {
                return new global::Shared.Common.Entities.Product();
            },
            MethodBaseFactory = static () =>
            {
                return (System.Reflection.MethodBase)typeof(global::Shared.Common.Entities.Product).GetConstructor(
                    bindingAttr: global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                    binder: null,
                    types: global::System.Type.EmptyTypes,
                    modifiers: null);
            },
            IsPublic = true,
        };

        /// <summary>
        /// Gets an <see cref="ITypeShape"/> instance for <see cref="global::Shared.Common.Entities.ProductEggSizeMapping"/>.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.ProductEggSizeMapping> ProductEggSizeMapping
        {
            get => __ProductEggSizeMapping ?? __Init_Singleton(ref __ProductEggSizeMapping, __Create_ProductEggSizeMapping());
        }

        private ITypeShape<global::Shared.Common.Entities.ProductEggSizeMapping> __Create_ProductEggSizeMapping() => new SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductEggSizeMapping>
        {
            PropertiesFactory = __CreateProperties_ProductEggSizeMapping,
            ConstructorFactory = __CreateConstructor_ProductEggSizeMapping,
            Provider = this,
        };

        private IPropertyShape[] __CreateProperties_ProductEggSizeMapping() => new IPropertyShape[]
        {
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductEggSizeMapping, global::System.Nullable<global::System.Guid>>
            {
                Position = 0,
                Name = "ProductId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductEggSizeMapping>)ProductEggSizeMapping,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.ProductId,
                Setter = static (ref obj, value) => obj.ProductId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductEggSizeMapping).GetProperty(
                    name: "ProductId",
                    bindingAttr: global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                    binder: null,
                    returnType: typeof(global::System.Nullable<global::System.Guid>),
                    types: global::System.Type.EmptyTypes,
                    modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductEggSizeMapping, global::System.Nullable<global::System.Guid>>
            {
                Position = 1,
                Name = "EggSizeId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductEggSizeMapping>)ProductEggSizeMapping,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.EggSizeId,
                Setter = static (ref obj, value) => obj.EggSizeId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductEggSizeMapping).GetProperty(
                    name: "EggSizeId",
                    bindingAttr: global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                    binder: null,
                    returnType: typeof(global::System.Nullable<global::System.Guid>),
                    types: global::System.Type.EmptyTypes,
                    modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductEggSizeMapping, global::Shared.Common.Entities.EggSize>
            {
                Position = 2,
                Name = "EggSize",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductEggSizeMapping>)ProductEggSizeMapping,
                PropertyType = EggSize,
                Getter = static (ref obj) => obj.EggSize,
                Setter = static (ref obj, value) => obj.EggSize = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductEggSizeMapping).GetProperty(
                    name: "EggSize",
                    bindingAttr: global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                    binder: null,
                    returnType: typeof(global::Shared.Common.Entities.EggSize),
                    types: global::System.Type.EmptyTypes,
                    modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductEggSizeMapping, global::System.Nullable<global::System.Guid>>
            {
                Position = 3,
                Name = "Id",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductEggSizeMapping>)ProductEggSizeMapping,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.Id,
                Setter = static (ref obj, value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(
                    name: "Id",
                    bindingAttr: global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                    binder: null,
                    returnType: typeof(global::System.Nullable<global::System.Guid>),
                    types: global::System.Type.EmptyTypes,
                    modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductEggSizeMapping, global::System.Nullable<global::System.Guid>>
            {
                Position = 4,
                Name = "CreatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductEggSizeMapping>)ProductEggSizeMapping,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.CreatedByUserId,
                Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(
                    name: "CreatedByUserId",
                    bindingAttr: global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                    binder: null,
                    returnType: typeof(global::System.Nullable<global::System.Guid>),
                    types: global::System.Type.EmptyTypes,
                    modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductEggSizeMapping, global::System.Nullable<global::System.Guid>>
            {
                Position = 5,
                Name = "UpdatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductEggSizeMapping>)ProductEggSizeMapping,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.UpdatedByUserId,
                Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(
                    name: "UpdatedByUserId",
                    bindingAttr: global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                    binder: null,
                    returnType: typeof(global::System.Nullable<global::System.Guid>),
                    types: global::System.Type.EmptyTypes,
                    modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductEggSizeMapping, global::System.DateTime>
            {
                Position = 6,
                Name = "CreatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductEggSizeMapping>)ProductEggSizeMapping,
                PropertyType = DateTime,
                Getter = static (ref obj) => obj.CreatedAt,
                Setter = static (ref obj, value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(
                    name: "CreatedAt",
                    bindingAttr: global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                    binder: null,
                    returnType: typeof(global::System.DateTime),
                    types: global::System.Type.EmptyTypes,
                    modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductEggSizeMapping, global::System.DateTime>
            {
                Position = 7,
                Name = "UpdatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductEggSizeMapping>)ProductEggSizeMapping,
                PropertyType = DateTime,
                Getter = static (ref obj) => obj.UpdatedAt,
                Setter = static (ref obj, value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(
                    name: "UpdatedAt",
                    bindingAttr: global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                    binder: null,
                    returnType: typeof(global::System.DateTime),
                    types: global::System.Type.EmptyTypes,
                    modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductEggSizeMapping, bool>
            {
                Position = 8,
                Name = "IsDeleted",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductEggSizeMapping>)ProductEggSizeMapping,
                PropertyType = Boolean,
                Getter = static (ref obj) => obj.IsDeleted,
                Setter = static (ref obj, value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(
                    name: "IsDeleted",
                    bindingAttr: global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                    binder: null,
                    returnType: typeof(bool),
                    types: global::System.Type.EmptyTypes,
                    modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        };

        private IConstructorShape __CreateConstructor_ProductEggSizeMapping() => new SourceGenConstructorShape<global::Shared.Common.Entities.ProductEggSizeMapping, EmptyArgumentState>
        {
            DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductEggSizeMapping>)ProductEggSizeMapping,
            DefaultConstructor = static () =>
            {
                return new global::Shared.Common.Entities.ProductEggSizeMapping();
            },
            MethodBaseFactory = static () =>
            {
                return (System.Reflection.MethodBase)typeof(global::Shared.Common.Entities.ProductEggSizeMapping).GetConstructor(
                    bindingAttr: global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                    binder: null,
                    types: global::System.Type.EmptyTypes,
                    modifiers: null);
            },
            IsPublic = true,
        };

        /// <summary>
        /// Gets an <see cref="ITypeShape"/> instance for <see cref="global::Shared.Common.Filters.ProductEggSizeMappingFilter"/>.
        /// </summary>
        public ITypeShape<global::Shared.Common.Filters.ProductEggSizeMappingFilter> ProductEggSizeMappingFilter
        {
            get => __ProductEggSizeMappingFilter ?? __Init_Singleton(ref __ProductEggSizeMappingFilter, __Create_ProductEggSizeMappingFilter());
        }

        private ITypeShape<global::Shared.Common.Filters.ProductEggSizeMappingFilter> __Create_ProductEggSizeMappingFilter() => new SourceGenObjectTypeShape<global::Shared.Common.Filters.ProductEggSizeMappingFilter>
        {
            PropertiesFactory = __CreateProperties_ProductEggSizeMappingFilter,
            ConstructorFactory = __CreateConstructor_ProductEggSizeMappingFilter,
            Provider = this,
        };

        private IPropertyShape[] __CreateProperties_ProductEggSizeMappingFilter() => new IPropertyShape[]
        {
            new SourceGenPropertyShape<global::Shared.Common.Filters.ProductEggSizeMappingFilter, global::System.Nullable<global::System.Guid>>
            {
                Position = 0,
                Name = "ProductId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Filters.ProductEggSizeMappingFilter>)ProductEggSizeMappingFilter,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.ProductId,
                Setter = static (ref obj, value) => obj.ProductId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.ProductEggSizeMappingFilter).GetProperty(
                    name: "ProductId",
                    bindingAttr: global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                    binder: null,
                    returnType: typeof(global::System.Nullable<global::System.Guid>),
                    types: global::System.Type.EmptyTypes,
                    modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Filters.ProductEggSizeMappingFilter, global::System.Nullable<global::System.Guid>>
            {
                Position = 1,
                Name = "EggSizeId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Filters.ProductEggSizeMappingFilter>)ProductEggSizeMappingFilter,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.EggSizeId,
                Setter = static (ref obj, value) => obj.EggSizeId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.ProductEggSizeMappingFilter).GetProperty(
                    name: "EggSizeId",
                    bindingAttr: global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                    binder: null,
                    returnType: typeof(global::System.Nullable<global::System.Guid>),
                    types: global::System.Type.EmptyTypes,
                    modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
        };

        private IConstructorShape __CreateConstructor_ProductEggSizeMappingFilter() => new SourceGenConstructorShape<global::Shared.Common.Filters.ProductEggSizeMappingFilter, EmptyArgumentState>
        {
            DeclaringType = (IObjectTypeShape<global::Shared.Common.Filters.ProductEggSizeMappingFilter>)ProductEggSizeMappingFilter,
            DefaultConstructor = static () =>
            {
                return new global::Shared.Common.Filters.ProductEggSizeMappingFilter();
            },
            MethodBaseFactory = static () =>
            {
                return (System.Reflection.MethodBase)typeof(global::Shared.Common.Filters.ProductEggSizeMappingFilter).GetConstructor(
                    bindingAttr: global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                    binder: null,
                    types: global::System.Type.EmptyTypes,
                    modifiers: null);
            },
            IsPublic = true,
        };

        /// <summary>
        /// Gets an <see cref="ITypeShape"/> instance for <see cref="global::Shared.Common.Filters.ProductFilter"/>.
        /// </summary>
        public ITypeShape<global::Shared.Common.Filters.ProductFilter> ProductFilter
        {
            get => __ProductFilter ?? __Init_Singleton(ref __ProductFilter, __Create_ProductFilter());
        }

        private ITypeShape<global::Shared.Common.Filters.ProductFilter> __Create_ProductFilter() => new SourceGenObjectTypeShape<global::Shared.Common.Filters.ProductFilter>
        {
            PropertiesFactory = __CreateProperties_ProductFilter,
            ConstructorFactory = __CreateConstructor_ProductFilter,
            Provider = this,
        };
    }
}
