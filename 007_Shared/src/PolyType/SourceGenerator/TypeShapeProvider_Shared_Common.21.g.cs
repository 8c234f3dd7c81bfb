#nullable enable
namespace PolyType.SourceGenerator
{
    using global::System;
    using global::System.Collections.Generic;

    /// <summary>
    /// Provides a <see cref="global::PolyType.Abstractions.ITypeShape"/> model for Shared.Common.dll.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PaginatedResult_User()
        {
            return new PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>, PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.User> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>>()
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>>)PaginatedResult_User,
                ParametersFactory = __CreateConstructorParameters_PaginatedResult_User,
                ArgumentStateConstructor = () => new PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.User> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>(default((global::System.Collections.Generic.List<global::Shared.Common.Entities.User> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)), 5, 0b1),
                ParameterizedConstructor = static (ref arg_state) =>
                {
                    var obj = new global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User> { Items = arg_state.Arguments.Items };
                    if (arg_state.IsArgumentSet(1)) __SetAccessor_PaginatedResult_User_TotalItems(obj, arg_state.Arguments.TotalItems);
                    if (arg_state.IsArgumentSet(2)) __SetAccessor_PaginatedResult_User_PageSize(obj, arg_state.Arguments.PageSize);
                    if (arg_state.IsArgumentSet(3)) __SetAccessor_PaginatedResult_User_TotalPages(obj, arg_state.Arguments.TotalPages);
                    if (arg_state.IsArgumentSet(4)) __SetAccessor_PaginatedResult_User_CurrentPage(obj, arg_state.Arguments.CurrentPage);
                    return obj;
                },
                MethodBaseFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                IsPublic = true,
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_PaginatedResult_User()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.User> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.User>>
                {
                    Position = 0,
                    Name = "Items",
                    ParameterType = List_User,
                    Kind = global::PolyType.Abstractions.ParameterKind.FromMember,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Entities.User>),
                    Getter = static (ref value) => value.Arguments.Items,
                    Setter = static (ref value, arg) => { value.Arguments.Items = arg; value.MarkArgumentSet(0); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.User>), global::System.Type.EmptyTypes, modifiers: null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.User> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
                {
                    Position = 1,
                    Name = "TotalItems",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.FromMember,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref value) => value.Arguments.TotalItems,
                    Setter = static (ref value, arg) => { value.Arguments.TotalItems = arg; value.MarkArgumentSet(1); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Type.EmptyTypes, modifiers: null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.User> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
                {
                    Position = 2,
                    Name = "PageSize",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.FromMember,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref value) => value.Arguments.PageSize,
                    Setter = static (ref value, arg) => { value.Arguments.PageSize = arg; value.MarkArgumentSet(2); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Type.EmptyTypes, modifiers: null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.User> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
                {
                    Position = 3,
                    Name = "TotalPages",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.FromMember,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref value) => value.Arguments.TotalPages,
                    Setter = static (ref value, arg) => { value.Arguments.TotalPages = arg; value.MarkArgumentSet(3); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Type.EmptyTypes, modifiers: null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.User> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
                {
                    Position = 4,
                    Name = "CurrentPage",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.FromMember,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref value) => value.Arguments.CurrentPage,
                    Setter = static (ref value, arg) => { value.Arguments.CurrentPage = arg; value.MarkArgumentSet(4); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Type.EmptyTypes, modifiers: null),
                },
            };
        }

        /// <summary>
        /// The <see cref="global::PolyType.Abstractions.ITypeShape"/> for <see cref="global::Shared.Common.PaginatedResult{TEntity}"/>{Shared.Common.Entities.Vehicle}.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>> PaginatedResult_Vehicle
        {
            get => __PaginatedResult_Vehicle ?? this.__Init_Singleton(ref __PaginatedResult_Vehicle, __Create_PaginatedResult_Vehicle());
        }

        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>> __Create_PaginatedResult_Vehicle()
        {
            var objectShape = new PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>>()
            {
                PropertiesFactory = __CreateProperties_PaginatedResult_Vehicle,
                ConstructorFactory = __CreateConstructor_PaginatedResult_Vehicle
            };

            objectShape.Provider = this;
            return objectShape;
        }

        private static void __SetAccessor_PaginatedResult_User_TotalItems(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User> obj, int value)
            => (__SetAccessor_PaginatedResult_User_TotalItems_Delegate ??= __CreateSetAccessor_PaginatedResult_User_TotalItems())(obj, value);
        private static void __SetAccessor_PaginatedResult_User_PageSize(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User> obj, int value)
            => (__SetAccessor_PaginatedResult_User_PageSize_Delegate ??= __CreateSetAccessor_PaginatedResult_User_PageSize())(obj, value);
        private static void __SetAccessor_PaginatedResult_User_TotalPages(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User> obj, int value)
            => (__SetAccessor_PaginatedResult_User_TotalPages_Delegate ??= __CreateSetAccessor_PaginatedResult_User_TotalPages())(obj, value);
        private static void __SetAccessor_PaginatedResult_User_CurrentPage(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User> obj, int value)
            => (__SetAccessor_PaginatedResult_User_CurrentPage_Delegate ??= __CreateSetAccessor_PaginatedResult_User_CurrentPage())(obj, value);
        private static void __SetAccessor_PaginatedResult_User_Items(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User> obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.User> value)
            => (__SetAccessor_PaginatedResult_User_Items_Delegate ??= __CreateSetAccessor_PaginatedResult_User_Items())(obj, value);
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PaginatedResult_Vehicle()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>, global::System.Int32>
                {
                    Position = 0,
                    Name = "TotalItems",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>>)PaginatedResult_Vehicle,
                    PropertyType = Int32,
                    Getter = static (ref value) => value.TotalItems,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Int32), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>, global::System.Int32>
                {
                    Position = 1,
                    Name = "PageSize",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>>)PaginatedResult_Vehicle,
                    PropertyType = Int32,
                    Getter = static (ref value) => value.PageSize,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Int32), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>, global::System.Int32>
                {
                    Position = 2,
                    Name = "TotalPages",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>>)PaginatedResult_Vehicle,
                    PropertyType = Int32,
                    Getter = static (ref value) => value.TotalPages,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Int32), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>, global::System.Int32>
                {
                    Position = 3,
                    Name = "CurrentPage",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>>)PaginatedResult_Vehicle,
                    PropertyType = Int32,
                    Getter = static (ref value) => value.CurrentPage,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Int32), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Vehicle>>
                {
                    Position = 4,
                    Name = "Items",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>>)PaginatedResult_Vehicle,
                    PropertyType = List_Vehicle,
                    Getter = static (ref value) => value.Items,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Vehicle>), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PaginatedResult_Vehicle()
        {
            return new PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>, PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Vehicle> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>>()
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>>)PaginatedResult_Vehicle,
                ParametersFactory = __CreateConstructorParameters_PaginatedResult_Vehicle,
                ArgumentStateConstructor = () => new PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Vehicle> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>(default((global::System.Collections.Generic.List<global::Shared.Common.Entities.Vehicle> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)), 5, 0b1),
                ParameterizedConstructor = static (ref arg_state) =>
                {
                    var obj = new global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle> { Items = arg_state.Arguments.Items };
                    if (arg_state.IsArgumentSet(1)) __SetAccessor_PaginatedResult_Vehicle_TotalItems(obj, arg_state.Arguments.TotalItems);
                    if (arg_state.IsArgumentSet(2)) __SetAccessor_PaginatedResult_Vehicle_PageSize(obj, arg_state.Arguments.PageSize);
                    if (arg_state.IsArgumentSet(3)) __SetAccessor_PaginatedResult_Vehicle_TotalPages(obj, arg_state.Arguments.TotalPages);
                    if (arg_state.IsArgumentSet(4)) __SetAccessor_PaginatedResult_Vehicle_CurrentPage(obj, arg_state.Arguments.CurrentPage);
                    return obj;
                },
                MethodBaseFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                IsPublic = true,
            };
        }
    }
}
#nullable restore
