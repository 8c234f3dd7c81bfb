namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_133()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::System.Guid>()
                {
                    Position = 0,
                    Name = "currentId",
                    ParameterType = this.Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)> state) => state.Arguments.currentId,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)> state, global::System.Guid value) => state.Arguments.currentId = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProducerSite_GetPreviousAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, (global::System.Reflection.Binder)null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])], (global::System.Reflection.ParameterModifier[])null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>>()
                {
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = this.List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>?)null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)> state) => state.Arguments.orderCriteria,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)> state, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> value) => state.Arguments.orderCriteria = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProducerSite_GetPreviousAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, (global::System.Reflection.Binder)null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])], (global::System.Reflection.ParameterModifier[])null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, string[]>()
                {
                    Position = 2,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (global::System.String[]?)null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)> state) => state.Arguments.includes,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)> state, string[] value) => state.Arguments.includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProducerSite_GetPreviousAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, (global::System.Reflection.Binder)null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])], (global::System.Reflection.ParameterModifier[])null)?.GetParameters()[2],
                },
            ];
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_134_EggProducerSite_AddAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite>, global::System.Guid>
            {
                Name = "EggProducerSite_AddAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_134,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProducerSite_AddAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, (global::System.Reflection.Binder)null, [typeof(global::Shared.Common.Entities.EggProducerSite)], (global::System.Reflection.ParameterModifier[])null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite>(default!, 1, requiredParameterMask: 1),
                MethodInvoker = static (target, state) => target.EggProducerSite_AddAsync(state.Arguments),
            };
        }
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_134()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite>, global::Shared.Common.Entities.EggProducerSite>()
                {
                    Position = 0,
                    Name = "eggGrader",
                    ParameterType = this.EggProducerSite,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = (global::Shared.Common.Entities.EggProducerSite?)null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite> state) => state.Arguments!,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite> state, global::Shared.Common.Entities.EggProducerSite value) => state.Arguments = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProducerSite_AddAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, (global::System.Reflection.Binder)null, [typeof(global::Shared.Common.Entities.EggProducerSite)], (global::System.Reflection.ParameterModifier[])null)?.GetParameters()[0],
                },
            ];
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_135_EggProducerSite_UpdateAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite>, global::System.Guid>
            {
                Name = "EggProducerSite_UpdateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_135,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProducerSite_UpdateAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, (global::System.Reflection.Binder)null, [typeof(global::Shared.Common.Entities.EggProducerSite)], (global::System.Reflection.ParameterModifier[])null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite>(default!, 1, requiredParameterMask: 1),
                MethodInvoker = static (target, state) => target.EggProducerSite_UpdateAsync(state.Arguments),
            };
        }
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_135()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite>, global::Shared.Common.Entities.EggProducerSite>()
                {
                    Position = 0,
                    Name = "eggGrader",
                    ParameterType = this.EggProducerSite,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = (global::Shared.Common.Entities.EggProducerSite?)null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite> state) => state.Arguments!,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite> state, global::Shared.Common.Entities.EggProducerSite value) => state.Arguments = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProducerSite_UpdateAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, (global::System.Reflection.Binder)null, [typeof(global::Shared.Common.Entities.EggProducerSite)], (global::System.Reflection.ParameterModifier[])null)?.GetParameters()[0],
                },
            ];
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_136_EggProducerSite_SaveAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite>, global::System.Guid>
            {
                Name = "EggProducerSite_SaveAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_136,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProducerSite_SaveAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, (global::System.Reflection.Binder)null, [typeof(global::Shared.Common.Entities.EggProducerSite)], (global::System.Reflection.ParameterModifier[])null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite>(default!, 1, requiredParameterMask: 1),
                MethodInvoker = static (target, state) => target.EggProducerSite_SaveAsync(state.Arguments),
            };
        }
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_136()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite>, global::Shared.Common.Entities.EggProducerSite>()
                {
                    Position = 0,
                    Name = "eggGrader",
                    ParameterType = this.EggProducerSite,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = (global::Shared.Common.Entities.EggProducerSite?)null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite> state) => state.Arguments!,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite> state, global::Shared.Common.Entities.EggProducerSite value) => state.Arguments = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProducerSite_SaveAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, (global::System.Reflection.Binder)null, [typeof(global::Shared.Common.Entities.EggProducerSite)], (global::System.Reflection.ParameterModifier[])null)?.GetParameters()[0],
                },
            ];
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_137_EggProducerSite_DeleteAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite>, global::System.Boolean>
            {
                Name = "EggProducerSite_DeleteAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_137,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProducerSite_DeleteAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, (global::System.Reflection.Binder)null, [typeof(global::Shared.Common.Entities.EggProducerSite)], (global::System.Reflection.ParameterModifier[])null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite>(default!, 1, requiredParameterMask: 1),
                MethodInvoker = static (target, state) => target.EggProducerSite_DeleteAsync(state.Arguments),
            };
        }
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_137()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite>, global::Shared.Common.Entities.EggProducerSite>()
                {
                    Position = 0,
                    Name = "eggGrader",
                    ParameterType = this.EggProducerSite,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = (global::Shared.Common.Entities.EggProducerSite?)null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite> state) => state.Arguments!,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite> state, global::Shared.Common.Entities.EggProducerSite value) => state.Arguments = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProducerSite_DeleteAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, (global::System.Reflection.Binder)null, [typeof(global::Shared.Common.Entities.EggProducerSite)], (global::System.Reflection.ParameterModifier[])null)?.GetParameters()[0],
                },
            ];
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_138_EggProductionSystem_GetAllAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProductionSystem>>
            {
                Name = "EggProductionSystem_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.List_EggProductionSystem,
                ParametersFactory = __CreateMethodParameters_IApiHub_138,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProductionSystem_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, (global::System.Reflection.Binder)null, [typeof(global::System.String[]), typeof(global::System.Boolean)], (global::System.Reflection.ParameterModifier[])null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>((null, false), 2),
                MethodInvoker = static (target, state) => target.EggProductionSystem_GetAllAsync(state.Arguments.includes, state.Arguments.includeDeleted),
            };
        }
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_138()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.String[]>()
                {
                    Position = 0,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (global::System.String[]?)null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)> state) => state.Arguments.includes,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)> state, global::System.String[] value) => state.Arguments.includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProductionSystem_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, (global::System.Reflection.Binder)null, [typeof(global::System.String[]), typeof(global::System.Boolean)], (global::System.Reflection.ParameterModifier[])null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Boolean>()
                {
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = this.Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)> state) => state.Arguments.includeDeleted,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)> state, global::System.Boolean value) => state.Arguments.includeDeleted = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProductionSystem_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, (global::System.Reflection.Binder)null, [typeof(global::System.String[]), typeof(global::System.Boolean)], (global::System.Reflection.ParameterModifier[])null)?.GetParameters()[1],
                },
            ];
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_139_EggProductionSystem_GetUpdatedSinceAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime lastUpdateTime, global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProductionSystem>>
            {
                Name = "EggProductionSystem_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.List_EggProductionSystem,
                ParametersFactory = __CreateMethodParameters_IApiHub_139,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProductionSystem_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, (global::System.Reflection.Binder)null, [typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean)], (global::System.Reflection.ParameterModifier[])null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime lastUpdateTime, global::System.String[] includes, global::System.Boolean includeDeleted)>((default, null, false), 3, requiredParameterMask: 1),
                MethodInvoker = static (target, state) => target.EggProductionSystem_GetUpdatedSinceAsync(state.Arguments.lastUpdateTime, state.Arguments.includes, state.Arguments.includeDeleted),
            };
        }
    }
}
