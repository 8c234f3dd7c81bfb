/*
 * Describes four IApiHub methods that look up Terminal entities as PolyType method and parameter
 * shapes, plus the parameters of Terminal_FindByIdAsync. A caller can read their names, types and
 * flags and invoke them without reflection at call time. Each method shape holds an argument-state
 * factory, a factory for its parameter shapes and an invoker. A caller creates the state, fills it
 * by position through each parameter's Setter, then passes it with an IApiHub target to the
 * invoker, which reads the tuple fields back out and calls the interface method. Reflection
 * appears only inside the MethodBaseFactory and ReflectionInfoFactory delegates.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using PolyType.Abstractions;
using PolyType.SourceGenModel;
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the two parameter shapes of Terminal_FindByIdAsync(Guid id, string[]? includes).
        /// Both shapes read and write the same (id, includes) tuple inside SmallArgumentState, so
        /// each shape's Position has to match the tuple's element order.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_336()
        {
            // A new array with new shape objects is returned on every call, so two callers never
            // share these instances.
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid id, global::System.String[]? includes)>, global::System.Guid>
                {
                    // id is a Guid value type, so it is flagged required and non-nullable and has
                    // no default. Tuples are values, so the Setter rebuilds the whole tuple: it
                    // puts the new id first and copies includes across unchanged.
                    // ReflectionInfoFactory finds the interface method by name and exact types
                    // (Guid, String[]) and takes ParameterInfo index 0, matching Position. If no
                    // method matches, ?. yields null instead of throwing.
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref s) => s.Arguments.id,
                    Setter = static (ref s, value) => s.Arguments = (value, s.Arguments.includes),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Terminal_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.String[]) }, null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid id, global::System.String[]? includes)>, global::System.String[]?>
                {
                    // includes is a nullable array with a null default, so it has HasDefaultValue
                    // but neither IsRequired nor IsNonNullable. Its Setter keeps id and replaces
                    // only the second element. The reflection type list uses plain String[]
                    // because nullable reference annotations are not part of the runtime
                    // signature.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref s) => s.Arguments.includes,
                    Setter = static (ref s, value) => s.Arguments = (s.Arguments.id, value),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Terminal_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.String[]) }, null)?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Builds the method shape for Terminal_FindByCodeAsync(string code, string[]? includes),
        /// which yields a single Terminal.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_337_Terminal_FindByCodeAsync()
        {
            // The generic arguments are the declaring interface, the argument state holding the
            // (code, includes) tuple, and Terminal as the result. ReturnType names that result,
            // while IsAsync marks that the call completes asynchronously.
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.String code, global::System.String[]? includes)>, global::Shared.Common.Entities.Terminal>
            {
                // ParametersFactory receives the method group __CreateMethodParameters_IApiHub_337
                // as a delegate, so those shapes are built only when it is invoked.
                // ArgumentStateConstructor starts from a default tuple (null code, null includes)
                // with count 2 and mask 0b1. Bit 0 of the mask lines up with the one parameter
                // flagged IsRequired, at position 0. MethodInvoker passes both tuple fields to the
                // method on target and wraps the result in a ValueTask<Terminal>. target! only
                // silences the nullable warning and performs no check.
                Name = "Terminal_FindByCodeAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Terminal,
                ParametersFactory = __CreateMethodParameters_IApiHub_337,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Terminal_FindByCodeAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.String), typeof(global::System.String[]) }, null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.String code, global::System.String[]? includes)>(default, 2, 0b1),
                MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Terminal>(target!.Terminal_FindByCodeAsync(state.Arguments.code, state.Arguments.includes)),
            };
        }

        /// <summary>
        /// Builds the parameter shapes for Terminal_FindByCodeAsync over the (code, includes)
        /// tuple. Position 0 is code and position 1 is includes, the same order used by the tuple
        /// and by the reflected signature.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_337()
        {
            // Each element's generic arguments pair the shared argument-state type with that
            // parameter's own CLR type.
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::System.String code, global::System.String[]? includes)>, global::System.String>
                {
                    // code is declared as String rather than String? in the tuple, so it is both
                    // required and non-nullable even though string is a reference type. Its Setter
                    // replaces the first tuple element and keeps includes.
                    Position = 0,
                    Name = "code",
                    ParameterType = String,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref s) => s.Arguments.code,
                    Setter = static (ref s, value) => s.Arguments = (value, s.Arguments.includes),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Terminal_FindByCodeAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.String), typeof(global::System.String[]) }, null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.String code, global::System.String[]? includes)>, global::System.String[]?>
                {
                    // This is the same optional includes shape as in the id lookup, except that
                    // its Setter copies code across. Its reflection lookup uses the (String,
                    // String[]) signature of Terminal_FindByCodeAsync.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref s) => s.Arguments.includes,
                    Setter = static (ref s, value) => s.Arguments = (s.Arguments.code, value),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Terminal_FindByCodeAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.String), typeof(global::System.String[]) }, null)?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Builds the method shape for Terminal_GetAllAsync, which takes four optional arguments
        /// and yields a List&lt;Terminal&gt;.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_338_Terminal_GetAllAsync()
        {
            // The argument tuple is (search, filter, includes, includeDeleted). All four have
            // defaults, so the state is created with count 4 and mask 0b0, with no bit set for a
            // required parameter. A default tuple starts with search, filter and includes null and
            // includeDeleted false, since default(bool) is false.
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.String? search, global::Shared.Common.Filters.TerminalFilter? filter, global::System.String[]? includes, global::System.Boolean includeDeleted)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>>
            {
                // MethodBaseFactory picks the overload by the exact types (String, TerminalFilter,
                // String[], Boolean). The invoker passes all four tuple fields in that same order.
                // If no Setter has run, the call receives (null, null, null, false).
                Name = "Terminal_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Terminal,
                ParametersFactory = __CreateMethodParameters_IApiHub_338,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Terminal_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.String), typeof(global::Shared.Common.Filters.TerminalFilter), typeof(global::System.String[]), typeof(global::System.Boolean) }, null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.String? search, global::Shared.Common.Filters.TerminalFilter? filter, global::System.String[]? includes, global::System.Boolean includeDeleted)>(default, 4, 0b0),
                MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>>(target!.Terminal_GetAllAsync(state.Arguments.search, state.Arguments.filter, state.Arguments.includes, state.Arguments.includeDeleted)),
            };
        }

        /// <summary>
        /// Builds the four parameter shapes of Terminal_GetAllAsync. Each Setter rebuilds the
        /// four-element tuple, putting value at its own slot and copying the other three. Writing
        /// the elements in the wrong order would silently store a value under the wrong argument.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_338()
        {
            // The array order follows Position 0 to 3, so index i of this array and
            // GetParameters()[i] describe the same parameter.
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::System.String? search, global::Shared.Common.Filters.TerminalFilter? filter, global::System.String[]? includes, global::System.Boolean includeDeleted)>, global::System.String?>
                {
                    // search is a nullable string with a null default, so it is optional and not
                    // non-nullable. Its ParameterType is the same String shape used for the
                    // required code parameter above. Nullability shows up only through
                    // IsNonNullable.
                    Position = 0,
                    Name = "search",
                    ParameterType = String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref s) => s.Arguments.search,
                    Setter = static (ref s, value) => s.Arguments = (value, s.Arguments.filter, s.Arguments.includes, s.Arguments.includeDeleted),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Terminal_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.String), typeof(global::Shared.Common.Filters.TerminalFilter), typeof(global::System.String[]), typeof(global::System.Boolean) }, null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.String? search, global::Shared.Common.Filters.TerminalFilter? filter, global::System.String[]? includes, global::System.Boolean includeDeleted)>, global::Shared.Common.Filters.TerminalFilter?>
                {
                    // filter uses the TerminalFilter shape. As a nullable reference with a null
                    // default it is optional, and its Setter writes the second tuple element.
                    Position = 1,
                    Name = "filter",
                    ParameterType = TerminalFilter,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref s) => s.Arguments.filter,
                    Setter = static (ref s, value) => s.Arguments = (s.Arguments.search, value, s.Arguments.includes, s.Arguments.includeDeleted),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Terminal_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.String), typeof(global::Shared.Common.Filters.TerminalFilter), typeof(global::System.String[]), typeof(global::System.Boolean) }, null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.String? search, global::Shared.Common.Filters.TerminalFilter? filter, global::System.String[]? includes, global::System.Boolean includeDeleted)>, global::System.String[]?>
                {
                    // In this method includes sits at position 2, so both its Setter slot and its
                    // GetParameters() index are 2 rather than 1 as in the two-argument methods.
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref s) => s.Arguments.includes,
                    Setter = static (ref s, value) => s.Arguments = (s.Arguments.search, s.Arguments.filter, value, s.Arguments.includeDeleted),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Terminal_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.String), typeof(global::Shared.Common.Filters.TerminalFilter), typeof(global::System.String[]), typeof(global::System.Boolean) }, null)?.GetParameters()[2],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.String? search, global::Shared.Common.Filters.TerminalFilter? filter, global::System.String[]? includes, global::System.Boolean includeDeleted)>, global::System.Boolean>
                {
                    // includeDeleted is a bool, so it is non-nullable yet still optional through
                    // HasDefaultValue. No DefaultValue is assigned here, unlike the reference-type
                    // parameters, which set it to null explicitly.
                    Position = 3,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref s) => s.Arguments.includeDeleted,
                    Setter = static (ref s, value) => s.Arguments = (s.Arguments.search, s.Arguments.filter, s.Arguments.includes, value),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Terminal_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.String), typeof(global::Shared.Common.Filters.TerminalFilter), typeof(global::System.String[]), typeof(global::System.Boolean) }, null)?.GetParameters()[3],
                },
            };
        }

        /// <summary>
        /// Builds the method shape for Terminal_GetByTerminalTypeCodeAsync(string terminalTypeCode,
        /// string[]? includes), which yields a List&lt;Terminal&gt;.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_339_Terminal_GetByTerminalTypeCodeAsync()
        {
            // The layout matches Terminal_FindByCodeAsync: count 2, mask 0b1 for the required
            // first parameter, and a MethodBaseFactory keyed on (String, String[]). Only the
            // method name and the List_Terminal return shape differ.
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.String terminalTypeCode, global::System.String[]? includes)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>>
            {
                // Name must equal the literal passed to GetMethod in MethodBaseFactory and in each
                // ReflectionInfoFactory. Renaming the interface method means updating every one of
                // these strings, since nameof is not used.
                Name = "Terminal_GetByTerminalTypeCodeAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Terminal,
                ParametersFactory = __CreateMethodParameters_IApiHub_339,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Terminal_GetByTerminalTypeCodeAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.String), typeof(global::System.String[]) }, null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.String terminalTypeCode, global::System.String[]? includes)>(default, 2, 0b1),
                MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>>(target!.Terminal_GetByTerminalTypeCodeAsync(state.Arguments.terminalTypeCode, state.Arguments.includes)),
            };
        }

        /// <summary>
        /// Builds the parameters of Terminal_GetByTerminalTypeCodeAsync over the (terminalTypeCode,
        /// includes) tuple.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_339()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::System.String terminalTypeCode, global::System.String[]? includes)>, global::System.String>
                {
                    // terminalTypeCode is required and non-nullable, matching bit 0 of the 0b1
                    // mask. Its Setter replaces the first element and keeps includes.
                    Position = 0,
                    Name = "terminalTypeCode",
                    ParameterType = String,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref s) => s.Arguments.terminalTypeCode,
                    Setter = static (ref s, value) => s.Arguments = (value, s.Arguments.includes),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Terminal_GetByTerminalTypeCodeAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.String), typeof(global::System.String[]) }, null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.String terminalTypeCode, global::System.String[]? includes)>, global::System.String[]?>
                {
                    // includes is optional with a null default and is written into the second
                    // tuple element. Reflection takes index 1 of the same (String, String[])
                    // signature.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref s) => s.Arguments.includes,
                    Setter = static (ref s, value) => s.Arguments = (s.Arguments.terminalTypeCode, value),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Terminal_GetByTerminalTypeCodeAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.String), typeof(global::System.String[]) }, null)?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Builds the method shape for Terminal_GetUpdatedSinceAsync, which takes a DateTime,
        /// optional includes and an optional includeDeleted flag, and yields a
        /// List&lt;Terminal&gt;.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_340_Terminal_GetUpdatedSinceAsync()
        {
            // Count is 3, and the mask 0b1 marks only dateTime, the first parameter, as required.
            // includes and includeDeleted keep the default tuple values null and false until a
            // Setter changes them. If a caller sets only dateTime, the invoker calls the method
            // with (dateTime, null, false).
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.DateTime dateTime, global::System.String[]? includes, global::System.Boolean includeDeleted)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>>
            {
                // The three types in MethodBaseFactory, (DateTime, String[], Boolean), follow the
                // tuple order. A change to either one has to be mirrored in the other.
                Name = "Terminal_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Terminal,
                ParametersFactory = __CreateMethodParameters_IApiHub_340,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Terminal_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean) }, null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.DateTime dateTime, global::System.String[]? includes, global::System.Boolean includeDeleted)>(default, 3, 0b1),
                MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>>(target!.Terminal_GetUpdatedSinceAsync(state.Arguments.dateTime, state.Arguments.includes, state.Arguments.includeDeleted)),
            };
        }

        /// <summary>
        /// Builds the three parameter shapes of Terminal_GetUpdatedSinceAsync over the (dateTime,
        /// includes, includeDeleted) tuple.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_340()
        {
            // Each shape's ReflectionInfoFactory repeats the full GetMethod lookup and indexes the
            // result by that shape's Position.
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::System.DateTime dateTime, global::System.String[]? includes, global::System.Boolean includeDeleted)>, global::System.DateTime>
                {
                    // dateTime is a DateTime value type and the only required parameter here, with
                    // no default-value flag. Its Setter rebuilds the tuple with the new value
                    // first and copies the other two elements.
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = DateTime,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref s) => s.Arguments.dateTime,
                    Setter = static (ref s, value) => s.Arguments = (value, s.Arguments.includes, s.Arguments.includeDeleted),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Terminal_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean) }, null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.DateTime dateTime, global::System.String[]? includes, global::System.Boolean includeDeleted)>, global::System.String[]?>
                {
                    // Here includes is at position 1, between dateTime and includeDeleted. Its
                    // Setter keeps the two outer elements and replaces the middle one.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref s) => s.Arguments.includes,
                    Setter = static (ref s, value) => s.Arguments = (s.Arguments.dateTime, value, s.Arguments.includeDeleted),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Terminal_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean) }, null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.DateTime dateTime, global::System.String[]? includes, global::System.Boolean includeDeleted)>, global::System.Boolean>
                {
                    // includeDeleted is at position 2. It is a bool, non-nullable but optional,
                    // and its ParameterInfo index 2 matches its Position.
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref s) => s.Arguments.includeDeleted,
                    Setter = static (ref s, value) => s.Arguments = (s.Arguments.dateTime, s.Arguments.includes, value),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Terminal_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean) }, null)?.GetParameters()[2],
                },
            };
        }
    }
}
