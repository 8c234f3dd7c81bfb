#pragma warning disable CS8669 // Annotation for nullable reference types should only be used in code within a '#nullable' annotations context.
#pragma warning disable CS0169 // Field is never used.
#pragma warning disable CS0414 // Field is assigned but its value is never used.
#pragma warning disable CS0649 // Field is never assigned to, and will always have its default value.

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_194_Location_GetPreviousAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Item1, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> Item2, string[] Item3)>, global::Shared.Common.Entities.Location>
            {
                Name = "Location_GetPreviousAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Location,
                ParametersFactory = __CreateMethodParameters_IApiHub_194,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Location_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, [typeof(global::System.Guid),typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>),typeof(string[])], modifiers: null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>((default!, null!, null!), resultBitmask: 3, inputBitmask: 1),
                MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Location>(target!.Location_GetPreviousAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3)),
            };
        }
        
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_194()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Item1, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> Item2, string[] Item3)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "currentId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsPublic = true,
                    IsNonNullable = true,
                    
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Location_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, [typeof(global::System.Guid),typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>),typeof(string[])], modifiers: null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Item1, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> Item2, string[] Item3)>, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>>
                {
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Location_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, [typeof(global::System.Guid),typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>),typeof(string[])], modifiers: null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Item1, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> Item2, string[] Item3)>, string[]>
                {
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Location_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, [typeof(global::System.Guid),typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>),typeof(string[])], modifiers: null)?.GetParameters()[2],
                },
            };
        }
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_195_Location_AddAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Location>, global::System.Guid>
            {
                Name = "Location_AddAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_195,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Location_AddAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, [typeof(global::Shared.Common.Entities.Location)], modifiers: null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Location>((null!), resultBitmask: 1, inputBitmask: 1),
                MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target!.Location_AddAsync(state.Arguments)),
            };
        }
        
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_195()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Location>, global::Shared.Common.Entities.Location>
                {
                    Position = 0,
                    Name = "location",
                    ParameterType = Location,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsPublic = true,
                    IsNonNullable = true,
                    DefaultValue = null!,
                    Getter = static (ref state) => state.Arguments,
                    Setter = static (ref state, value) => state.Arguments = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Location_AddAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, [typeof(global::Shared.Common.Entities.Location)], modifiers: null)?.GetParameters()[0],
                },
            };
        }
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_196_Location_UpdateAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Location>, global::System.Guid>
            {
                Name = "Location_UpdateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_196,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Location_UpdateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, [typeof(global::Shared.Common.Entities.Location)], modifiers: null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Location>((null!), resultBitmask: 1, inputBitmask: 1),
                MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target!.Location_UpdateAsync(state.Arguments)),
            };
        }
        
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_196()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Location>, global::Shared.Common.Entities.Location>
                {
                    Position = 0,
                    Name = "location",
                    ParameterType = Location,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsPublic = true,
                    IsNonNullable = true,
                    DefaultValue = null!,
                    Getter = static (ref state) => state.Arguments,
                    Setter = static (ref state, value) => state.Arguments = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Location_UpdateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, [typeof(global::Shared.Common.Entities.Location)], modifiers: null)?.GetParameters()[0],
                },
            };
        }
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_197_Location_DeleteAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Location>, bool>
            {
                Name = "Location_DeleteAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_197,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Location_DeleteAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, [typeof(global::Shared.Common.Entities.Location)], modifiers: null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Location>((null!), resultBitmask: 1, inputBitmask: 1),
                MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<bool>(target!.Location_DeleteAsync(state.Arguments)),
            };
        }
        
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_197()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Location>, global::Shared.Common.Entities.Location>
                {
                    Position = 0,
                    Name = "location",
                    ParameterType = Location,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsPublic = true,
                    IsNonNullable = true,
                    DefaultValue = null!,
                    Getter = static (ref state) => state.Arguments,
                    Setter = static (ref state, value) => state.Arguments = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Location_DeleteAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, [typeof(global::Shared.Common.Entities.Location)], modifiers: null)?.GetParameters()[0],
                },
            };
        }
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_198_LocationType_FindByIdAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Item1, string[] Item2)>, global::Shared.Common.Entities.LocationType>
            {
                Name = "LocationType_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = LocationType,
                ParametersFactory = __CreateMethodParameters_IApiHub_198,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("LocationType_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, [typeof(global::System.Guid),typeof(string[])], modifiers: null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[] includes)>((default!, null!), resultBitmask: 2, inputBitmask: 1),
                MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.LocationType>(target!.LocationType_FindByIdAsync(state.Arguments.Item1, state.Arguments.Item2)),
            };
        }
        
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_198()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Item1, string[] Item2)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsPublic = true,
                    IsNonNullable = true,
                    
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("LocationType_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, [typeof(global::System.Guid),typeof(string[])], modifiers: null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Item1, string[] Item2)>, string[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("LocationType_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, [typeof(global::System.Guid),typeof(string[])], modifiers: null)?.GetParameters()[1],
                },
            };
        }
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_199_LocationType_GetAllAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string[] Item1, bool Item2)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.LocationType>>
            {
                Name = "LocationType_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_LocationType,
                ParametersFactory = __CreateMethodParameters_IApiHub_199,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("LocationType_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, [typeof(string[]),typeof(bool)], modifiers: null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string[] includes, bool includeDeleted)>((null!, false), resultBitmask: 2, inputBitmask: 0),
                MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.LocationType>>(target!.LocationType_GetAllAsync(state.Arguments.Item1, state.Arguments.Item2)),
            };
        }
        
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_199()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[] Item1, bool Item2)>, string[]>
                {
                    Position = 0,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("LocationType_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, [typeof(string[]),typeof(bool)], modifiers: null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[] Item1, bool Item2)>, bool>
                {
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    
                    IsNonNullable = true,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("LocationType_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, [typeof(string[]),typeof(bool)], modifiers: null)?.GetParameters()[1],
                },
            };
        }
    }
}
