namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        #region PackagingMaterialAllocation?

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PackagingMaterialAllocation()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.PackagingMaterialAllocation, global::PolyType.SourceGenModel.EmptyArgumentState>()
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>)this.PackagingMaterialAllocation,
                DefaultConstructor = static () => new global::Shared.Common.Entities.PackagingMaterialAllocation(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        #endregion PackagingMaterialAllocation?

        #region PackagingMaterialStockModel

        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Models.PackagingMaterialStockModel> PackagingMaterialStockModel => this.__PackagingMaterialStockModel ?? this.__Init_Singleton(ref this.__PackagingMaterialStockModel, this.__Create_PackagingMaterialStockModel());

        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Models.PackagingMaterialStockModel> __Create_PackagingMaterialStockModel()
        {
            global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Models.PackagingMaterialStockModel> shape = new()
            {
                PropertiesFactory = this.__CreateProperties_PackagingMaterialStockModel,
                ConstructorFactory = this.__CreateConstructor_PackagingMaterialStockModel,
            };

            shape.Provider = this;
            return shape;
        }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PackagingMaterialStockModel()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.PackagingMaterialStockModel, global::Shared.Common.Entities.Product>
                {
                    Position = 0,
                    Name = "Product",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Models.PackagingMaterialStockModel>)this.PackagingMaterialStockModel,
                    PropertyType = this.Product,
                    Getter = static (ref global::Shared.Common.Models.PackagingMaterialStockModel obj) => obj.Product!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.PackagingMaterialStockModel).GetProperty("Product", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.PackagingMaterialStockModel, global::Shared.Common.Entities.UOM>
                {
                    Position = 1,
                    Name = "UOM",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Models.PackagingMaterialStockModel>)this.PackagingMaterialStockModel,
                    PropertyType = this.UOM,
                    Getter = static (ref global::Shared.Common.Models.PackagingMaterialStockModel obj) => obj.UOM!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.PackagingMaterialStockModel).GetProperty("UOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.PackagingMaterialStockModel, decimal>
                {
                    Position = 2,
                    Name = "RequiredQuantity",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Models.PackagingMaterialStockModel>)this.PackagingMaterialStockModel,
                    PropertyType = this.Decimal,
                    Getter = static (ref global::Shared.Common.Models.PackagingMaterialStockModel obj) => obj.RequiredQuantity,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.PackagingMaterialStockModel).GetProperty("RequiredQuantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.PackagingMaterialStockModel, decimal>
                {
                    Position = 3,
                    Name = "AvailableQuantity",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Models.PackagingMaterialStockModel>)this.PackagingMaterialStockModel,
                    PropertyType = this.Decimal,
                    Getter = static (ref global::Shared.Common.Models.PackagingMaterialStockModel obj) => obj.AvailableQuantity,
                    Setter = static (ref global::Shared.Common.Models.PackagingMaterialStockModel obj, decimal value) => obj.AvailableQuantity = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.PackagingMaterialStockModel).GetProperty("AvailableQuantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.PackagingMaterialStockModel, string>
                {
                    Position = 4,
                    Name = "Color",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Models.PackagingMaterialStockModel>)this.PackagingMaterialStockModel,
                    PropertyType = this.String,
                    Getter = static (ref global::Shared.Common.Models.PackagingMaterialStockModel obj) => obj.Color,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.PackagingMaterialStockModel).GetProperty("Color", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PackagingMaterialStockModel()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Models.PackagingMaterialStockModel, global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM, decimal, decimal)>>()
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Models.PackagingMaterialStockModel>)this.PackagingMaterialStockModel,
                ParametersFactory = this.__CreateConstructorParameters_PackagingMaterialStockModel,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM, decimal, decimal)>(default, 4, 15),
                ParameterizedConstructor = static (ref args) => new global::Shared.Common.Models.PackagingMaterialStockModel { Product = args.Arg0, UOM = args.Arg1, RequiredQuantity = args.Arg2, AvailableQuantity = args.Arg3 },
                MethodBaseFactory = static () => typeof(global::Shared.Common.Models.PackagingMaterialStockModel).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_PackagingMaterialStockModel()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM, decimal, decimal)>, global::Shared.Common.Entities.Product>
                {
                    Position = 0,
                    Name = "Product",
                    ParameterType = this.Product,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arg0,
                    Setter = static (ref state, value) => state.Arg0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Models.PackagingMaterialStockModel).GetProperty("Product", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM, decimal, decimal)>, global::Shared.Common.Entities.UOM>
                {
                    Position = 1,
                    Name = "UOM",
                    ParameterType = this.UOM,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arg1,
                    Setter = static (ref state, value) => state.Arg1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Models.PackagingMaterialStockModel).GetProperty("UOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM, decimal, decimal)>, decimal>
                {
                    Position = 2,
                    Name = "RequiredQuantity",
                    ParameterType = this.Decimal,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arg2,
                    Setter = static (ref state, value) => state.Arg2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Models.PackagingMaterialStockModel).GetProperty("RequiredQuantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM, decimal, decimal)>, decimal>
                {
                    Position = 3,
                    Name = "AvailableQuantity",
                    ParameterType = this.Decimal,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arg3,
                    Setter = static (ref state, value) => state.Arg3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Models.PackagingMaterialStockModel).GetProperty("AvailableQuantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                },
            };
        }

        #endregion PackagingMaterialStockModel

        #region PackagingMaterialType

        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.PackagingMaterialType> PackagingMaterialType => this.__PackagingMaterialType ?? this.__Init_Singleton(ref this.__PackagingMaterialType, this.__Create_PackagingMaterialType());

        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.PackagingMaterialType> __Create_PackagingMaterialType()
        {
            global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialType> shape = new()
            {
                PropertiesFactory = this.__CreateProperties_PackagingMaterialType,
                ConstructorFactory = this.__CreateConstructor_PackagingMaterialType,
            };

            shape.Provider = this;
            return shape;
        }

        #endregion PackagingMaterialType
    }
}
