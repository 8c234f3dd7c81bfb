/*
 * Describes part of the Shared.Interfaces.IApiHub driver methods as PolyType method and parameter
 * shapes. Each method shape points to a parameter-list factory, a reflection lookup, a constructor
 * for its argument state and an invoker. The invoker reads the arguments by position and calls the
 * matching IApiHub method on the target, adding a cancellation token. Each parameter shape reads
 * and writes one slot of that same SmallArgumentState, so a caller can fill the state through the
 * parameter Setters and then run the invoker. Positions, tuple items, GetArgument indices and the
 * Type arrays in the reflection lookups must stay aligned for every method.
 */
namespace PolyType.SourceGenerator
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.CodeDom.Compiler;
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;
    using Shared.Common;
    using Shared.Common.Entities;
    using Shared.Interfaces;

    /// <summary>
    /// A polytype shape provider that emits metadata for all types and methods in the Shared.Common inputs.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the three parameter shapes of Driver_GetNextAsync over a SmallArgumentState whose
        /// Value is a (Guid, List, string[]) tuple. The array order follows Position 0, 1 and 2,
        /// and each shape's Item accessor points at the tuple slot of the same index.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_95() =>
        [
            new SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(Guid, List<SerializableOrderCriterion>, string[])>, Guid>
            {
                // currentId lives in Item1 and is the only one of the three marked required and
                // non-nullable, with no default. ReflectionInfoFactory finds the method by name
                // and its exact three parameter types across public, non-public, instance and
                // static members. If no method matches, the ?. chain yields null instead of
                // indexing, otherwise it takes parameter 0.
                Position = 0,
                Name = "currentId",
                ParameterType = Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref s) => s.Value.Item1,
                Setter = static (ref s, value) => s.Value.Item1 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[]{typeof(Guid), typeof(List<SerializableOrderCriterion>), typeof(string[])})?.GetParameters()[0],
            },
            new SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(Guid, List<SerializableOrderCriterion>, string[])>, List<SerializableOrderCriterion>>
            {
                // orderCriteria sits in Item2 and is optional. HasDefaultValue is true and its
                // default is default(List<SerializableOrderCriterion>), which is null for this
                // reference type.
                Position = 1,
                Name = "orderCriteria",
                ParameterType = List_SerializableOrderCriterion,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(List<SerializableOrderCriterion>),
                Getter = static (ref s) => s.Value.Item2,
                Setter = static (ref s, value) => s.Value.Item2 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[]{typeof(Guid), typeof(List<SerializableOrderCriterion>), typeof(string[])})?.GetParameters()[1],
            },
            new SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(Guid, List<SerializableOrderCriterion>, string[])>, string[]>
            {
                // includes fills Item3. The untyped default takes the parameter's type string[],
                // so its default value is also null. Its reflection info is parameter index 2 of
                // the same lookup, so that index must track Position.
                Position = 2,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default,
                Getter = static (ref s) => s.Value.Item3,
                Setter = static (ref s, value) => s.Value.Item3 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[]{typeof(Guid), typeof(List<SerializableOrderCriterion>), typeof(string[])})?.GetParameters()[2],
            },
        ];

        /// <summary>
        /// Describes Driver_GetPreviousAsync with the same three-slot argument state as
        /// Driver_GetNextAsync. ReturnType is the Driver shape with IsAsync true, and the third
        /// generic argument of SourceGenMethodShape is Driver as well, so the two must change
        /// together. MethodInvoker pulls arguments 0, 1 and 2 with their declared types before
        /// passing the cancellation token.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_96_Driver_GetPreviousAsync() =>
            new SourceGenMethodShape<IApiHub, SmallArgumentState<(Guid, List<SerializableOrderCriterion>, string[])>, Driver>
            {
                // This Name, the string in MethodBaseFactory and the strings in the parameter
                // ReflectionInfoFactory lambdas must agree, since every lookup matches by this
                // exact name.
                Name = "Driver_GetPreviousAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Driver,
                ParametersFactory = __CreateMethodParameters_IApiHub_96,
                MethodBaseFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[]{typeof(Guid), typeof(List<SerializableOrderCriterion>), typeof(string[])}),
                ArgumentStateConstructor = static () => new (default, 3, 1U),
                MethodInvoker = static (target, ref arguments, cancellationToken) => target.Driver_GetPreviousAsync(arguments.GetArgument<Guid>(0), arguments.GetArgument<List<SerializableOrderCriterion>>(1), arguments.GetArgument<string[]>(2), cancellationToken),
            };

        /// <summary>
        /// Parameter shapes for Driver_GetPreviousAsync, laid out like the Driver_GetNextAsync
        /// list. Only the method name in each reflection lookup differs, so a change to one
        /// method's signature touches only its own list.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_96() =>
        [
            new SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(Guid, List<SerializableOrderCriterion>, string[])>, Guid>
            {
                // currentId is required and read from Item1, matching GetArgument<Guid>(0) in the
                // invoker above. Getter and Setter take the state by ref, so a write lands in the
                // caller's state rather than in a local copy.
                Position = 0,
                Name = "currentId",
                ParameterType = Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref s) => s.Value.Item1,
                Setter = static (ref s, value) => s.Value.Item1 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[]{typeof(Guid), typeof(List<SerializableOrderCriterion>), typeof(string[])})?.GetParameters()[0],
            },
            new SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(Guid, List<SerializableOrderCriterion>, string[])>, List<SerializableOrderCriterion>>
            {
                // orderCriteria is optional with a null default and lives in Item2, which the
                // invoker reads as argument 1.
                Position = 1,
                Name = "orderCriteria",
                ParameterType = List_SerializableOrderCriterion,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(List<SerializableOrderCriterion>),
                Getter = static (ref s) => s.Value.Item2,
                Setter = static (ref s, value) => s.Value.Item2 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[]{typeof(Guid), typeof(List<SerializableOrderCriterion>), typeof(string[])})?.GetParameters()[1],
            },
            new SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(Guid, List<SerializableOrderCriterion>, string[])>, string[]>
            {
                // includes lives in Item3 and is read as argument 2. Its untyped default resolves
                // to default(string[]), which is null.
                Position = 2,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default,
                Getter = static (ref s) => s.Value.Item3,
                Setter = static (ref s, value) => s.Value.Item3 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[]{typeof(Guid), typeof(List<SerializableOrderCriterion>), typeof(string[])})?.GetParameters()[2],
            },
        ];

        /// <summary>
        /// Describes Driver_AddAsync, which takes one Driver and has a Guid result shape. With a
        /// single argument the state is SmallArgumentState&lt;Driver&gt; rather than a tuple, so
        /// the invoker reads GetArgument&lt;Driver&gt;(0) and the parameter shape accesses Value
        /// directly. MethodBaseFactory looks the method up with a one-element Type array.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_97_Driver_AddAsync() =>
            new SourceGenMethodShape<IApiHub, SmallArgumentState<Driver>, Guid>
            {
                Name = "Driver_AddAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_97,
                MethodBaseFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_AddAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[]{typeof(Driver)}),
                ArgumentStateConstructor = static () => new (default, 1, 1U),
                MethodInvoker = static (target, ref arguments, cancellationToken) => target.Driver_AddAsync(arguments.GetArgument<Driver>(0), cancellationToken),
            };

        /// <summary>
        /// Returns the single parameter shape of Driver_AddAsync. The expression body builds a new
        /// array on each call of the factory.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_97() =>
        [
            new SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<Driver>, Driver>
            {
                // driver is required and non-nullable. DefaultValue is set to default(Driver), but
                // HasDefaultValue is left unset, unlike the optional parameters above. Getter and
                // Setter work on the whole Value of the state rather than a tuple item.
                Position = 0,
                Name = "driver",
                ParameterType = Driver,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(Driver),
                Getter = static (ref s) => s.Value,
                Setter = static (ref s, value) => s.Value = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_AddAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[]{typeof(Driver)})?.GetParameters()[0],
            },
        ];

        /// <summary>
        /// Driver_UpdateAsync mirrors Driver_AddAsync: one Driver argument, the same state type and
        /// a Guid result shape. It differs only in the method name used for the call and for both
        /// reflection lookups.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_98_Driver_UpdateAsync() =>
            new SourceGenMethodShape<IApiHub, SmallArgumentState<Driver>, Guid>
            {
                Name = "Driver_UpdateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_98,
                MethodBaseFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_UpdateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[]{typeof(Driver)}),
                ArgumentStateConstructor = static () => new (default, 1, 1U),
                MethodInvoker = static (target, ref arguments, cancellationToken) => target.Driver_UpdateAsync(arguments.GetArgument<Driver>(0), cancellationToken),
            };

        /// <summary>
        /// Parameter list for Driver_UpdateAsync, referenced by ParametersFactory in the method
        /// shape above. The numeric suffix of this method must match the one named there.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_98() =>
        [
            new SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<Driver>, Driver>
            {
                // Same layout as the Driver_AddAsync parameter. Only the name in the reflection
                // lookup changes, and GetParameters()[0] must stay in step with Position 0.
                Position = 0,
                Name = "driver",
                ParameterType = Driver,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(Driver),
                Getter = static (ref s) => s.Value,
                Setter = static (ref s, value) => s.Value = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_UpdateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[]{typeof(Driver)})?.GetParameters()[0],
            },
        ];

        /// <summary>
        /// Driver_DeleteAsync also takes a single Driver. Its third generic argument is bool and
        /// ReturnType is the Boolean shape, and these two must name the same type.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_99_Driver_DeleteAsync() =>
            new SourceGenMethodShape<IApiHub, SmallArgumentState<Driver>, bool>
            {
                Name = "Driver_DeleteAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_99,
                MethodBaseFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_DeleteAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[]{typeof(Driver)}),
                ArgumentStateConstructor = static () => new (default, 1, 1U),
                MethodInvoker = static (target, ref arguments, cancellationToken) => target.Driver_DeleteAsync(arguments.GetArgument<Driver>(0), cancellationToken),
            };

        /// <summary>
        /// The one parameter of Driver_DeleteAsync, built the same way as for the add and update
        /// methods.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_99() =>
        [
            new SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<Driver>, Driver>
            {
                // The driver argument is required and non-nullable. It is held as the whole state
                // Value and read by the invoker as argument 0.
                Position = 0,
                Name = "driver",
                ParameterType = Driver,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(Driver),
                Getter = static (ref s) => s.Value,
                Setter = static (ref s, value) => s.Value = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_DeleteAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[]{typeof(Driver)})?.GetParameters()[0],
            },
        ];

        /// <summary>
        /// Describes Driver_SaveManyAsync, whose single argument is a List&lt;Driver&gt; and whose
        /// result shape is SaveManyResult, matching the third generic argument. The state wraps the
        /// list itself, so the invoker reads GetArgument&lt;List&lt;Driver&gt;&gt;(0). The
        /// reflection Type array lists typeof(List&lt;Driver&gt;) to match that parameter type.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_100_Driver_SaveManyAsync() =>
            new SourceGenMethodShape<IApiHub, SmallArgumentState<List<Driver>>, SaveManyResult>
            {
                Name = "Driver_SaveManyAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = SaveManyResult,
                ParametersFactory = __CreateMethodParameters_IApiHub_100,
                MethodBaseFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_SaveManyAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[]{typeof(List<Driver>)}),
                ArgumentStateConstructor = static () => new (default, 1, 1U),
                MethodInvoker = static (target, ref arguments, cancellationToken) => target.Driver_SaveManyAsync(arguments.GetArgument<List<Driver>>(0), cancellationToken),
            };

        /// <summary>
        /// Single parameter shape list for Driver_SaveManyAsync, typed over the same
        /// SmallArgumentState&lt;List&lt;Driver&gt;&gt; as the method shape. Changing one of these
        /// types means changing the other.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_100() =>
        [
            new SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<List<Driver>>, List<Driver>>
            {
                // drivers is required and non-nullable, with ParameterType set to the List_Driver
                // shape. Its DefaultValue of default(List<Driver>) is null, and HasDefaultValue
                // stays unset.
                Position = 0,
                Name = "drivers",
                ParameterType = List_Driver,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(List<Driver>),
                Getter = static (ref s) => s.Value,
                Setter = static (ref s, value) => s.Value = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_SaveManyAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[]{typeof(List<Driver>)})?.GetParameters()[0],
            },
        ];
    }
}
