#nullable enable annotations

namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    internal sealed partial class TypeShapeProvider_Shared_Common : PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_PaginatedResult_Carrier() => new global::PolyType.Abstractions.IParameterShape[]
        {
        new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Carrier> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Carrier>>
        {
            Position = 0,
            Name = "Items",
            ParameterType = this.List_Carrier,
            Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
            IsRequired = true,
            IsNonNullable = true,
            IsPublic = true,
            DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Entities.Carrier>?),
            Getter = static (ref state) => state.Arguments.Item1,
            Setter = static (ref state, value) => { state.Arguments.Item1 = value!; state.MarkArgumentSet(0); },
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Carrier>), global::System.Array.Empty<global::System.Type>(), null),
        },
        new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Carrier> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
        {
            Position = 1,
            Name = "TotalItems",
            ParameterType = this.Int32,
            Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
            IsNonNullable = true,
            IsPublic = true,
            Getter = static (ref state) => state.Arguments.Item2,
            Setter = static (ref state, value) => { state.Arguments.Item2 = value!; state.MarkArgumentSet(1); },
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
        },
        new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Carrier> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
        {
            Position = 2,
            Name = "PageSize",
            ParameterType = this.Int32,
            Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
            IsNonNullable = true,
            IsPublic = true,
            Getter = static (ref state) => state.Arguments.Item3,
            Setter = static (ref state, value) => { state.Arguments.Item3 = value!; state.MarkArgumentSet(2); },
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
        },
        new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Carrier> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
        {
            Position = 3,
            Name = "TotalPages",
            ParameterType = this.Int32,
            Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
            IsNonNullable = true,
            IsPublic = true,
            Getter = static (ref state) => state.Arguments.Item4,
            Setter = static (ref state, value) => { state.Arguments.Item4 = value!; state.MarkArgumentSet(3); },
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
        },
        new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Carrier> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
        {
            Position = 4,
            Name = "CurrentPage",
            ParameterType = this.Int32,
            Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
            IsNonNullable = true,
            IsPublic = true,
            Getter = static (ref state) => state.Arguments.Item5,
            Setter = static (ref state, value) => { state.Arguments.Item5 = value!; state.MarkArgumentSet(4); },
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
        },
        };
        private static void __SetAccessor_PaginatedResult_Carrier_TotalItems(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier> obj, int value)
        {
            (__SetAccessor_PaginatedResult_Carrier_TotalItems_Delegate ??= CreateDelegate())(obj, value);

            static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>, int> CreateDelegate()
            {
                var p = typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null);
                var setter = p?.SetMethod ?? p!.DeclaringType!.GetProperty(p.Name, p.PropertyType, global::System.Array.Empty<global::System.Type>())?.SetMethod;
                return setter!.CreateDelegate<global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>, int>>();
            }
        }
        private static void __SetAccessor_PaginatedResult_Carrier_PageSize(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier> obj, int value)
        {
            (__SetAccessor_PaginatedResult_Carrier_PageSize_Delegate ??= CreateDelegate())(obj, value);

            static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>, int> CreateDelegate()
            {
                var p = typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null);
                var setter = p?.SetMethod ?? p!.DeclaringType!.GetProperty(p.Name, p.PropertyType, global::System.Array.Empty<global::System.Type>())?.SetMethod;
                return setter!.CreateDelegate<global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>, int>>();
            }
        }
        private static void __SetAccessor_PaginatedResult_Carrier_TotalPages(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier> obj, int value)
        {
            (__SetAccessor_PaginatedResult_Carrier_TotalPages_Delegate ??= CreateDelegate())(obj, value);

            static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>, int> CreateDelegate()
            {
                var p = typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null);
                var setter = p?.SetMethod ?? p!.DeclaringType!.GetProperty(p.Name, p.PropertyType, global::System.Array.Empty<global::System.Type>())?.SetMethod;
                return setter!.CreateDelegate<global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>, int>>();
            }
        }
        private static void __SetAccessor_PaginatedResult_Carrier_CurrentPage(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier> obj, int value)
        {
            (__SetAccessor_PaginatedResult_Carrier_CurrentPage_Delegate ??= CreateDelegate())(obj, value);

            static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>, int> CreateDelegate()
            {
                var p = typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null);
                var setter = p?.SetMethod ?? p!.DeclaringType!.GetProperty(p.Name, p.PropertyType, global::System.Array.Empty<global::System.Type>())?.SetMethod;
                return setter!.CreateDelegate<global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>, int>>();
            }
        }
        private static void __SetAccessor_PaginatedResult_Carrier_Items(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier> obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.Carrier> value)
        {
            (__SetAccessor_PaginatedResult_Carrier_Items_Delegate ??= CreateDelegate())(obj, value);

            static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Carrier>> CreateDelegate()
            {
                var p = typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Carrier>), global::System.Array.Empty<global::System.Type>(), null);
                var setter = p?.SetMethod ?? p!.DeclaringType!.GetProperty(p.Name, p.PropertyType, global::System.Array.Empty<global::System.Type>())?.SetMethod;
                return setter!.CreateDelegate<global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Carrier>>>();
            }
        }
        public global::PolyType.ITypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>> PaginatedResult_Customer => __PaginatedResult_Customer ?? __Init_Singleton(ref __PaginatedResult_Customer, this.__Create_PaginatedResult_Customer());
        private global::PolyType.ITypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>> __Create_PaginatedResult_Customer() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>>
        {
            PropertiesFactory = this.__CreateProperties_PaginatedResult_Customer,
            ConstructorFactory = this.__CreateConstructor_PaginatedResult_Customer,
            Provider = this,
        };
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PaginatedResult_Customer() => new global::PolyType.Abstractions.IPropertyShape[]
        {
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>, int>
        {
            Position = 0,
            Name = "TotalItems",
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>>)this.PaginatedResult_Customer,
            PropertyType = this.Int32,
            Getter = static (ref obj) => obj.TotalItems,
            Setter = null,
            MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>, int>
        {
            Position = 1,
            Name = "PageSize",
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>>)this.PaginatedResult_Customer,
            PropertyType = this.Int32,
            Getter = static (ref obj) => obj.PageSize,
            Setter = null,
            MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>, int>
        {
            Position = 2,
            Name = "TotalPages",
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>>)this.PaginatedResult_Customer,
            PropertyType = this.Int32,
            Getter = static (ref obj) => obj.TotalPages,
            Setter = null,
            MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>, int>
        {
            Position = 3,
            Name = "CurrentPage",
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>>)this.PaginatedResult_Customer,
            PropertyType = this.Int32,
            Getter = static (ref obj) => obj.CurrentPage,
            Setter = null,
            MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer>>
        {
            Position = 4,
            Name = "Items",
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>>)this.PaginatedResult_Customer,
            PropertyType = this.List_Customer,
            Getter = static (ref obj) => obj.Items,
            Setter = null,
            MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer>), global::System.Array.Empty<global::System.Type>(), null),
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        };
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PaginatedResult_Customer() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>>
        {
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>>)this.PaginatedResult_Customer,
            ParametersFactory = this.__CreateConstructorParameters_PaginatedResult_Customer,
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>(default, 5, 1UL),
            ParameterizedConstructor = static (ref __state) =>
            {
                var __obj = new global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer> { Items = __state.Arguments.Item1 };
                if (__state.IsArgumentSet(1)) __SetAccessor_PaginatedResult_Customer_TotalItems(__obj, __state.Arguments.Item2);
                if (__state.IsArgumentSet(2)) __SetAccessor_PaginatedResult_Customer_PageSize(__obj, __state.Arguments.Item3);
                if (__state.IsArgumentSet(3)) __SetAccessor_PaginatedResult_Customer_TotalPages(__obj, __state.Arguments.Item4);
                if (__state.IsArgumentSet(4)) __SetAccessor_PaginatedResult_Customer_CurrentPage(__obj, __state.Arguments.Item5);
                return __obj;
            },
            MethodBaseFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
            IsPublic = true,
        };
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_PaginatedResult_Customer() => new global::PolyType.Abstractions.IParameterShape[]
        {
        new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer>>
        {
            Position = 0,
            Name = "Items",
            ParameterType = this.List_Customer,
            Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
            IsRequired = true,
            IsNonNullable = true,
            IsPublic = true,
            DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer>?),
            Getter = static (ref state) => state.Arguments.Item1,
            Setter = static (ref state, value) => { state.Arguments.Item1 = value!; state.MarkArgumentSet(0); },
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer>), global::System.Array.Empty<global::System.Type>(), null),
        },
        new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
        {
            Position = 1,
            Name = "TotalItems",
            ParameterType = this.Int32,
            Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
            IsNonNullable = true,
            IsPublic = true,
            Getter = static (ref state) => state.Arguments.Item2,
            Setter = static (ref state, value) => { state.Arguments.Item2 = value!; state.MarkArgumentSet(1); },
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
        },
        new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
        {
            Position = 2,
            Name = "PageSize",
            ParameterType = this.Int32,
            Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
            IsNonNullable = true,
            IsPublic = true,
            Getter = static (ref state) => state.Arguments.Item3,
            Setter = static (ref state, value) => { state.Arguments.Item3 = value!; state.MarkArgumentSet(2); },
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
        },
        new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
        {
            Position = 3,
            Name = "TotalPages",
            ParameterType = this.Int32,
            Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
            IsNonNullable = true,
            IsPublic = true,
            Getter = static (ref state) => state.Arguments.Item4,
            Setter = static (ref state, value) => { state.Arguments.Item4 = value!; state.MarkArgumentSet(3); },
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
        },
        new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
        {
            Position = 4,
            Name = "CurrentPage",
            ParameterType = this.Int32,
            Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
            IsNonNullable = true,
            IsPublic = true,
            Getter = static (ref state) => state.Arguments.Item5,
            Setter = static (ref state, value) => { state.Arguments.Item5 = value!; state.MarkArgumentSet(4); },
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
        },
        };
        private static void __SetAccessor_PaginatedResult_Customer_TotalItems(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer> obj, int value)
        {
            (__SetAccessor_PaginatedResult_Customer_TotalItems_Delegate ??= CreateDelegate())(obj, value);

            static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>, int> CreateDelegate()
            {
                var p = typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null);
                var setter = p?.SetMethod ?? p!.DeclaringType!.GetProperty(p.Name, p.PropertyType, global::System.Array.Empty<global::System.Type>())?.SetMethod;
                return setter!.CreateDelegate<global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>, int>>();
            }
        }
        private static void __SetAccessor_PaginatedResult_Customer_PageSize(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer> obj, int value)
        {
            (__SetAccessor_PaginatedResult_Customer_PageSize_Delegate ??= CreateDelegate())(obj, value);

            static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>, int> CreateDelegate()
            {
                var p = typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null);
                var setter = p?.SetMethod ?? p!.DeclaringType!.GetProperty(p.Name, p.PropertyType, global::System.Array.Empty<global::System.Type>())?.SetMethod;
                return setter!.CreateDelegate<global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>, int>>();
            }
        }
        private static void __SetAccessor_PaginatedResult_Customer_TotalPages(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer> obj, int value)
        {
            (__SetAccessor_PaginatedResult_Customer_TotalPages_Delegate ??= CreateDelegate())(obj, value);

            static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>, int> CreateDelegate()
            {
                var p = typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null);
                var setter = p?.SetMethod ?? p!.DeclaringType!.GetProperty(p.Name, p.PropertyType, global::System.Array.Empty<global::System.Type>())?.SetMethod;
                return setter!.CreateDelegate<global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>, int>>();
            }
        }
    }
}
