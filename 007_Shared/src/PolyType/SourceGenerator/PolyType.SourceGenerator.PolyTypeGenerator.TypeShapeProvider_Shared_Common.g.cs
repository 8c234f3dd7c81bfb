namespace PolyType.SourceGenerator
{
    using global::Shared.Common.Entities;
    using global::Shared.Common.Filters;
    
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_200_LocationType_GetUpdatedSinceAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::System.String[], global::System.Boolean>>, global::System.Collections.Generic.List<global::Shared.Common.Entities.LocationType>>
            {
                Name = "LocationType_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_LocationType,
                ParametersFactory = __CreateMethodParameters_IApiHub_200,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("LocationType_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::System.String[], global::System.Boolean>>(default, 3, 1),
                MethodInvoker = new global::PolyType.Abstractions.MethodInvoker<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::System.String[], global::System.Boolean>>, global::System.Collections.Generic.List<global::Shared.Common.Entities.LocationType>>(static (ref state, target) => target.LocationType_GetUpdatedSinceAsync(dateTime: state.Arguments.Item1, includes: state.Arguments.Item2!, includeDeleted: state.Arguments.Item3)),
            };
        }
        
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_200()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::System.String[], global::System.Boolean>>, global::System.DateTime>
                {
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::System.String[], global::System.Boolean>>, global::System.DateTime>(static (ref state) => state.Arguments.Item1),
                    Setter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::System.String[], global::System.Boolean>>, global::System.DateTime>(static (ref state, value) => state.Arguments.Item1 = value!),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("LocationType_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean) }, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::System.String[], global::System.Boolean>>, global::System.String[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = false,
                    IsNonNullable = false,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::System.String[], global::System.Boolean>>, global::System.String[]>(static (ref state) => state.Arguments.Item2!),
                    Setter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::System.String[], global::System.Boolean>>, global::System.String[]>(static (ref state, value) => state.Arguments.Item2 = value!),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("LocationType_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean) }, null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::System.String[], global::System.Boolean>>, global::System.Boolean>
                {
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = false,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::System.String[], global::System.Boolean>>, global::System.Boolean>(static (ref state) => state.Arguments.Item3),
                    Setter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::System.String[], global::System.Boolean>>, global::System.Boolean>(static (ref state, value) => state.Arguments.Item3 = value!),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("LocationType_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean) }, null)?.GetParameters()[2],
                },
            };
        }
        
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_201_Lot_FindByIdAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String[]>>, global::Shared.Common.Entities.Lot>
            {
                Name = "Lot_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Lot,
                ParametersFactory = __CreateMethodParameters_IApiHub_201,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Lot_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.String[]) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String[]>>(default, 2, 1),
                MethodInvoker = new global::PolyType.Abstractions.MethodInvoker<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String[]>>, global::Shared.Common.Entities.Lot>(static (ref state, target) => target.Lot_FindByIdAsync(state.Arguments.Item1, state.Arguments.Item2)),
            };
        }
        
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_201()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String[]>>, global::System.Guid>
                {
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String[]>>, global::System.Guid>(static (ref state) => state.Arguments.Item1),
                    Setter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String[]>>, global::System.Guid>(static (ref state, value) => state.Arguments.Item1 = value!),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Lot_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.String[]) }, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String[]>>, global::System.String[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = false,
                    IsNonNullable = false,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String[]>>, global::System.String[]>(static (ref state) => state.Arguments.Item2!),
                    Setter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String[]>>, global::System.String[]>(static (ref state, value) => state.Arguments.Item2 = value!),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Lot_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.String[]) }, null)?.GetParameters()[1],
                },
            };
        }
        
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_202_Lot_GetByIdsAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.IEnumerable<global::System.Guid>, global::System.String[]>>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Lot>>
            {
                Name = "Lot_GetByIdsAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Lot,
                ParametersFactory = __CreateMethodParameters_IApiHub_202,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Lot_GetByIdsAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Collections.Generic.IEnumerable<global::System.Guid>), typeof(global::System.String[]) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.IEnumerable<global::System.Guid>, global::System.String[]>>(default, 2, 1),
                MethodInvoker = new global::PolyType.Abstractions.MethodInvoker<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.IEnumerable<global::System.Guid>, global::System.String[]>>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Lot>>(static (ref state, target) => target.Lot_GetByIdsAsync(state.Arguments.Item1, state.Arguments.Item2)),
            };
        }
        
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_202()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.IEnumerable<global::System.Guid>, global::System.String[]>>, global::System.Collections.Generic.IEnumerable<global::System.Guid>>
                {
                    Position = 0,
                    Name = "ids",
                    ParameterType = IEnumerable_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.IEnumerable<global::System.Guid>, global::System.String[]>>, global::System.Collections.Generic.IEnumerable<global::System.Guid>>(static (ref state) => state.Arguments.Item1),
                    Setter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.IEnumerable<global::System.Guid>, global::System.String[]>>, global::System.Collections.Generic.IEnumerable<global::System.Guid>>(static (ref state, value) => state.Arguments.Item1 = value!),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Lot_GetByIdsAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Collections.Generic.IEnumerable<global::System.Guid>), typeof(global::System.String[]) }, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.IEnumerable<global::System.Guid>, global::System.String[]>>, global::System.String[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = false,
                    IsNonNullable = false,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.IEnumerable<global::System.Guid>, global::System.String[]>>, global::System.String[]>(static (ref state) => state.Arguments.Item2!),
                    Setter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.IEnumerable<global::System.Guid>, global::System.String[]>>, global::System.String[]>(static (ref state, value) => state.Arguments.Item2 = value!),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Lot_GetByIdsAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Collections.Generic.IEnumerable<global::System.Guid>), typeof(global::System.String[]) }, null)?.GetParameters()[1],
                },
            };
        }
        
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_203_Lot_GetAllAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::Shared.Common.Filters.LotFilter, global::System.String[], global::System.Boolean>>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Lot>>
            {
                Name = "Lot_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Lot,
                ParametersFactory = __CreateMethodParameters_IApiHub_203,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Lot_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.String), typeof(global::Shared.Common.Filters.LotFilter), typeof(global::System.String[]), typeof(global::System.Boolean) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::Shared.Common.Filters.LotFilter, global::System.String[], global::System.Boolean>>(default, 4, 0),
                MethodInvoker = new global::PolyType.Abstractions.MethodInvoker<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::Shared.Common.Filters.LotFilter, global::System.String[], global::System.Boolean>>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Lot>>(static (ref state, target) => target.Lot_GetAllAsync(search: state.Arguments.Item1, filter: state.Arguments.Item2, includes: state.Arguments.Item3, includeDeleted: state.Arguments.Item4)),
            };
        }
        
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_203()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::Shared.Common.Filters.LotFilter, global::System.String[], global::System.Boolean>>, global::System.String>
                {
                    Position = 0,
                    Name = "search",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = false,
                    IsNonNullable = false,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::Shared.Common.Filters.LotFilter, global::System.String[], global::System.Boolean>>, global::System.String>(static (ref state) => state.Arguments.Item1!),
                    Setter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::Shared.Common.Filters.LotFilter, global::System.String[], global::System.Boolean>>, global::System.String>(static (ref state, value) => state.Arguments.Item1 = value!),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Lot_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.String), typeof(global::Shared.Common.Filters.LotFilter), typeof(global::System.String[]), typeof(global::System.Boolean) }, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::Shared.Common.Filters.LotFilter, global::System.String[], global::System.Boolean>>, global::Shared.Common.Filters.LotFilter>
                {
                    Position = 1,
                    Name = "filter",
                    ParameterType = LotFilter,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = false,
                    IsNonNullable = false,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::Shared.Common.Filters.LotFilter, global::System.String[], global::System.Boolean>>, global::Shared.Common.Filters.LotFilter>(static (ref state) => state.Arguments.Item2!),
                    Setter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::Shared.Common.Filters.LotFilter, global::System.String[], global::System.Boolean>>, global::Shared.Common.Filters.LotFilter>(static (ref state, value) => state.Arguments.Item2 = value!),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Lot_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.String), typeof(global::Shared.Common.Filters.LotFilter), typeof(global::System.String[]), typeof(global::System.Boolean) }, null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::Shared.Common.Filters.LotFilter, global::System.String[], global::System.Boolean>>, global::System.String[]>
                {
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = false,
                    IsNonNullable = false,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::Shared.Common.Filters.LotFilter, global::System.String[], global::System.Boolean>>, global::System.String[]>(static (ref state) => state.Arguments.Item3!),
                    Setter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::Shared.Common.Filters.LotFilter, global::System.String[], global::System.Boolean>>, global::System.String[]>(static (ref state, value) => state.Arguments.Item3 = value!),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Lot_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.String), typeof(global::Shared.Common.Filters.LotFilter), typeof(global::System.String[]), typeof(global::System.Boolean) }, null)?.GetParameters()[2],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::Shared.Common.Filters.LotFilter, global::System.String[], global::System.Boolean>>, global::System.Boolean>
                {
                    Position = 3,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = false,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::Shared.Common.Filters.LotFilter, global::System.String[], global::System.Boolean>>, global::System.Boolean>(static (ref state) => state.Arguments.Item4),
                    Setter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::Shared.Common.Filters.LotFilter, global::System.String[], global::System.Boolean>>, global::System.Boolean>(static (ref state, value) => state.Arguments.Item4 = value!),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Lot_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.String), typeof(global::Shared.Common.Filters.LotFilter), typeof(global::System.String[]), typeof(global::System.Boolean) }, null)?.GetParameters()[3],
                },
            };
        }
        
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_204_Lot_GetLastUpdatedAtAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::Shared.Common.Filters.LotFilter, global::System.Boolean>>, global::System.Nullable<global::System.DateTime>>
            {
                Name = "Lot_GetLastUpdatedAtAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Nullable_DateTime,
                ParametersFactory = __CreateMethodParameters_IApiHub_204,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Lot_GetLastUpdatedAtAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::Shared.Common.Filters.LotFilter), typeof(global::System.Boolean) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::Shared.Common.Filters.LotFilter, global::System.Boolean>>(default, 2, 0),
                MethodInvoker = new global::PolyType.Abstractions.MethodInvoker<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::Shared.Common.Filters.LotFilter, global::System.Boolean>>, global::System.Nullable<global::System.DateTime>>(static (ref state, target) => target.Lot_GetLastUpdatedAtAsync(filter: state.Arguments.Item1, includeDeleted: state.Arguments.Item2)),
            };
        }
    }
}
