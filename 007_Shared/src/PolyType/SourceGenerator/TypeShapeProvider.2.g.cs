namespace PolyType.SourceGenerator
{
    using global::System;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Reflection;
    using global::PolyType.Abstractions;
    using global::PolyType.ReflectionProvider;
    using global::PolyType.SourceGenModel;
    using global::Shared.Common;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        static void __SetAccessor_PaginatedResult_TradeLot_TotalItems(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot> obj, int value) => (__SetAccessor_PaginatedResult_TradeLot_TotalItems_Delegate ??= __SetAccessor_PaginatedResult_TradeLot_TotalItems_Create())(obj, value);
        static void __SetAccessor_PaginatedResult_TradeLot_PageSize(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot> obj, int value) => (__SetAccessor_PaginatedResult_TradeLot_PageSize_Delegate ??= __SetAccessor_PaginatedResult_TradeLot_PageSize_Create())(obj, value);
        static void __SetAccessor_PaginatedResult_TradeLot_TotalPages(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot> obj, int value) => (__SetAccessor_PaginatedResult_TradeLot_TotalPages_Delegate ??= __SetAccessor_PaginatedResult_TradeLot_TotalPages_Create())(obj, value);
        static void __SetAccessor_PaginatedResult_TradeLot_CurrentPage(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot> obj, int value) => (__SetAccessor_PaginatedResult_TradeLot_CurrentPage_Delegate ??= __SetAccessor_PaginatedResult_TradeLot_CurrentPage_Create())(obj, value);
        static void __SetAccessor_PaginatedResult_TradeLot_Items(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot> obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.TradeLot> value) => (__SetAccessor_PaginatedResult_TradeLot_Items_Delegate ??= __SetAccessor_PaginatedResult_TradeLot_Items_Create())(obj, value);

        public ITypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>> PaginatedResult_UOM => __PaginatedResult_UOM ?? __Init_Singleton(ref __PaginatedResult_UOM, __Create_PaginatedResult_UOM());
        private ITypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>> __Create_PaginatedResult_UOM()
        {
            var shape = new SourceGenObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>>
            {
                Provider = this,
                PropertiesFactory = __CreateProperties_PaginatedResult_UOM,
                ConstructorFactory = __CreateConstructor_PaginatedResult_UOM,
            };

            return shape;
        }

        private IPropertyShape[] __CreateProperties_PaginatedResult_UOM() =>
        [
            new SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>, int>
            {
                Position = 0,
                Name = "TotalItems",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>>)PaginatedResult_UOM,
                PropertyType = Int32,
                Getter = static (ref global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM> obj) => obj.TotalItems,
                MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>).GetProperty("TotalItems", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>, int>
            {
                Position = 1,
                Name = "PageSize",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>>)PaginatedResult_UOM,
                PropertyType = Int32,
                Getter = static (ref global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM> obj) => obj.PageSize,
                MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>).GetProperty("PageSize", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>, int>
            {
                Position = 2,
                Name = "TotalPages",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>>)PaginatedResult_UOM,
                PropertyType = Int32,
                Getter = static (ref global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM> obj) => obj.TotalPages,
                MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>).GetProperty("TotalPages", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>, int>
            {
                Position = 3,
                Name = "CurrentPage",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>>)PaginatedResult_UOM,
                PropertyType = Int32,
                Getter = static (ref global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM> obj) => obj.CurrentPage,
                MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>).GetProperty("CurrentPage", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>, global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>>
            {
                Position = 4,
                Name = "Items",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>>)PaginatedResult_UOM,
                PropertyType = List_UOM,
                Getter = static (ref global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM> obj) => obj.Items,
                MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>).GetProperty("Items", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
        ];

        private IConstructorShape __CreateConstructor_PaginatedResult_UOM() =>
            new SourceGenConstructorShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>, SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>, int, int, int, int)>>
            {
                DeclaringType = (IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>>)PaginatedResult_UOM,
                ArgumentStateConstructor = static () => new(default, 5, 1),
                MethodBaseFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                ParametersFactory = __CreateConstructorParameters_PaginatedResult_UOM,
                ParameterizedConstructor = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>, int, int, int, int)> state) =>
                {
                    var obj = new global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>
                    {
                        Items = state.Arguments.Item1,
                    };

                    if (state.IsArgumentSet(1))
                    {
                        __SetAccessor_PaginatedResult_UOM_TotalItems(obj, state.Arguments.Item2);
                    }

                    if (state.IsArgumentSet(2))
                    {
                        __SetAccessor_PaginatedResult_UOM_PageSize(obj, state.Arguments.Item3);
                    }

                    if (state.IsArgumentSet(3))
                    {
                        __SetAccessor_PaginatedResult_UOM_TotalPages(obj, state.Arguments.Item4);
                    }

                    if (state.IsArgumentSet(4))
                    {
                        __SetAccessor_PaginatedResult_UOM_CurrentPage(obj, state.Arguments.Item5);
                    }

                    return obj;
                },
                IsPublic = true,
            };

        private IParameterShape[] __CreateConstructorParameters_PaginatedResult_UOM() =>
        [
            new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>, int, int, int, int)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>>
            {
                Position = 0,
                Name = "Items",
                ParameterType = List_UOM,
                Kind = ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>),
                Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>, int, int, int, int)> state) => state.Arguments.Item1,
                Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>, int, int, int, int)> state, global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM> value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>).GetProperty("Items", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>), global::System.Type.EmptyTypes, null),
                IsPublic = true,
            },
            new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>, int, int, int, int)>, int>
            {
                Position = 1,
                Name = "TotalItems",
                ParameterType = Int32,
                Kind = ParameterKind.MemberInitializer,
                IsNonNullable = true,
                Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>, int, int, int, int)> state) => state.Arguments.Item2,
                Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>, int, int, int, int)> state, int value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>).GetProperty("TotalItems", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsPublic = true,
            },
            new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>, int, int, int, int)>, int>
            {
                Position = 2,
                Name = "PageSize",
                ParameterType = Int32,
                Kind = ParameterKind.MemberInitializer,
                IsNonNullable = true,
                Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>, int, int, int, int)> state) => state.Arguments.Item3,
                Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>, int, int, int, int)> state, int value) => { state.Arguments.Item3 = value; state.MarkArgumentSet(2); },
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>).GetProperty("PageSize", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsPublic = true,
            },
            new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>, int, int, int, int)>, int>
            {
                Position = 3,
                Name = "TotalPages",
                ParameterType = Int32,
                Kind = ParameterKind.MemberInitializer,
                IsNonNullable = true,
                Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>, int, int, int, int)> state) => state.Arguments.Item4,
                Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>, int, int, int, int)> state, int value) => { state.Arguments.Item4 = value; state.MarkArgumentSet(3); },
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>).GetProperty("TotalPages", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsPublic = true,
            },
            new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>, int, int, int, int)>, int>
            {
                Position = 4,
                Name = "CurrentPage",
                ParameterType = Int32,
                Kind = ParameterKind.MemberInitializer,
                IsNonNullable = true,
                Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>, int, int, int, int)> state) => state.Arguments.Item5,
                Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>, int, int, int, int)> state, int value) => { state.Arguments.Item5 = value; state.MarkArgumentSet(4); },
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>).GetProperty("CurrentPage", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsPublic = true,
            },
        ];

        static void __SetAccessor_PaginatedResult_UOM_TotalItems(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM> obj, int value) => (__SetAccessor_PaginatedResult_UOM_TotalItems_Delegate ??= __SetAccessor_PaginatedResult_UOM_TotalItems_Create())(obj, value);
        static void __SetAccessor_PaginatedResult_UOM_PageSize(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM> obj, int value) => (__SetAccessor_PaginatedResult_UOM_PageSize_Delegate ??= __SetAccessor_PaginatedResult_UOM_PageSize_Create())(obj, value);
        static void __SetAccessor_PaginatedResult_UOM_TotalPages(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM> obj, int value) => (__SetAccessor_PaginatedResult_UOM_TotalPages_Delegate ??= __SetAccessor_PaginatedResult_UOM_TotalPages_Create())(obj, value);
        static void __SetAccessor_PaginatedResult_UOM_CurrentPage(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM> obj, int value) => (__SetAccessor_PaginatedResult_UOM_CurrentPage_Delegate ??= __SetAccessor_PaginatedResult_UOM_CurrentPage_Create())(obj, value);
        static void __SetAccessor_PaginatedResult_UOM_Items(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM> obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM> value) => (__SetAccessor_PaginatedResult_UOM_Items_Delegate ??= __SetAccessor_PaginatedResult_UOM_Items_Create())(obj, value);

        public ITypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>> PaginatedResult_User => __PaginatedResult_User ?? __Init_Singleton(ref __PaginatedResult_User, __Create_PaginatedResult_User());
        private ITypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>> __Create_PaginatedResult_User()
        {
            var shape = new SourceGenObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>>
            {
                Provider = this,
                PropertiesFactory = __CreateProperties_PaginatedResult_User,
                ConstructorFactory = __CreateConstructor_PaginatedResult_User,
            };

            return shape;
        }

        private IPropertyShape[] __CreateProperties_PaginatedResult_User() =>
        [
            new SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>, int>
            {
                Position = 0,
                Name = "TotalItems",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>>)PaginatedResult_User,
                PropertyType = Int32,
                Getter = static (ref global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User> obj) => obj.TotalItems,
                MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>).GetProperty("TotalItems", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>, int>
            {
                Position = 1,
                Name = "PageSize",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>>)PaginatedResult_User,
                PropertyType = Int32,
                Getter = static (ref global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User> obj) => obj.PageSize,
                MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>).GetProperty("PageSize", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>, int>
            {
                Position = 2,
                Name = "TotalPages",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>>)PaginatedResult_User,
                PropertyType = Int32,
                Getter = static (ref global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User> obj) => obj.TotalPages,
                MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>).GetProperty("TotalPages", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>, int>
            {
                Position = 3,
                Name = "CurrentPage",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>>)PaginatedResult_User,
                PropertyType = Int32,
                Getter = static (ref global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User> obj) => obj.CurrentPage,
                MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>).GetProperty("CurrentPage", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>, global::System.Collections.Generic.List<global::Shared.Common.Entities.User>>
            {
                Position = 4,
                Name = "Items",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>>)PaginatedResult_User,
                PropertyType = List_User,
                Getter = static (ref global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User> obj) => obj.Items,
                MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>).GetProperty("Items", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.User>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
        ];
    }
}
