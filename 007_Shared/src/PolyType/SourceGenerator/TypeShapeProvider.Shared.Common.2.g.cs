namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        public global::PolyType.Abstractions.ITypeShape<int> Int32 { get; }
        public global::PolyType.Abstractions.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>> List_PackSpec { get; }
        public global::PolyType.Abstractions.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Product>> List_Product { get; }
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.PackSpec> PackSpec { get; }
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>> PaginatedResult_PackSpec { get; }
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.Product> Product { get; }
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PaginatedResult_PackSpec()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>, global::System.Int32, global::System.Int32, global::System.Int32, global::System.Int32)>>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>>)this.PaginatedResult_PackSpec,
                ParametersFactory = this.__CreateConstructorParameters_PaginatedResult_PackSpec,
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>, global::System.Int32, global::System.Int32, global::System.Int32, global::System.Int32)>(default, 5, 1UL),
                ParameterizedConstructor =
                    new global::PolyType.Abstractions.Constructor<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>, global::System.Int32, global::System.Int32, global::System.Int32, global::System.Int32)>, global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>>(static (ref state) =>
                    {
                        var obj = new global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>
                        {
                            Items = state.Arguments.Item1,
                        };

                        if (state.IsArgumentSet(1))
                        {
                            __SetAccessor_PaginatedResult_PackSpec_TotalItems(obj, state.Arguments.Item2);
                        }

                        if (state.IsArgumentSet(2))
                        {
                            __SetAccessor_PaginatedResult_PackSpec_PageSize(obj, state.Arguments.Item3);
                        }

                        if (state.IsArgumentSet(3))
                        {
                            __SetAccessor_PaginatedResult_PackSpec_TotalPages(obj, state.Arguments.Item4);
                        }

                        if (state.IsArgumentSet(4))
                        {
                            __SetAccessor_PaginatedResult_PackSpec_CurrentPage(obj, state.Arguments.Item5);
                        }

                        return obj;
                    }),
                MethodBaseFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_PaginatedResult_PackSpec()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>, global::System.Int32, global::System.Int32, global::System.Int32, global::System.Int32)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>>
                {
                    Position = 0,
                    Name = "Items",
                    ParameterType = this.List_PackSpec,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>),
                    Getter =
                        new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>, global::System.Int32, global::System.Int32, global::System.Int32, global::System.Int32)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>>(static (ref arg) => arg.Arguments.Item1),
                    Setter =
                        new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>, global::System.Int32, global::System.Int32, global::System.Int32, global::System.Int32)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>>(static (ref arg, value) => { arg.Arguments.Item1 = value; arg.MarkArgumentSet(0); }),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>, global::System.Int32, global::System.Int32, global::System.Int32, global::System.Int32)>, global::System.Int32>
                {
                    Position = 1,
                    Name = "TotalItems",
                    ParameterType = this.Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter =
                        new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>, global::System.Int32, global::System.Int32, global::System.Int32, global::System.Int32)>, global::System.Int32>(static (ref arg) => arg.Arguments.Item2),
                    Setter =
                        new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>, global::System.Int32, global::System.Int32, global::System.Int32, global::System.Int32)>, global::System.Int32>(static (ref arg, value) => { arg.Arguments.Item2 = value; arg.MarkArgumentSet(1); }),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>, global::System.Int32, global::System.Int32, global::System.Int32, global::System.Int32)>, global::System.Int32>
                {
                    Position = 2,
                    Name = "PageSize",
                    ParameterType = this.Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter =
                        new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>, global::System.Int32, global::System.Int32, global::System.Int32, global::System.Int32)>, global::System.Int32>(static (ref arg) => arg.Arguments.Item3),
                    Setter =
                        new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>, global::System.Int32, global::System.Int32, global::System.Int32, global::System.Int32)>, global::System.Int32>(static (ref arg, value) => { arg.Arguments.Item3 = value; arg.MarkArgumentSet(2); }),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>, global::System.Int32, global::System.Int32, global::System.Int32, global::System.Int32)>, global::System.Int32>
                {
                    Position = 3,
                    Name = "TotalPages",
                    ParameterType = this.Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter =
                        new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>, global::System.Int32, global::System.Int32, global::System.Int32, global::System.Int32)>, global::System.Int32>(static (ref arg) => arg.Arguments.Item4),
                    Setter =
                        new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>, global::System.Int32, global::System.Int32, global::System.Int32, global::System.Int32)>, global::System.Int32>(static (ref arg, value) => { arg.Arguments.Item4 = value; arg.MarkArgumentSet(3); }),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>, global::System.Int32, global::System.Int32, global::System.Int32, global::System.Int32)>, global::System.Int32>
                {
                    Position = 4,
                    Name = "CurrentPage",
                    ParameterType = this.Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter =
                        new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>, global::System.Int32, global::System.Int32, global::System.Int32, global::System.Int32)>, global::System.Int32>(static (ref arg) => arg.Arguments.Item5),
                    Setter =
                        new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>, global::System.Int32, global::System.Int32, global::System.Int32, global::System.Int32)>, global::System.Int32>(static (ref arg, value) => { arg.Arguments.Item5 = value; arg.MarkArgumentSet(4); }),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                },
            };
        }

        private static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>, int>? __SetAccessor_PaginatedResult_PackSpec_TotalItems_Delegate;
        private static void __SetAccessor_PaginatedResult_PackSpec_TotalItems(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec> obj, int value) => (__SetAccessor_PaginatedResult_PackSpec_TotalItems_Delegate ??= __CreateSetAccessor_PaginatedResult_PackSpec_TotalItems())(obj, value);

        private static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>, int>? __SetAccessor_PaginatedResult_PackSpec_PageSize_Delegate;
        private static void __SetAccessor_PaginatedResult_PackSpec_PageSize(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec> obj, int value) => (__SetAccessor_PaginatedResult_PackSpec_PageSize_Delegate ??= __CreateSetAccessor_PaginatedResult_PackSpec_PageSize())(obj, value);

        private static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>, int>? __SetAccessor_PaginatedResult_PackSpec_TotalPages_Delegate;
        private static void __SetAccessor_PaginatedResult_PackSpec_TotalPages(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec> obj, int value) => (__SetAccessor_PaginatedResult_PackSpec_TotalPages_Delegate ??= __CreateSetAccessor_PaginatedResult_PackSpec_TotalPages())(obj, value);

        private static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>, int>? __SetAccessor_PaginatedResult_PackSpec_CurrentPage_Delegate;
        private static void __SetAccessor_PaginatedResult_PackSpec_CurrentPage(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec> obj, int value) => (__SetAccessor_PaginatedResult_PackSpec_CurrentPage_Delegate ??= __CreateSetAccessor_PaginatedResult_PackSpec_CurrentPage())(obj, value);

        private static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>>? __SetAccessor_PaginatedResult_PackSpec_Items_Delegate;
        private static void __SetAccessor_PaginatedResult_PackSpec_Items(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec> obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec> value) => (__SetAccessor_PaginatedResult_PackSpec_Items_Delegate ??= __CreateSetAccessor_PaginatedResult_PackSpec_Items())(obj, value);

        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>>? __PaginatedResult_Product;

        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>> PaginatedResult_Product
            => this.__PaginatedResult_Product ?? this.__Init_Singleton(ref this.__PaginatedResult_Product, this.__Create_PaginatedResult_Product());

        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>> __Create_PaginatedResult_Product()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>>
            {
                PropertiesFactory = this.__CreateProperties_PaginatedResult_Product,
                ConstructorFactory = this.__CreateConstructor_PaginatedResult_Product,
            };

            ((global::PolyType.SourceGenModel.SourceGenTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>>)result).Provider = this;
            return result;
        }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PaginatedResult_Product()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>, global::System.Int32>
                {
                    Position = 0,
                    Name = "TotalItems",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>>)this.PaginatedResult_Product,
                    PropertyType = this.Int32,
                    Getter =
                        new global::PolyType.Abstractions.Getter<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>, global::System.Int32>(static (ref arg) => arg.TotalItems),
                    MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>, global::System.Int32>
                {
                    Position = 1,
                    Name = "PageSize",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>>)this.PaginatedResult_Product,
                    PropertyType = this.Int32,
                    Getter =
                        new global::PolyType.Abstractions.Getter<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>, global::System.Int32>(static (ref arg) => arg.PageSize),
                    MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>, global::System.Int32>
                {
                    Position = 2,
                    Name = "TotalPages",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>>)this.PaginatedResult_Product,
                    PropertyType = this.Int32,
                    Getter =
                        new global::PolyType.Abstractions.Getter<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>, global::System.Int32>(static (ref arg) => arg.TotalPages),
                    MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>, global::System.Int32>
                {
                    Position = 3,
                    Name = "CurrentPage",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>>)this.PaginatedResult_Product,
                    PropertyType = this.Int32,
                    Getter =
                        new global::PolyType.Abstractions.Getter<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>, global::System.Int32>(static (ref arg) => arg.CurrentPage),
                    MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Product>>
                {
                    Position = 4,
                    Name = "Items",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>>)this.PaginatedResult_Product,
                    PropertyType = this.List_Product,
                    Getter =
                        new global::PolyType.Abstractions.Getter<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Product>>(static (ref arg) => arg.Items),
                    MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Product>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PaginatedResult_Product()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Product>, global::System.Int32, global::System.Int32, global::System.Int32, global::System.Int32)>>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>>)this.PaginatedResult_Product,
                ParametersFactory = this.__CreateConstructorParameters_PaginatedResult_Product,
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Product>, global::System.Int32, global::System.Int32, global::System.Int32, global::System.Int32)>(default, 5, 1UL),
                ParameterizedConstructor =
                    new global::PolyType.Abstractions.Constructor<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Product>, global::System.Int32, global::System.Int32, global::System.Int32, global::System.Int32)>, global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>>(static (ref state) =>
                    {
                        return new global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>
                        {
                            Items = state.Arguments.Item1,
                            TotalItems = state.Arguments.Item2,
                            PageSize = state.Arguments.Item3,
                            TotalPages = state.Arguments.Item4,
                            CurrentPage = state.Arguments.Item5,
                        };
                    }),
                MethodBaseFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
    }
}
