/*
 * Describes a few asynchronous methods of the IApiHub interface as PolyType method shapes, so that
 * code working from shapes can bind arguments and call the interface through direct delegates.
 * Each __CreateMethod_ method returns a SourceGenMethodShape. Its invoker unpacks a
 * SmallArgumentState tuple into a direct call on an IApiHub instance, and its ParametersFactory
 * points at the matching __CreateMethodParameters_ method. Those parameter methods return one
 * shape per argument, and each shape reads and writes one slot of the state by reference.
 * Reflection is confined to factory lambdas, so GetMethod runs only when a MethodBase or
 * ParameterInfo is actually requested.
 */
#pragma warning disable
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the single parameter shape for method 53. Its argument state holds one
        /// DocumentLease directly rather than a tuple, so the getter and setter work on Arguments
        /// itself instead of an ItemN field. The reflection lookup ties this shape to
        /// DocumentLease_ReleaseAsync, which takes one DocumentLease.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_53()
        {
            // Every call allocates and returns a new array; nothing here caches it.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.DocumentLease>, global::Shared.Common.Entities.DocumentLease>
                {
                    // ReflectionInfoFactory looks the method up by name and by its exact list of
                    // parameter types, searching public, non-public, instance and static members,
                    // and then takes parameter 0. If GetMethod finds nothing, the null-conditional
                    // short-circuits the whole chain, so the factory returns null rather than
                    // throwing.
                    Position = 0, Name = "documentLease", ParameterType = DocumentLease, Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter, IsRequired = true, IsNonNullable = true, IsPublic = true, DefaultValue = default(global::Shared.Common.Entities.DocumentLease), Getter = static (ref obj) => obj.Arguments, Setter = static (ref obj, value) => obj.Arguments = value, ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("DocumentLease_ReleaseAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Entities.DocumentLease), ], null)?.GetParameters()[0]
                },
            };
        }

        /// <summary>
        /// Shape for DocumentLease_ForceAcquireAsync(Guid, Guid, TimeSpan). All three arguments
        /// live in one value tuple inside SmallArgumentState, and the invoker passes Item1, Item2
        /// and Item3 in that order.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_54_DocumentLease_ForceAcquireAsync()
        {
            // The generic arguments fix the receiver as IApiHub, the state as the three-slot tuple
            // and the result as DocumentLease. A change to the interface signature has to be
            // carried through these, the MethodBase lookup, the state constructor and the
            // parameter shapes together.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.TimeSpan)>, global::Shared.Common.Entities.DocumentLease>
            {
                // ArgumentStateConstructor starts from a default tuple with count 3 and mask 7,
                // which is binary 111: one bit for each of the three parameters marked IsRequired
                // in __CreateMethodParameters_IApiHub_54. MethodInvoker takes the state by ref and
                // calls the interface method directly with the tuple items. ParametersFactory is
                // assigned as a method group, so the parameter array is built only when that
                // delegate is invoked.
                Name = "DocumentLease_ForceAcquireAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = DocumentLease,
                ParametersFactory = __CreateMethodParameters_IApiHub_54,
                MethodBaseFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("DocumentLease_ForceAcquireAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.TimeSpan), ], null),
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.TimeSpan)>(default((global::System.Guid, global::System.Guid, global::System.TimeSpan)), 3, 7ul),
                MethodInvoker = static (global::Shared.Interfaces.IApiHub obj, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.TimeSpan)> state) => obj.DocumentLease_ForceAcquireAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3)
            };
        }

        /// <summary>
        /// Parameter shapes for the force-acquire call, in declaration order. Position, the tuple
        /// item and the GetParameters index must agree; for example, ttl is Position 2, reads Item3
        /// and resolves GetParameters()[2].
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_54()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.TimeSpan)>, global::System.Guid>
                {
                    // documentId is required, is non-nullable and has no default, so a caller
                    // binding arguments has to supply it. The getter and setter take the state by
                    // ref, so a write through the setter lands in the caller's state.
                    Position = 0, Name = "documentId", ParameterType = Guid, Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter, IsRequired = true, IsNonNullable = true, IsPublic = true, Getter = static (ref obj) => obj.Arguments.Item1, Setter = static (ref obj, value) => obj.Arguments.Item1 = value, ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("DocumentLease_ForceAcquireAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.TimeSpan), ], null)?.GetParameters()[0]
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.TimeSpan)>, global::System.Guid>
                {
                    // terminalId has the same Guid type as documentId, so only Position and the
                    // tuple slot (Item2 here) tell the two apart. Swapping them would exchange the
                    // values passed to the method without any type error.
                    Position = 1, Name = "terminalId", ParameterType = Guid, Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter, IsRequired = true, IsNonNullable = true, IsPublic = true, Getter = static (ref obj) => obj.Arguments.Item2, Setter = static (ref obj, value) => obj.Arguments.Item2 = value, ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("DocumentLease_ForceAcquireAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.TimeSpan), ], null)?.GetParameters()[1]
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.TimeSpan)>, global::System.TimeSpan>
                {
                    // ttl is a TimeSpan read from Item3. The reflection lookup repeats the full
                    // three-type signature, so it resolves the same overload that the invoker
                    // calls.
                    Position = 2, Name = "ttl", ParameterType = TimeSpan, Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter, IsRequired = true, IsNonNullable = true, IsPublic = true, Getter = static (ref obj) => obj.Arguments.Item3, Setter = static (ref obj, value) => obj.Arguments.Item3 = value, ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("DocumentLease_ForceAcquireAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.TimeSpan), ], null)?.GetParameters()[2]
                },
            };
        }

        /// <summary>
        /// Shape for Document_GetAllAsync. Its four optional arguments are packed into a (string,
        /// DocumentFilter, string[], bool) tuple, and its result type is a List of Document.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_55_Document_GetAllAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string, global::Shared.Common.Filters.DocumentFilter, string[], bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>>
            {
                // The state constructor passes count 4 and mask 0 because none of the four
                // parameters is marked IsRequired. A caller may therefore leave all of them unset,
                // and the tuple then keeps its default values.
                Name = "Document_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Document,
                ParametersFactory = __CreateMethodParameters_IApiHub_55,
                MethodBaseFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string), typeof(global::Shared.Common.Filters.DocumentFilter), typeof(string[]), typeof(bool), ], null),
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(string, global::Shared.Common.Filters.DocumentFilter, string[], bool)>(default((string, global::Shared.Common.Filters.DocumentFilter, string[], bool)), 4, 0ul),
                MethodInvoker = static (global::Shared.Interfaces.IApiHub obj, ref global::PolyType.SourceGenModel.SmallArgumentState<(string, global::Shared.Common.Filters.DocumentFilter, string[], bool)> state) => obj.Document_GetAllAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3, state.Arguments.Item4)
            };
        }

        /// <summary>
        /// Parameters of Document_GetAllAsync. All four carry HasDefaultValue and none sets
        /// IsRequired, which matches the zero mask in the state constructor.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_55()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, global::Shared.Common.Filters.DocumentFilter, string[], bool)>, string>
                {
                    // search is a string with a null default and no IsNonNullable flag, so the
                    // shape accepts a null or missing search.
                    Position = 0, Name = "search", ParameterType = String, Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter, IsPublic = true, HasDefaultValue = true, DefaultValue = default(string), Getter = static (ref obj) => obj.Arguments.Item1, Setter = static (ref obj, value) => obj.Arguments.Item1 = value, ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string), typeof(global::Shared.Common.Filters.DocumentFilter), typeof(string[]), typeof(bool), ], null)?.GetParameters()[0]
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, global::Shared.Common.Filters.DocumentFilter, string[], bool)>, global::Shared.Common.Filters.DocumentFilter>
                {
                    // filter takes its default from default(DocumentFilter) and, like search, is
                    // neither required nor flagged non-nullable.
                    Position = 1, Name = "filter", ParameterType = DocumentFilter, Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter, IsPublic = true, HasDefaultValue = true, DefaultValue = default(global::Shared.Common.Filters.DocumentFilter), Getter = static (ref obj) => obj.Arguments.Item2, Setter = static (ref obj, value) => obj.Arguments.Item2 = value, ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string), typeof(global::Shared.Common.Filters.DocumentFilter), typeof(string[]), typeof(bool), ], null)?.GetParameters()[1]
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, global::Shared.Common.Filters.DocumentFilter, string[], bool)>, string[]>
                {
                    // includes is a string array whose default is default(string[]), which is null
                    // rather than an empty array. The interface method therefore receives null
                    // when the caller leaves it out.
                    Position = 2, Name = "includes", ParameterType = Array_String, Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter, IsPublic = true, HasDefaultValue = true, DefaultValue = default(string[]), Getter = static (ref obj) => obj.Arguments.Item3, Setter = static (ref obj, value) => obj.Arguments.Item3 = value, ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string), typeof(global::Shared.Common.Filters.DocumentFilter), typeof(string[]), typeof(bool), ], null)?.GetParameters()[2]
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, global::Shared.Common.Filters.DocumentFilter, string[], bool)>, bool>
                {
                    // includeDeleted sets HasDefaultValue but not DefaultValue, so DefaultValue
                    // keeps its property default. IsNonNullable is set because a bool cannot hold
                    // null.
                    Position = 3, Name = "includeDeleted", ParameterType = Boolean, Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter, IsNonNullable = true, IsPublic = true, HasDefaultValue = true, Getter = static (ref obj) => obj.Arguments.Item4, Setter = static (ref obj, value) => obj.Arguments.Item4 = value, ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string), typeof(global::Shared.Common.Filters.DocumentFilter), typeof(string[]), typeof(bool), ], null)?.GetParameters()[3]
                },
            };
        }

        /// <summary>
        /// Shape for Document_GetCountAsync(DocumentFilter, bool). Its result comes back as an int
        /// through the Int32 shape.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_56_Document_GetCountAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.DocumentFilter, bool)>, int>
            {
                // Count 2 and mask 0: both filter and includeDeleted are optional, mirroring the
                // last two parameters of Document_GetAllAsync. The invoker passes Item1 and then
                // Item2.
                Name = "Document_GetCountAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Int32,
                ParametersFactory = __CreateMethodParameters_IApiHub_56,
                MethodBaseFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetCountAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Filters.DocumentFilter), typeof(bool), ], null),
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.DocumentFilter, bool)>(default((global::Shared.Common.Filters.DocumentFilter, bool)), 2, 0ul),
                MethodInvoker = static (global::Shared.Interfaces.IApiHub obj, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.DocumentFilter, bool)> state) => obj.Document_GetCountAsync(state.Arguments.Item1, state.Arguments.Item2)
            };
        }

        /// <summary>
        /// These two shapes match filter and includeDeleted in Document_GetAllAsync, except that
        /// their positions shift down by two; here filter is Position 0 and reads Item1.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_56()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.DocumentFilter, bool)>, global::Shared.Common.Filters.DocumentFilter>
                {
                    // The reflection lookup uses the two-type signature DocumentFilter, bool. If
                    // the interface method gains a parameter, this type list has to change with
                    // it, or the lookup finds nothing and the factory returns null.
                    Position = 0, Name = "filter", ParameterType = DocumentFilter, Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter, IsPublic = true, HasDefaultValue = true, DefaultValue = default(global::Shared.Common.Filters.DocumentFilter), Getter = static (ref obj) => obj.Arguments.Item1, Setter = static (ref obj, value) => obj.Arguments.Item1 = value, ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetCountAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Filters.DocumentFilter), typeof(bool), ], null)?.GetParameters()[0]
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.DocumentFilter, bool)>, bool>
                {
                    // includeDeleted again sets HasDefaultValue without an explicit DefaultValue,
                    // and it sits at Item2 and GetParameters()[1].
                    Position = 1, Name = "includeDeleted", ParameterType = Boolean, Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter, IsNonNullable = true, IsPublic = true, HasDefaultValue = true, Getter = static (ref obj) => obj.Arguments.Item2, Setter = static (ref obj, value) => obj.Arguments.Item2 = value, ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetCountAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Filters.DocumentFilter), typeof(bool), ], null)?.GetParameters()[1]
                },
            };
        }

        /// <summary>
        /// Shape for Document_GetDocumentWithRelatedList(Guid, string[]). Like
        /// Document_GetAllAsync, it returns a List of Document.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_57_Document_GetDocumentWithRelatedList()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>>
            {
                // Mask 1ul sets only bit 0 because id is required, while includes, at bit 1, is
                // optional. The two-slot state therefore needs only the Guid to be supplied.
                Name = "Document_GetDocumentWithRelatedList",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Document,
                ParametersFactory = __CreateMethodParameters_IApiHub_57,
                MethodBaseFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetDocumentWithRelatedList", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(string[]), ], null),
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>(default((global::System.Guid, string[])), 2, 1ul),
                MethodInvoker = static (global::Shared.Interfaces.IApiHub obj, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state) => obj.Document_GetDocumentWithRelatedList(state.Arguments.Item1, state.Arguments.Item2)
            };
        }

        /// <summary>
        /// Parameter shapes for the related-list call: a required id followed by an optional
        /// includes.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_57()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, global::System.Guid>
                {
                    // id is required, is non-nullable and has no default. The default tuple starts
                    // this slot at Guid.Empty until the setter writes it.
                    Position = 0, Name = "id", ParameterType = Guid, Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter, IsRequired = true, IsNonNullable = true, IsPublic = true, Getter = static (ref obj) => obj.Arguments.Item1, Setter = static (ref obj, value) => obj.Arguments.Item1 = value, ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetDocumentWithRelatedList", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(string[]), ], null)?.GetParameters()[0]
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, string[]>
                {
                    // includes is optional with a null default, as in Document_GetAllAsync. It
                    // sits at Item2 and GetParameters()[1].
                    Position = 1, Name = "includes", ParameterType = Array_String, Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter, IsPublic = true, HasDefaultValue = true, DefaultValue = default(string[]), Getter = static (ref obj) => obj.Arguments.Item2, Setter = static (ref obj, value) => obj.Arguments.Item2 = value, ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetDocumentWithRelatedList", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(string[]), ], null)?.GetParameters()[1]
                },
            };
        }
    }
}
#pragma warning restore
