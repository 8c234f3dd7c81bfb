#nullable enable

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_69()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentTypeId, global::System.Guid SeriesId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "documentTypeId",
                    ParameterType = this.Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref selfObj) => selfObj.Arg0,
                    Setter = static (ref selfObj, value) => selfObj.Arg0 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetLastAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[]) }, null)?.GetParameters()[0],
                },

                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentTypeId, global::System.Guid SeriesId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, global::System.Guid>
                {
                    Position = 1,
                    Name = "seriesId",
                    ParameterType = this.Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref selfObj) => selfObj.Arg1,
                    Setter = static (ref selfObj, value) => selfObj.Arg1 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetLastAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[]) }, null)?.GetParameters()[1],
                },

                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentTypeId, global::System.Guid SeriesId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>>
                {
                    Position = 2,
                    Name = "orderCriteria",
                    ParameterType = this.List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>),
                    Getter = static (ref selfObj) => selfObj.Arg2,
                    Setter = static (ref selfObj, value) => selfObj.Arg2 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetLastAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[]) }, null)?.GetParameters()[2],
                },

                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentTypeId, global::System.Guid SeriesId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, string[]>
                {
                    Position = 3,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref selfObj) => selfObj.Arg3,
                    Setter = static (ref selfObj, value) => selfObj.Arg3 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetLastAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[]) }, null)?.GetParameters()[3],
                },
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_70_Document_GetNextAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentTypeId, global::System.Guid SeriesId, global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, global::Shared.Common.Entities.Document>
            {
                Name = "Document_GetNextAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Document,
                ParametersFactory = __CreateMethodParameters_IApiHub_70,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[]) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentTypeId, global::System.Guid SeriesId, global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>(default, 5, 0b111),
                MethodInvoker = static (target, state) => target.Document_GetNextAsync(state.Arg0, state.Arg1, state.Arg2, state.Arg3, state.Arg4),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_70()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentTypeId, global::System.Guid SeriesId, global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "documentTypeId",
                    ParameterType = this.Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref selfObj) => selfObj.Arg0,
                    Setter = static (ref selfObj, value) => selfObj.Arg0 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[]) }, null)?.GetParameters()[0],
                },

                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentTypeId, global::System.Guid SeriesId, global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, global::System.Guid>
                {
                    Position = 1,
                    Name = "seriesId",
                    ParameterType = this.Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref selfObj) => selfObj.Arg1,
                    Setter = static (ref selfObj, value) => selfObj.Arg1 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[]) }, null)?.GetParameters()[1],
                },

                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentTypeId, global::System.Guid SeriesId, global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, global::System.Guid>
                {
                    Position = 2,
                    Name = "currentId",
                    ParameterType = this.Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref selfObj) => selfObj.Arg2,
                    Setter = static (ref selfObj, value) => selfObj.Arg2 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[]) }, null)?.GetParameters()[2],
                },

                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentTypeId, global::System.Guid SeriesId, global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>>
                {
                    Position = 3,
                    Name = "orderCriteria",
                    ParameterType = this.List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>),
                    Getter = static (ref selfObj) => selfObj.Arg3,
                    Setter = static (ref selfObj, value) => selfObj.Arg3 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[]) }, null)?.GetParameters()[3],
                },

                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentTypeId, global::System.Guid SeriesId, global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, string[]>
                {
                    Position = 4,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref selfObj) => selfObj.Arg4,
                    Setter = static (ref selfObj, value) => selfObj.Arg4 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[]) }, null)?.GetParameters()[4],
                },
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_71_Document_GetPreviousAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentTypeId, global::System.Guid SeriesId, global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, global::Shared.Common.Entities.Document>
            {
                Name = "Document_GetPreviousAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Document,
                ParametersFactory = __CreateMethodParameters_IApiHub_71,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[]) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentTypeId, global::System.Guid SeriesId, global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>(default, 5, 0b111),
                MethodInvoker = static (target, state) => target.Document_GetPreviousAsync(state.Arg0, state.Arg1, state.Arg2, state.Arg3, state.Arg4),
            };
        }
    }
}
