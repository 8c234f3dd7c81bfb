using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using PolyType;
using PolyType.Abstractions;
using PolyType.SourceGenModel;

namespace PolyType.SourceGenerator
{
#nullable disable warnings
#nullable enable annotations

    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        public ITypeShape<global::Shared.Interfaces.IApiHub> IApiHub { get => field ?? this.Create_Shared_Interfaces_IApiHub(); }
        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>> List_SerializableOrderCriterion { get => field ?? this.Create_List_Shared_Common_SerializableOrderCriterion(); }
        public ITypeShape<global::System.Guid> Guid { get => field ?? this.Create_System_Guid(); }
        public ITypeShape<string[]> Array_String { get => field ?? this.Create_Array_String(); }
        public ITypeShape<global::Shared.Common.Entities.Product> Product { get => field ?? this.Create_Shared_Common_Entities_Product(); }
        public ITypeShape<global::Shared.Common.SerializableOrderCriterion> SerializableOrderCriterion { get => field ?? this.Create_Shared_Common_SerializableOrderCriterion(); }

        private IParameterShape[] __CreateMethodParameters_IApiHub_245()
            => [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])>,global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>>
                {
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = this.List_SerializableOrderCriterion,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>),
                    Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])> state) => state.Arguments.Item1,
                    Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])> state, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_GetFirstAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])>,string[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])> state) => state.Arguments.Item2,
                    Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])> state, string[] value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_GetFirstAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[1],
                },
            ];

        private IMethodShape __CreateMethod_IApiHub_246_Product_GetLastAsync()
            => new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])>,global::Shared.Common.Entities.Product>
            {
                Name = "Product_GetLastAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Product,
                ParametersFactory = this.__CreateMethodParameters_IApiHub_246,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_GetLastAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])>(new(), argumentCount: 2, requiredMask: 0),
                MethodInvoker = static (global::Shared.Interfaces.IApiHub? target, ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])> state) => ((global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Product>)target.Product_GetLastAsync(state.Arguments.Item1, state.Arguments.Item2)),
            };

        private IParameterShape[] __CreateMethodParameters_IApiHub_246()
            => [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])>,global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>>
                {
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = this.List_SerializableOrderCriterion,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>),
                    Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])> state) => state.Arguments.Item1,
                    Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])> state, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_GetLastAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])>,string[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])> state) => state.Arguments.Item2,
                    Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])> state, string[] value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_GetLastAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[1],
                },
            ];

        private IMethodShape __CreateMethod_IApiHub_247_Product_GetNextAsync()
            => new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])>,global::Shared.Common.Entities.Product>
            {
                Name = "Product_GetNextAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Product,
                ParametersFactory = this.__CreateMethodParameters_IApiHub_247,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_GetNextAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])>(new(), argumentCount: 3, requiredMask: 1),
                MethodInvoker = static (global::Shared.Interfaces.IApiHub? target, ref SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])> state) => ((global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Product>)target.Product_GetNextAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3)),
            };

        private IParameterShape[] __CreateMethodParameters_IApiHub_247()
            => [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])>,global::System.Guid>
                {
                    Position = 0,
                    Name = "currentId",
                    ParameterType = this.Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])> state) => state.Arguments.Item1,
                    Setter = static (ref SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])> state, global::System.Guid value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_GetNextAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])>,global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>>
                {
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = this.List_SerializableOrderCriterion,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>),
                    Getter = static (ref SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])> state) => state.Arguments.Item2,
                    Setter = static (ref SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])> state, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_GetNextAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])>,string[]>
                {
                    Position = 2,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])> state) => state.Arguments.Item3,
                    Setter = static (ref SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])> state, string[] value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_GetNextAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[2],
                },
            ];

        private IMethodShape __CreateMethod_IApiHub_248_Product_GetPreviousAsync()
            => new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])>,global::Shared.Common.Entities.Product>
            {
                Name = "Product_GetPreviousAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Product,
                ParametersFactory = this.__CreateMethodParameters_IApiHub_248,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_GetPreviousAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])>(new(), argumentCount: 3, requiredMask: 1),
                MethodInvoker = static (global::Shared.Interfaces.IApiHub? target, ref SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])> state) => ((global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Product>)target.Product_GetPreviousAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3)),
            };

        private IParameterShape[] __CreateMethodParameters_IApiHub_248()
            => [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])>,global::System.Guid>
                {
                    Position = 0,
                    Name = "currentId",
                    ParameterType = this.Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])> state) => state.Arguments.Item1,
                    Setter = static (ref SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])> state, global::System.Guid value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_GetPreviousAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])>,global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>>
                {
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = this.List_SerializableOrderCriterion,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>),
                    Getter = static (ref SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])> state) => state.Arguments.Item2,
                    Setter = static (ref SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])> state, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_GetPreviousAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])>,string[]>
                {
                    Position = 2,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])> state) => state.Arguments.Item3,
                    Setter = static (ref SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])> state, string[] value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_GetPreviousAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[2],
                },
            ];

        private IMethodShape __CreateMethod_IApiHub_249_Product_AddAsync()
            => new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<global::Shared.Common.Entities.Product>,global::System.Guid>
            {
                Name = "Product_AddAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Guid,
                ParametersFactory = this.__CreateMethodParameters_IApiHub_249,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_AddAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Entities.Product)], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<global::Shared.Common.Entities.Product>(default, argumentCount: 1, requiredMask: 1),
                MethodInvoker = static (global::Shared.Interfaces.IApiHub? target, ref SmallArgumentState<global::Shared.Common.Entities.Product> state) => ((global::System.Threading.Tasks.ValueTask<global::System.Guid>)target.Product_AddAsync(state.Arguments)),
            };
    }
}
