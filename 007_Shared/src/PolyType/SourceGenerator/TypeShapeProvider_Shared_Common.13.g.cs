namespace PolyType.SourceGenerator
{
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Threading;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        private IParameterShape[] __CreateMethodParameters_IApiHub_91()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.DateTime, global::System.String[], global::System.Boolean)>, global::System.DateTime>
                {
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = DateTime,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arguments.Item1,
                    Setter = static (ref arg, value) => arg.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean) }, null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.DateTime, global::System.String[], global::System.Boolean)>, global::System.String[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null!,
                    Getter = static (ref arg) => arg.Arguments.Item2,
                    Setter = static (ref arg, value) => arg.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean) }, null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.DateTime, global::System.String[], global::System.Boolean)>, global::System.Boolean>
                {
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref arg) => arg.Arguments.Item3,
                    Setter = static (ref arg, value) => arg.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean) }, null)?.GetParameters()[2],
                },
            ];
        }

        private IMethodShape __CreateMethod_IApiHub_92_Driver_GetPaginatedAsync()
        {
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String, global::System.String[])>, global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Driver>>
            {
                Name = "Driver_GetPaginatedAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = PaginatedResult_Driver,
                ParametersFactory = __CreateMethodParameters_IApiHub_92,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.String[]) }, null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String, global::System.String[])>(default, 4, 3),
                MethodInvoker = static (global::Shared.Interfaces.IApiHub target, ref SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String, global::System.String[])> argState) => CoreTaskAsync(target.Driver_GetPaginatedAsync(argState.Arguments.Item1, argState.Arguments.Item2, argState.Arguments.Item3, argState.Arguments.Item4)),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_92()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String, global::System.String[])>, global::System.Int32>
                {
                    Position = 0,
                    Name = "pageNumber",
                    ParameterType = Int32,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arguments.Item1,
                    Setter = static (ref arg, value) => arg.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.String[]) }, null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String, global::System.String[])>, global::System.Int32>
                {
                    Position = 1,
                    Name = "pageSize",
                    ParameterType = Int32,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arguments.Item2,
                    Setter = static (ref arg, value) => arg.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.String[]) }, null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String, global::System.String[])>, global::System.String>
                {
                    Position = 2,
                    Name = "search",
                    ParameterType = String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null!,
                    Getter = static (ref arg) => arg.Arguments.Item3,
                    Setter = static (ref arg, value) => arg.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.String[]) }, null)?.GetParameters()[2],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String, global::System.String[])>, global::System.String[]>
                {
                    Position = 3,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null!,
                    Getter = static (ref arg) => arg.Arguments.Item4,
                    Setter = static (ref arg, value) => arg.Arguments.Item4 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.String[]) }, null)?.GetParameters()[3],
                },
            ];
        }

        private IMethodShape __CreateMethod_IApiHub_93_Driver_GetFirstAsync()
        {
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::Shared.Common.Entities.Driver>
            {
                Name = "Driver_GetFirstAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Driver,
                ParametersFactory = __CreateMethodParameters_IApiHub_93,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetFirstAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>(default, 2, 0),
                MethodInvoker = static (global::Shared.Interfaces.IApiHub target, ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])> argState) => CoreTaskAsync(target.Driver_GetFirstAsync(argState.Arguments.Item1, argState.Arguments.Item2)),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_93()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>>
                {
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null!,
                    Getter = static (ref arg) => arg.Arguments.Item1,
                    Setter = static (ref arg, value) => arg.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetFirstAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::System.String[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null!,
                    Getter = static (ref arg) => arg.Arguments.Item2,
                    Setter = static (ref arg, value) => arg.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetFirstAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null)?.GetParameters()[1],
                },
            ];
        }

        private IMethodShape __CreateMethod_IApiHub_94_Driver_GetLastAsync()
        {
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::Shared.Common.Entities.Driver>
            {
                Name = "Driver_GetLastAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Driver,
                ParametersFactory = __CreateMethodParameters_IApiHub_94,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetLastAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>(default, 2, 0),
                MethodInvoker = static (global::Shared.Interfaces.IApiHub target, ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])> argState) => CoreTaskAsync(target.Driver_GetLastAsync(argState.Arguments.Item1, argState.Arguments.Item2)),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_94()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>>
                {
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null!,
                    Getter = static (ref arg) => arg.Arguments.Item1,
                    Setter = static (ref arg, value) => arg.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetLastAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::System.String[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null!,
                    Getter = static (ref arg) => arg.Arguments.Item2,
                    Setter = static (ref arg, value) => arg.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetLastAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null)?.GetParameters()[1],
                },
            ];
        }

        private IMethodShape __CreateMethod_IApiHub_95_Driver_GetNextAsync()
        {
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::Shared.Common.Entities.Driver>
            {
                Name = "Driver_GetNextAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Driver,
                ParametersFactory = __CreateMethodParameters_IApiHub_95,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>(default, 3, 1),
                MethodInvoker = static (global::Shared.Interfaces.IApiHub target, ref SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])> argState) => CoreTaskAsync(target.Driver_GetNextAsync(argState.Arguments.Item1, argState.Arguments.Item2, argState.Arguments.Item3)),
            };
        }
    }
}
