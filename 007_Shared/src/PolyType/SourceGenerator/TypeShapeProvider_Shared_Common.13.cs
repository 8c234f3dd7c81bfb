/*
 * Describes four IApiHub methods in the PolyType shape model so callers can inspect and invoke
 * them: the parameter list of HandlingUnitType_GetPaginatedAsync, plus method and parameter shapes
 * for HandlingUnitType_GetFirstAsync, GetLastAsync and GetNextAsync. Each method shape keeps its
 * arguments in a SmallArgumentState wrapping a value tuple in parameter order, and each parameter
 * shape reads and writes one tuple item by ref. A numbered method shape points its
 * ParametersFactory at the parameter method with the same number, so the two must change together.
 * Reflection lookups sit inside lambdas and run only when their factory is invoked.
 */
#pragma warning disable
#nullable enable annotations
#nullable disable warnings

namespace PolyType.SourceGenerator
{
    using PolyType.Abstractions;
    using PolyType.ReflectionProvider;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using PolyType.SourceGenModel;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the four parameter shapes for HandlingUnitType_GetPaginatedAsync over a (int,
        /// int, string, string[]) tuple, where array order, Position and Item1 to Item4 all line
        /// up.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_172()
        {
            // A new array and new shape objects are created on every call.
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(int, int, global::System.String, global::System.String[])>, int>()
                {
                    // pageNumber maps to Item1 and is a required, non-nullable int with no
                    // default. Position, the Item accessors and the GetParameters index must be
                    // changed together, or a shape would read one argument while reporting
                    // another's reflection info.
                    Position = 0,
                    Name = @"pageNumber",
                    ParameterType = this.Int32,
                    Kind = ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arguments.Item1,
                    Setter = static (ref arg, value) => arg.Arguments.Item1 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, new global::System.Type[] { typeof(int), typeof(int), typeof(global::System.String), typeof(global::System.String[]) }, null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(int, int, global::System.String, global::System.String[])>, int>()
                {
                    // pageSize is Item2 and index 1 in the reflection lookup; like pageNumber it
                    // is a required int.
                    Position = 1,
                    Name = @"pageSize",
                    ParameterType = this.Int32,
                    Kind = ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arguments.Item2,
                    Setter = static (ref arg, value) => arg.Arguments.Item2 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, new global::System.Type[] { typeof(int), typeof(int), typeof(global::System.String), typeof(global::System.String[]) }, null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(int, int, global::System.String, global::System.String[])>, string>()
                {
                    // search is optional, with HasDefaultValue and a null DefaultValue, and sets
                    // neither IsRequired nor IsNonNullable. The lookup matches by name and by the
                    // exact type list (int, int, string, string[]) across public, non-public,
                    // instance and static members; if nothing matches, GetMethod returns null and
                    // the ?. makes the factory return null instead of throwing.
                    Position = 2,
                    Name = @"search",
                    ParameterType = this.String,
                    Kind = ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref arg) => arg.Arguments.Item3,
                    Setter = static (ref arg, value) => arg.Arguments.Item3 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, new global::System.Type[] { typeof(int), typeof(int), typeof(global::System.String), typeof(global::System.String[]) }, null)?.GetParameters()[2],
                },
                new SourceGenParameterShape<SmallArgumentState<(int, int, global::System.String, global::System.String[])>, global::System.String[]>()
                {
                    // includes is the last, optional string array. The same lookup is repeated in
                    // every ReflectionInfoFactory here, with only the GetParameters index changing
                    // from 0 to 3.
                    Position = 3,
                    Name = @"includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref arg) => arg.Arguments.Item4,
                    Setter = static (ref arg, value) => arg.Arguments.Item4 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, new global::System.Type[] { typeof(int), typeof(int), typeof(global::System.String), typeof(global::System.String[]) }, null)?.GetParameters()[3],
                }
            };
        }
        /// <summary>
        /// Shape for HandlingUnitType_GetFirstAsync on IApiHub, returning the HandlingUnitType
        /// shape with IsAsync set; its arguments live in a (List&lt;SerializableOrderCriterion&gt;,
        /// string[]) tuple.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_173_HandlingUnitType_GetFirstAsync() => new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::Shared.Common.Entities.HandlingUnitType>
        {
            // ArgumentStateConstructor starts both items at null and passes 2, the parameter
            // count, with 0UL; neither parameter is marked required. MethodInvoker casts the
            // target to IApiHub and forwards Item1, Item2 and the cancellation token ct, so the
            // tuple order must follow the interface signature.
            Name = @"HandlingUnitType_GetFirstAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = this.IApiHub,
            ReturnType = this.HandlingUnitType,
            ParametersFactory = this.__CreateMethodParameters_IApiHub_173,
            MethodBaseFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetFirstAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null),
            ArgumentStateConstructor = () => new SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>((null, null), 2, 0UL),
            MethodInvoker = static (method, state, ct) => ((global::Shared.Interfaces.IApiHub)method!).HandlingUnitType_GetFirstAsync(state.Arguments.Item1, state.Arguments.Item2, ct),
        };

        /// <summary>
        /// Parameter shapes for GetFirstAsync, where both parameters are optional reference types
        /// defaulting to null.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_173()
        {
            // Item1 holds orderCriteria and Item2 holds includes; the type array in each lookup
            // must match both this tuple and the MethodBaseFactory lookup.
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>>()
                {
                    // orderCriteria is optional with a null default and sets neither IsRequired
                    // nor IsNonNullable.
                    Position = 0,
                    Name = @"orderCriteria",
                    ParameterType = this.List_SerializableOrderCriterion,
                    Kind = ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref arg) => arg.Arguments.Item1,
                    Setter = static (ref arg, value) => arg.Arguments.Item1 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetFirstAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::System.String[]>()
                {
                    // includes sits at Position 1 and Item2, and its lookup takes index 1 of the
                    // GetFirstAsync parameters.
                    Position = 1,
                    Name = @"includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref arg) => arg.Arguments.Item2,
                    Setter = static (ref arg, value) => arg.Arguments.Item2 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetFirstAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null)?.GetParameters()[1],
                }
            };
        }
        /// <summary>
        /// GetLastAsync shares its argument tuple, state constructor and parameter layout with
        /// GetFirstAsync, but only the name, the lookups and the invoker differ, so a signature
        /// change to one does not carry over to the other.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_174_HandlingUnitType_GetLastAsync() => new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::Shared.Common.Entities.HandlingUnitType>
        {
            // This name and the strings inside MethodBaseFactory and each ReflectionInfoFactory
            // must all match the interface member. A rename that misses the reflection strings
            // still builds, but those factories then return null.
            Name = @"HandlingUnitType_GetLastAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = this.IApiHub,
            ReturnType = this.HandlingUnitType,
            ParametersFactory = this.__CreateMethodParameters_IApiHub_174,
            MethodBaseFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetLastAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null),
            ArgumentStateConstructor = () => new SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>((null, null), 2, 0UL),
            MethodInvoker = static (method, state, ct) => ((global::Shared.Interfaces.IApiHub)method!).HandlingUnitType_GetLastAsync(state.Arguments.Item1, state.Arguments.Item2, ct),
        };

        /// <summary>
        /// Parameter shapes for GetLastAsync, mirroring the GetFirstAsync set with orderCriteria at
        /// Item1 and includes at Item2, both optional.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_174()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>>()
                {
                    // The types match GetFirstAsync exactly, so only the method name string keeps
                    // this lookup on GetLastAsync's parameter 0.
                    Position = 0,
                    Name = @"orderCriteria",
                    ParameterType = this.List_SerializableOrderCriterion,
                    Kind = ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref arg) => arg.Arguments.Item1,
                    Setter = static (ref arg, value) => arg.Arguments.Item1 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetLastAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::System.String[]>()
                {
                    // includes maps to Item2 with a null default, like the matching GetFirstAsync
                    // parameter.
                    Position = 1,
                    Name = @"includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref arg) => arg.Arguments.Item2,
                    Setter = static (ref arg, value) => arg.Arguments.Item2 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetLastAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null)?.GetParameters()[1],
                }
            };
        }
        /// <summary>
        /// GetNextAsync puts a Guid ahead of the two optional parameters, so its tuple is (Guid,
        /// List&lt;SerializableOrderCriterion&gt;, string[]) and each later item moves up by one.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_175_HandlingUnitType_GetNextAsync() => new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::Shared.Common.Entities.HandlingUnitType>
        {
            // The state starts as (default, null, null), so currentId begins as Guid.Empty. 3 is
            // the parameter count, and 1UL sets only bit 0, matching currentId at Position 0 as
            // the one parameter marked IsRequired; the two-parameter methods, with no required
            // parameters, pass 0UL. The invoker forwards Item1 to Item3 in order, then ct.
            Name = @"HandlingUnitType_GetNextAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = this.IApiHub,
            ReturnType = this.HandlingUnitType,
            ParametersFactory = this.__CreateMethodParameters_IApiHub_175,
            MethodBaseFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null),
            ArgumentStateConstructor = () => new SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>((default, null, null), 3, 1UL),
            MethodInvoker = static (method, state, ct) => ((global::Shared.Interfaces.IApiHub)method!).HandlingUnitType_GetNextAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3, ct),
        };

        /// <summary>
        /// Parameter shapes for GetNextAsync, where Position, tuple item and GetParameters index
        /// run from 0 and Item1 through 2 and Item3.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_175()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::System.Guid>()
                {
                    // currentId is a Guid value type, marked required and non-nullable with no
                    // default, unlike the two optional parameters after it.
                    Position = 0,
                    Name = @"currentId",
                    ParameterType = this.Guid,
                    Kind = ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arguments.Item1,
                    Setter = static (ref arg, value) => arg.Arguments.Item1 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>>()
                {
                    // orderCriteria moves to Position 1 and Item2 here. Reusing the GetFirstAsync
                    // shape without shifting the index would bind it to the Guid slot.
                    Position = 1,
                    Name = @"orderCriteria",
                    ParameterType = this.List_SerializableOrderCriterion,
                    Kind = ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref arg) => arg.Arguments.Item2,
                    Setter = static (ref arg, value) => arg.Arguments.Item2 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::System.String[]>()
                {
                    // includes ends the list at Item3 and GetParameters index 2. Its lookup
                    // repeats the full three-type signature because GetMethod needs every
                    // parameter type to pick the overload.
                    Position = 2,
                    Name = @"includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref arg) => arg.Arguments.Item3,
                    Setter = static (ref arg, value) => arg.Arguments.Item3 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null)?.GetParameters()[2],
                }
            };
        }
    }
}
