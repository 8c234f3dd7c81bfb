/*
 * Describes six IApiHub methods to PolyType as method shapes: deleting a terminal template, and
 * listing template screens, terminal types, printers and trade lots, plus syncing a terminal's
 * printers. Each __CreateMethod factory returns a SourceGenMethodShape that points at a matching
 * __CreateMethodParameters factory, seeds a SmallArgumentState to hold the arguments, and calls
 * the interface method directly from that state. Each parameter factory returns shapes whose
 * Setter writes one argument slot and marks it set, and whose Getter reads that slot back. A
 * caller is expected to create the state through ArgumentStateConstructor, fill it through the
 * setters, and then run MethodInvoker. For that path to work, each tuple slot, Position value,
 * MarkArgumentSet index and GetParameters index must stay aligned.
 */
using PolyType.SourceGenModel;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common
    {
        /// <summary>
        /// Builds the shape for TerminalTemplate_DeleteAsync, which takes a single TerminalTemplate
        /// and yields a bool once awaited.
        /// </summary>
        private PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_369_TerminalTemplate_DeleteAsync()
        {
            // With only one argument, the state's type parameter is the TerminalTemplate itself
            // rather than a tuple, so __state.Arguments is passed straight to the call. The state
            // starts as (null!, 1, 1ul): no value yet, a count of one argument, and a mask with
            // bit 0 set, matching the single parameter flagged IsRequired. ParametersFactory is
            // given as a method group rather than called, so the parameter array is only built
            // when the delegate runs. MethodBaseFactory looks the method up by name and exact
            // parameter types across all four binding flags, and only does so when the delegate is
            // invoked.
            return new PolyType.SourceGenModel.SourceGenMethodShape<Shared.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<Shared.Common.Entities.TerminalTemplate>, bool>()
            {
                Name = "TerminalTemplate_DeleteAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_369,

                MethodBaseFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_DeleteAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, [typeof(Shared.Common.Entities.TerminalTemplate)], modifiers: null),
                ArgumentStateConstructor = static () => new PolyType.SourceGenModel.SmallArgumentState<Shared.Common.Entities.TerminalTemplate>(null!, 1, 1ul),
                MethodInvoker = static (ref __target, ref __state) => new global::System.Threading.Tasks.ValueTask<bool>(__target!.TerminalTemplate_DeleteAsync(__state.Arguments)),
            };
        }

        /// <summary>
        /// Parameter list for the delete shape; its one entry reads and writes the whole argument
        /// state rather than a tuple field.
        /// </summary>
        private PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_369()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<Shared.Common.Entities.TerminalTemplate>, Shared.Common.Entities.TerminalTemplate>
                {
                    // Position 0 must agree with MarkArgumentSet(0) in the Setter and with
                    // GetParameters()[0] in ReflectionInfoFactory; if one changes without the
                    // others, the value is recorded or reported under the wrong slot.
                    // ReflectionInfoFactory uses ?. so a failed method lookup yields null instead
                    // of throwing.
                    Position = 0,
                    Name = "terminalTemplate",
                    ParameterType = TerminalTemplate,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default!,
                    Getter = static (ref __state) => __state.Arguments!,
                    Setter = static (ref __state, value) => { __state.Arguments = value!; __state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_DeleteAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, [typeof(Shared.Common.Entities.TerminalTemplate)], modifiers: null)?.GetParameters()[0],
                },
            ];
        }

        /// <summary>
        /// Builds the shape for TerminalTemplateScreen_GetAllAsync, which takes an optional
        /// includes array and an includeDeleted flag and yields a list of TerminalTemplateScreen.
        /// </summary>
        private PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_370_TerminalTemplateScreen_GetAllAsync()
        {
            // The two arguments live in a named tuple (Argument0, Argument1) inside
            // SmallArgumentState. Seeding it with ((null, false), 2, 0ul) means two arguments with
            // no required bits. If no setter is called, invoking passes includes = null and
            // includeDeleted = false. The invoker wraps the interface call in a ValueTask of the
            // list type, while ReturnType names the list itself, which is the result once awaited.
            return new PolyType.SourceGenModel.SourceGenMethodShape<Shared.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<(string[]? Argument0, bool Argument1)>, System.Collections.Generic.List<Shared.Common.Entities.TerminalTemplateScreen>>()
            {
                // DeclaringType and ReturnType refer to type shapes exposed by this same provider
                // class, so every method shape here shares those instances instead of building its
                // own.
                Name = "TerminalTemplateScreen_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_TerminalTemplateScreen,
                ParametersFactory = __CreateMethodParameters_IApiHub_370,

                MethodBaseFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("TerminalTemplateScreen_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, [typeof(string[]), typeof(bool)], modifiers: null),
                ArgumentStateConstructor = static () => new PolyType.SourceGenModel.SmallArgumentState<(string[]? Argument0, bool Argument1)>((null, false), 2, 0ul),
                MethodInvoker = static (ref __target, ref __state) => new global::System.Threading.Tasks.ValueTask<System.Collections.Generic.List<Shared.Common.Entities.TerminalTemplateScreen>>(__target!.TerminalTemplateScreen_GetAllAsync(__state.Arguments.Argument0, __state.Arguments.Argument1)),
            };
        }

        /// <summary>
        /// Parameter shapes for includes and includeDeleted, each bound to one field of the
        /// (string[]?, bool) tuple.
        /// </summary>
        private PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_370()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(string[]? Argument0, bool Argument1)>, string[]?>
                {
                    // includes is nullable: IsNonNullable is absent, DefaultValue is null and
                    // HasDefaultValue is true, so a caller may leave it unset. The ! on the getter
                    // and setter only silences nullable warnings; a null array flows through
                    // unchanged.
                    Position = 0,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref __state) => __state.Arguments.Argument0!,
                    Setter = static (ref __state, value) => { __state.Arguments.Argument0 = value!; __state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("TerminalTemplateScreen_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, [typeof(string[]), typeof(bool)], modifiers: null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(string[]? Argument0, bool Argument1)>, bool>
                {
                    // Position 1 pairs with Argument1, MarkArgumentSet(1) and GetParameters()[1].
                    // HasDefaultValue is true but DefaultValue is not assigned here, so when a
                    // caller skips this parameter the invoker passes the false the argument state
                    // was seeded with.
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref __state) => __state.Arguments.Argument1,
                    Setter = static (ref __state, value) => { __state.Arguments.Argument1 = value; __state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("TerminalTemplateScreen_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, [typeof(string[]), typeof(bool)], modifiers: null)?.GetParameters()[1],
                },
            ];
        }

        /// <summary>
        /// Builds the shape for TerminalType_GetAllAsync, which uses the same two-argument layout
        /// (includes, includeDeleted) as the template screen shape but returns a list of
        /// TerminalType.
        /// </summary>
        private PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_371_TerminalType_GetAllAsync()
        {
            // The reflection lookup passes typeof(string[]) for the string[]? slot, because
            // nullable reference annotations do not exist at runtime and the lookup needs only the
            // runtime array type. The 0ul mask leaves both arguments optional, like the other list
            // queries.
            return new PolyType.SourceGenModel.SourceGenMethodShape<Shared.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<(string[]? Argument0, bool Argument1)>, System.Collections.Generic.List<Shared.Common.Entities.TerminalType>>()
            {
                Name = "TerminalType_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_TerminalType,
                ParametersFactory = __CreateMethodParameters_IApiHub_371,

                MethodBaseFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("TerminalType_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, [typeof(string[]), typeof(bool)], modifiers: null),
                ArgumentStateConstructor = static () => new PolyType.SourceGenModel.SmallArgumentState<(string[]? Argument0, bool Argument1)>((null, false), 2, 0ul),
                MethodInvoker = static (ref __target, ref __state) => new global::System.Threading.Tasks.ValueTask<System.Collections.Generic.List<Shared.Common.Entities.TerminalType>>(__target!.TerminalType_GetAllAsync(__state.Arguments.Argument0, __state.Arguments.Argument1)),
            };
        }

        /// <summary>
        /// Same pair of parameter shapes as the template screen list, except that
        /// ReflectionInfoFactory resolves TerminalType_GetAllAsync, so each shape reports the
        /// ParameterInfo of this method.
        /// </summary>
        private PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_371()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(string[]? Argument0, bool Argument1)>, string[]?>
                {
                    // Argument0 and bit 0 belong to includes; the setter must mark the same index
                    // it writes, or the state will report the wrong argument as supplied.
                    Position = 0,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref __state) => __state.Arguments.Argument0!,
                    Setter = static (ref __state, value) => { __state.Arguments.Argument0 = value!; __state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("TerminalType_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, [typeof(string[]), typeof(bool)], modifiers: null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(string[]? Argument0, bool Argument1)>, bool>
                {
                    // includeDeleted is a bool and therefore non-nullable. It is optional because
                    // HasDefaultValue is true, and it falls back to the false in the seeded tuple.
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref __state) => __state.Arguments.Argument1,
                    Setter = static (ref __state, value) => { __state.Arguments.Argument1 = value; __state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("TerminalType_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, [typeof(string[]), typeof(bool)], modifiers: null)?.GetParameters()[1],
                },
            ];
        }

        /// <summary>
        /// Builds the shape for TerminalPrinter_GetAllAsync, which lists TerminalPrinter records
        /// using the same includes and includeDeleted arguments.
        /// </summary>
        private PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_372_TerminalPrinter_GetAllAsync()
        {
            // ReturnType List_TerminalPrinter is also used by the sync shape below, because both
            // calls yield a list of TerminalPrinter. The state seed and the invoker's argument
            // order match the other two-argument list queries.
            return new PolyType.SourceGenModel.SourceGenMethodShape<Shared.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<(string[]? Argument0, bool Argument1)>, System.Collections.Generic.List<Shared.Common.Entities.TerminalPrinter>>()
            {
                Name = "TerminalPrinter_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_TerminalPrinter,
                ParametersFactory = __CreateMethodParameters_IApiHub_372,

                MethodBaseFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("TerminalPrinter_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, [typeof(string[]), typeof(bool)], modifiers: null),
                ArgumentStateConstructor = static () => new PolyType.SourceGenModel.SmallArgumentState<(string[]? Argument0, bool Argument1)>((null, false), 2, 0ul),
                MethodInvoker = static (ref __target, ref __state) => new global::System.Threading.Tasks.ValueTask<System.Collections.Generic.List<Shared.Common.Entities.TerminalPrinter>>(__target!.TerminalPrinter_GetAllAsync(__state.Arguments.Argument0, __state.Arguments.Argument1)),
            };
        }

        /// <summary>
        /// Parameter shapes for the printer list, bound to the same tuple fields as the other list
        /// queries but resolved against TerminalPrinter_GetAllAsync.
        /// </summary>
        private PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_372()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(string[]? Argument0, bool Argument1)>, string[]?>
                {
                    // includes keeps the nullable array type in its generic argument (string[]?),
                    // so the Getter and Setter only need ! to satisfy the shape's delegate
                    // signatures.
                    Position = 0,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref __state) => __state.Arguments.Argument0!,
                    Setter = static (ref __state, value) => { __state.Arguments.Argument0 = value!; __state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("TerminalPrinter_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, [typeof(string[]), typeof(bool)], modifiers: null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(string[]? Argument0, bool Argument1)>, bool>
                {
                    // The second shape again maps to Argument1 and index 1 both in the state and
                    // in GetParameters.
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref __state) => __state.Arguments.Argument1,
                    Setter = static (ref __state, value) => { __state.Arguments.Argument1 = value; __state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("TerminalPrinter_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, [typeof(string[]), typeof(bool)], modifiers: null)?.GetParameters()[1],
                },
            ];
        }

        /// <summary>
        /// Builds the shape for TerminalPrinter_SyncAllAsync, which takes a terminal Guid and a
        /// list of strings and yields a list of TerminalPrinter.
        /// </summary>
        private PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_373_TerminalPrinter_SyncAllAsync()
        {
            // Seeding with ((default, null), 2, 3ul) starts the Guid as Guid.Empty and the list as
            // null. The mask 3 is binary 11, which sets bits 0 and 1, so both arguments are
            // flagged required, matching IsRequired on both parameter shapes. The invoker applies
            // ! to Argument1 because the tuple slot is declared nullable to hold the unset null,
            // while the parameter shape marks it non-nullable.
            return new PolyType.SourceGenModel.SourceGenMethodShape<Shared.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<(System.Guid Argument0, System.Collections.Generic.List<string>? Argument1)>, System.Collections.Generic.List<Shared.Common.Entities.TerminalPrinter>>()
            {
                // The reflection signature here is (Guid, List<string>), so a change to either
                // parameter type of the interface method makes MethodBaseFactory return null.
                Name = "TerminalPrinter_SyncAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_TerminalPrinter,
                ParametersFactory = __CreateMethodParameters_IApiHub_373,

                MethodBaseFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("TerminalPrinter_SyncAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, [typeof(System.Guid), typeof(System.Collections.Generic.List<string>)], modifiers: null),
                ArgumentStateConstructor = static () => new PolyType.SourceGenModel.SmallArgumentState<(System.Guid Argument0, System.Collections.Generic.List<string>? Argument1)>((default, null), 2, 3ul),
                MethodInvoker = static (ref __target, ref __state) => new global::System.Threading.Tasks.ValueTask<System.Collections.Generic.List<Shared.Common.Entities.TerminalPrinter>>(__target!.TerminalPrinter_SyncAllAsync(__state.Arguments.Argument0, __state.Arguments.Argument1!)),
            };
        }

        /// <summary>
        /// Both parameters are required, so a caller must set each one through its Setter before
        /// invoking; MarkArgumentSet(0) and MarkArgumentSet(1) record that against the 3ul mask.
        /// </summary>
        private PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_373()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(System.Guid Argument0, System.Collections.Generic.List<string>? Argument1)>, System.Guid>
                {
                    // Guid is a value type, so this shape needs neither a DefaultValue nor the
                    // null-forgiving operator; the setter stores the value and marks bit 0.
                    Position = 0,
                    Name = "terminalId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref __state) => __state.Arguments.Argument0,
                    Setter = static (ref __state, value) => { __state.Arguments.Argument0 = value; __state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("TerminalPrinter_SyncAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, [typeof(System.Guid), typeof(System.Collections.Generic.List<string>)], modifiers: null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(System.Guid Argument0, System.Collections.Generic.List<string>? Argument1)>, System.Collections.Generic.List<string>>
                {
                    // printers is required and non-nullable. DefaultValue = null! only fills the
                    // property and HasDefaultValue stays unset. The shape's value type is
                    // List<string> without ?, while the tuple field is List<string>?, so the
                    // getter uses ! to bridge the two.
                    Position = 1,
                    Name = "printers",
                    ParameterType = List_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null!,
                    Getter = static (ref __state) => __state.Arguments.Argument1!,
                    Setter = static (ref __state, value) => { __state.Arguments.Argument1 = value!; __state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("TerminalPrinter_SyncAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, [typeof(System.Guid), typeof(System.Collections.Generic.List<string>)], modifiers: null)?.GetParameters()[1],
                },
            ];
        }

        /// <summary>
        /// Builds the shape for TradeLot_GetAllAsync, which lists TradeLot records using the
        /// includes and includeDeleted arguments. Its parameters come from
        /// __CreateMethodParameters_IApiHub_374, which has to bind to the same (string[]?, bool)
        /// tuple layout that this state uses.
        /// </summary>
        private PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_374_TradeLot_GetAllAsync()
        {
            // As with the other list queries, the state is seeded with ((null, false), 2, 0ul), so
            // both arguments are optional. The lookup matches typeof(string[]) and typeof(bool),
            // and the invoker passes Argument0 then Argument1 in declaration order.
            return new PolyType.SourceGenModel.SourceGenMethodShape<Shared.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<(string[]? Argument0, bool Argument1)>, System.Collections.Generic.List<Shared.Common.Entities.TradeLot>>()
            {
                // The Name string must equal the interface method's name exactly, because
                // MethodBaseFactory uses the same text to find the method by reflection.
                Name = "TradeLot_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_TradeLot,
                ParametersFactory = __CreateMethodParameters_IApiHub_374,

                MethodBaseFactory = static () => typeof(Shared.Interfaces.IApiHub).GetMethod("TradeLot_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, [typeof(string[]), typeof(bool)], modifiers: null),
                ArgumentStateConstructor = static () => new PolyType.SourceGenModel.SmallArgumentState<(string[]? Argument0, bool Argument1)>((null, false), 2, 0ul),
                MethodInvoker = static (ref __target, ref __state) => new global::System.Threading.Tasks.ValueTask<System.Collections.Generic.List<Shared.Common.Entities.TradeLot>>(__target!.TradeLot_GetAllAsync(__state.Arguments.Argument0, __state.Arguments.Argument1)),
            };
        }
    }
}
