/*
 * Builds PolyType shape descriptions for a run of IApiHub methods, so the hub's calls can be
 * described and invoked without reflection at call time. Each method-shape factory pairs with the
 * parameter-array factory of the same number through ParametersFactory, supplies an
 * ArgumentStateConstructor that creates a SmallArgumentState holding the arguments as a value
 * tuple, and a MethodInvoker that unpacks that tuple into the real hub call. Each parameter shape
 * reads and writes one tuple item through its Getter and Setter. A caller builds the state, fills
 * it through those setters, then hands it with an IApiHub target to MethodInvoker. Reflection
 * objects are looked up lazily, by name and exact parameter types, only when their factory lambdas
 * run.
 */
namespace PolyType.SourceGenerator
{
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Threading.Tasks;
using PolyType.Abstractions;
using PolyType.SourceGenModel;

internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
{
    /// <summary>
    /// Describes the four parameters of DocumentType_GetAllAsync, in declaration order; the tuple
    /// type (string, DocumentTypeFilter, string[], bool) must match the one used by that method's
    /// argument state, or the Getter and Setter lambdas would not type-check.
    /// </summary>
    private IParameterShape[] __CreateMethodParameters_IApiHub_81()
    {
        // The array order follows Position, so index i in this array, tuple item i+1 and
        // GetParameters()[i] all refer to the same parameter.
        return
        [
            new SourceGenParameterShape<SmallArgumentState<(string, Shared.Common.Filters.DocumentTypeFilter, string[], bool)>, string>
            {
                // Position 0 maps to tuple Item1; every entry below repeats this offset-by-one
                // pairing between zero-based Position and one-based ItemN.
                Position = 0,
                Name = "search",
                ParameterType = String,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(string),
                Getter = static (ref state) => state.Arguments.Item1,
                Setter = static (ref state, value) => state.Arguments.Item1 = value,
                ReflectionInfoFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("DocumentType_GetAllAsync", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public | BindingFlags.Instance, binder: null, [typeof(string), typeof(Shared.Common.Filters.DocumentTypeFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[0],
            },
            new SourceGenParameterShape<SmallArgumentState<(string, Shared.Common.Filters.DocumentTypeFilter, string[], bool)>, Shared.Common.Filters.DocumentTypeFilter>
            {
                // Filter is a reference-typed optional parameter like search, so it carries no
                // IsNonNullable flag and defaults to null.
                Position = 1,
                Name = "filter",
                ParameterType = DocumentTypeFilter,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(Shared.Common.Filters.DocumentTypeFilter),
                Getter = static (ref state) => state.Arguments.Item2,
                Setter = static (ref state, value) => state.Arguments.Item2 = value,
                ReflectionInfoFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("DocumentType_GetAllAsync", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public | BindingFlags.Instance, binder: null, [typeof(string), typeof(Shared.Common.Filters.DocumentTypeFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[1],
            },
            new SourceGenParameterShape<SmallArgumentState<(string, Shared.Common.Filters.DocumentTypeFilter, string[], bool)>, string[]>
            {
                // Position 2 and Item3 both point at the includes array; the same name and
                // Array_String shape reappear in each later method that takes includes.
                Position = 2,
                Name = "includes",
                ParameterType = Array_String,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(string[]),
                Getter = static (ref state) => state.Arguments.Item3,
                Setter = static (ref state, value) => state.Arguments.Item3 = value,
                ReflectionInfoFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("DocumentType_GetAllAsync", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public | BindingFlags.Instance, binder: null, [typeof(string), typeof(Shared.Common.Filters.DocumentTypeFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[2],
            },
            new SourceGenParameterShape<SmallArgumentState<(string, Shared.Common.Filters.DocumentTypeFilter, string[], bool)>, bool>
            {
                // Value-typed parameters such as this bool are the ones flagged IsNonNullable in
                // this file, whereas the string, string[] and filter parameters are not.
                Position = 3,
                Name = "includeDeleted",
                ParameterType = Boolean,
                Kind = ParameterKind.MethodParameter,
                IsNonNullable = true,
                IsPublic = true,
                HasDefaultValue = true,
                Getter = static (ref state) => state.Arguments.Item4,
                Setter = static (ref state, value) => state.Arguments.Item4 = value,
                ReflectionInfoFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("DocumentType_GetAllAsync", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public | BindingFlags.Instance, binder: null, [typeof(string), typeof(Shared.Common.Filters.DocumentTypeFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[3],
            },
        ];
    }

    /// <summary>
    /// Shape for DocumentType_GetUpdatedSinceAsync, which takes a DateTime plus the includes and
    /// includeDeleted options and yields a list of DocumentType.
    /// </summary>
    private IMethodShape __CreateMethod_IApiHub_82_DocumentType_GetUpdatedSinceAsync()
    {
        // The three generic arguments are the declaring interface, the argument-state type
        // carrying (DateTime, string[], bool), and the awaited result type List<DocumentType>.
        return new SourceGenMethodShape<Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.DateTime, string[], bool)>, global::System.Collections.Generic.List<Shared.Common.Entities.DocumentType>>
        {
            Name = "DocumentType_GetUpdatedSinceAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = List_DocumentType,
            ParametersFactory = __CreateMethodParameters_IApiHub_82,
            MethodBaseFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("DocumentType_GetUpdatedSinceAsync", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public | BindingFlags.Instance, binder: null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], null),
            ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.DateTime, string[], bool)>((default!, default!, default!), 3, 1),
            MethodInvoker = static (ref target, ref state) =>
            {
                // target! suppresses the nullable warning only; a null target would surface as a
                // NullReferenceException inside InvokeAsync when the hub method is called.
                return InvokeAsync(target!, state.Arguments);

                // A static local async function awaits whatever the hub method returns and rewraps
                // the result as a ValueTask, giving every invoker the same return type regardless
                // of the hub's awaitable type.
                static async ValueTask<global::System.Collections.Generic.List<Shared.Common.Entities.DocumentType>> InvokeAsync(Shared.Interfaces.IApiHub hub, (global::System.DateTime, string[], bool) arguments)
                    => await hub.DocumentType_GetUpdatedSinceAsync(arguments.Item1, arguments.Item2, arguments.Item3);
            },
        };
    }

    /// <summary>
    /// Describes the three parameters of DocumentType_GetUpdatedSinceAsync, ordered to match the
    /// (DateTime, string[], bool) tuple.
    /// </summary>
    private IParameterShape[] __CreateMethodParameters_IApiHub_82()
    {
        return
        [
            new SourceGenParameterShape<SmallArgumentState<(global::System.DateTime, string[], bool)>, global::System.DateTime>
            {
                // dateTime is the only parameter here with no HasDefaultValue, so it is marked
                // IsRequired and counted as the single required argument in the state constructor.
                Position = 0,
                Name = "dateTime",
                ParameterType = DateTime,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.Item1,
                Setter = static (ref state, value) => state.Arguments.Item1 = value,
                ReflectionInfoFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("DocumentType_GetUpdatedSinceAsync", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public | BindingFlags.Instance, binder: null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], null)?.GetParameters()[0],
            },
            new SourceGenParameterShape<SmallArgumentState<(global::System.DateTime, string[], bool)>, string[]>
            {
                // includes shifts to Position 1 and Item2 here because dateTime occupies the first
                // slot.
                Position = 1,
                Name = "includes",
                ParameterType = Array_String,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(string[]),
                Getter = static (ref state) => state.Arguments.Item2,
                Setter = static (ref state, value) => state.Arguments.Item2 = value,
                ReflectionInfoFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("DocumentType_GetUpdatedSinceAsync", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public | BindingFlags.Instance, binder: null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], null)?.GetParameters()[1],
            },
            new SourceGenParameterShape<SmallArgumentState<(global::System.DateTime, string[], bool)>, bool>
            {
                // includeDeleted is last at Position 2, Item3, matching GetParameters()[2].
                Position = 2,
                Name = "includeDeleted",
                ParameterType = Boolean,
                Kind = ParameterKind.MethodParameter,
                IsNonNullable = true,
                IsPublic = true,
                HasDefaultValue = true,
                Getter = static (ref state) => state.Arguments.Item3,
                Setter = static (ref state, value) => state.Arguments.Item3 = value,
                ReflectionInfoFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("DocumentType_GetUpdatedSinceAsync", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public | BindingFlags.Instance, binder: null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], null)?.GetParameters()[2],
            },
        ];
    }

    /// <summary>
    /// Shape for DocumentStatus_GetAllAsync, which takes only the includes and includeDeleted
    /// options and returns a list of DocumentStatus.
    /// </summary>
    private IMethodShape __CreateMethod_IApiHub_83_DocumentStatus_GetAllAsync()
    {
        return new SourceGenMethodShape<Shared.Interfaces.IApiHub, SmallArgumentState<(string[], bool)>, global::System.Collections.Generic.List<Shared.Common.Entities.DocumentStatus>>
        {
            Name = "DocumentStatus_GetAllAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = List_DocumentStatus,
            ParametersFactory = __CreateMethodParameters_IApiHub_83,
            MethodBaseFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("DocumentStatus_GetAllAsync", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public | BindingFlags.Instance, binder: null, [typeof(string[]), typeof(bool)], null),
            ArgumentStateConstructor = static () => new SmallArgumentState<(string[], bool)>((default!, default!), 2, 0),
            MethodInvoker = static (ref target, ref state) =>
            {
                // Unpacks the (string[], bool) tuple into the two hub arguments in order; swapping
                // Item1 and Item2 would not compile because their types differ.
                return InvokeAsync(target!, state.Arguments);

                static async ValueTask<global::System.Collections.Generic.List<Shared.Common.Entities.DocumentStatus>> InvokeAsync(Shared.Interfaces.IApiHub hub, (string[], bool) arguments)
                    => await hub.DocumentStatus_GetAllAsync(arguments.Item1, arguments.Item2);
            },
        };
    }

    /// <summary>
    /// Parameters for DocumentStatus_GetAllAsync; with no leading required argument, includes takes
    /// Position 0.
    /// </summary>
    private IParameterShape[] __CreateMethodParameters_IApiHub_83()
    {
        return
        [
            new SourceGenParameterShape<SmallArgumentState<(string[], bool)>, string[]>
            {
                // Reads and writes Item1 because includes is the first tuple element in this
                // method's state.
                Position = 0,
                Name = "includes",
                ParameterType = Array_String,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(string[]),
                Getter = static (ref state) => state.Arguments.Item1,
                Setter = static (ref state, value) => state.Arguments.Item1 = value,
                ReflectionInfoFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("DocumentStatus_GetAllAsync", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public | BindingFlags.Instance, binder: null, [typeof(string[]), typeof(bool)], null)?.GetParameters()[0],
            },
            new SourceGenParameterShape<SmallArgumentState<(string[], bool)>, bool>
            {
                // Position 1 pairs with Item2 and GetParameters()[1]; the reflection lookup uses
                // the (string[], bool) signature of DocumentStatus_GetAllAsync.
                Position = 1,
                Name = "includeDeleted",
                ParameterType = Boolean,
                Kind = ParameterKind.MethodParameter,
                IsNonNullable = true,
                IsPublic = true,
                HasDefaultValue = true,
                Getter = static (ref state) => state.Arguments.Item2,
                Setter = static (ref state, value) => state.Arguments.Item2 = value,
                ReflectionInfoFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("DocumentStatus_GetAllAsync", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public | BindingFlags.Instance, binder: null, [typeof(string[]), typeof(bool)], null)?.GetParameters()[1],
            },
        ];
    }

    /// <summary>
    /// Shape for DocumentTypeDocumentStatusMapping_FindByIdAsync, which takes a Guid id plus
    /// includes and returns a single mapping rather than a list.
    /// </summary>
    private IMethodShape __CreateMethod_IApiHub_84_DocumentTypeDocumentStatusMapping_FindByIdAsync()
    {
        return new SourceGenMethodShape<Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid, string[])>, Shared.Common.Entities.DocumentTypeDocumentStatusMapping>
        {
            Name = "DocumentTypeDocumentStatusMapping_FindByIdAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = DocumentTypeDocumentStatusMapping,
            ParametersFactory = __CreateMethodParameters_IApiHub_84,
            MethodBaseFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("DocumentTypeDocumentStatusMapping_FindByIdAsync", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public | BindingFlags.Instance, binder: null, [typeof(global::System.Guid), typeof(string[])], null),
            ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid, string[])>((default!, default!), 2, 1),
            MethodInvoker = static (ref target, ref state) =>
            {
                // Unpacks (Guid, string[]) into the two hub arguments; this hub method takes no
                // includeDeleted flag.
                return InvokeAsync(target!, state.Arguments);

                static async ValueTask<Shared.Common.Entities.DocumentTypeDocumentStatusMapping> InvokeAsync(Shared.Interfaces.IApiHub hub, (global::System.Guid, string[]) arguments)
                    => await hub.DocumentTypeDocumentStatusMapping_FindByIdAsync(arguments.Item1, arguments.Item2);
            },
        };
    }

    /// <summary>
    /// Parameters for DocumentTypeDocumentStatusMapping_FindByIdAsync, ordered to match its (Guid,
    /// string[]) tuple.
    /// </summary>
    private IParameterShape[] __CreateMethodParameters_IApiHub_84()
    {
        return
        [
            new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, string[])>, global::System.Guid>
            {
                // The Guid id is required and non-nullable with no default, so callers are
                // expected to set it through the Setter before invoking.
                Position = 0,
                Name = "id",
                ParameterType = Guid,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.Item1,
                Setter = static (ref state, value) => state.Arguments.Item1 = value,
                ReflectionInfoFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("DocumentTypeDocumentStatusMapping_FindByIdAsync", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public | BindingFlags.Instance, binder: null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[0],
            },
            new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, string[])>, string[]>
            {
                // includes is optional and defaults to null, as in the other methods.
                Position = 1,
                Name = "includes",
                ParameterType = Array_String,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(string[]),
                Getter = static (ref state) => state.Arguments.Item2,
                Setter = static (ref state, value) => state.Arguments.Item2 = value,
                ReflectionInfoFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("DocumentTypeDocumentStatusMapping_FindByIdAsync", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public | BindingFlags.Instance, binder: null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[1],
            },
        ];
    }

    /// <summary>
    /// Shape for DocumentTypeDocumentStatusMapping_GetAllAsync, which has the same (string[], bool)
    /// argument layout as DocumentStatus_GetAllAsync but returns a list of mappings.
    /// </summary>
    private IMethodShape __CreateMethod_IApiHub_85_DocumentTypeDocumentStatusMapping_GetAllAsync()
    {
        return new SourceGenMethodShape<Shared.Interfaces.IApiHub, SmallArgumentState<(string[], bool)>, global::System.Collections.Generic.List<Shared.Common.Entities.DocumentTypeDocumentStatusMapping>>
        {
            Name = "DocumentTypeDocumentStatusMapping_GetAllAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = List_DocumentTypeDocumentStatusMapping,
            ParametersFactory = __CreateMethodParameters_IApiHub_85,
            MethodBaseFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("DocumentTypeDocumentStatusMapping_GetAllAsync", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public | BindingFlags.Instance, binder: null, [typeof(string[]), typeof(bool)], null),
            ArgumentStateConstructor = static () => new SmallArgumentState<(string[], bool)>((default!, default!), 2, 0),
            MethodInvoker = static (ref target, ref state) =>
            {
                // Forwards Item1 as includes and Item2 as includeDeleted to the mapping query on
                // the hub.
                return InvokeAsync(target!, state.Arguments);

                static async ValueTask<global::System.Collections.Generic.List<Shared.Common.Entities.DocumentTypeDocumentStatusMapping>> InvokeAsync(Shared.Interfaces.IApiHub hub, (string[], bool) arguments)
                    => await hub.DocumentTypeDocumentStatusMapping_GetAllAsync(arguments.Item1, arguments.Item2);
            },
        };
    }

    /// <summary>
    /// Parameters for DocumentTypeDocumentStatusMapping_GetAllAsync; the reflection lookups below
    /// resolve against that method name, not the DocumentStatus one with the identical signature.
    /// </summary>
    private IParameterShape[] __CreateMethodParameters_IApiHub_85()
    {
        return
        [
            new SourceGenParameterShape<SmallArgumentState<(string[], bool)>, string[]>
            {
                // includes sits at Position 0, Item1, and defaults to null.
                Position = 0,
                Name = "includes",
                ParameterType = Array_String,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(string[]),
                Getter = static (ref state) => state.Arguments.Item1,
                Setter = static (ref state, value) => state.Arguments.Item1 = value,
                ReflectionInfoFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("DocumentTypeDocumentStatusMapping_GetAllAsync", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public | BindingFlags.Instance, binder: null, [typeof(string[]), typeof(bool)], null)?.GetParameters()[0],
            },
            new SourceGenParameterShape<SmallArgumentState<(string[], bool)>, bool>
            {
                // includeDeleted at Position 1 closes the list; its Getter and Setter touch Item2
                // of the (string[], bool) state.
                Position = 1,
                Name = "includeDeleted",
                ParameterType = Boolean,
                Kind = ParameterKind.MethodParameter,
                IsNonNullable = true,
                IsPublic = true,
                HasDefaultValue = true,
                Getter = static (ref state) => state.Arguments.Item2,
                Setter = static (ref state, value) => state.Arguments.Item2 = value,
                ReflectionInfoFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("DocumentTypeDocumentStatusMapping_GetAllAsync", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public | BindingFlags.Instance, binder: null, [typeof(string[]), typeof(bool)], null)?.GetParameters()[1],
            },
        ];
    }
}
}
