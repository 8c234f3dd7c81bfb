/*
 * Builds PolyType shape metadata for two shared entity types: a lazily cached object shape for
 * DocumentLine and the constructor parameter list for DocumentLease. Each DocumentLease parameter
 * reads and writes one slot of a four-element tuple held in a SmallArgumentState. Each setter also
 * marks that slot's position as set, so later construction can tell which required values arrived.
 * The DocumentLine shape points back to this provider and hands its property and constructor lists
 * to factory methods, so those lists are built only when requested.
 */
using System;
using System.Collections.Concurrent;
using PolyType;
using PolyType.SourceGenModel;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Returns the backing field when it is already set; otherwise it creates a new shape and
        /// passes it, with the field by reference, to __Init_Singleton, and returns that call's
        /// result.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.DocumentLine> DocumentLine => __DocumentLine ?? __Init_Singleton(ref __DocumentLine, __Create_DocumentLine());
        /// <summary>
        /// Returns four parameter shapes, one per DocumentLease property, in tuple order: positions
        /// 0 to 3 map to Item1 to Item4, and each setter passes its own position to
        /// MarkArgumentSet. Changing the order or a type of a tuple element means updating the
        /// generic arguments, getters, setters and positions together.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_DocumentLease() => [new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, string, global::System.Guid, global::System.DateTimeOffset)>, global::System.Guid>
        {
            // DocumentId is required and non-nullable; its reflection factory looks up a public or
            // non-public instance property of type Guid that takes no index arguments.
            Position = 0,
            Name = "DocumentId",
            ParameterType = Guid,
            Kind = global::PolyType.Abstractions.ParameterKind.ObjectProperty,
            IsRequired = true,
            IsNonNullable = true,
            IsPublic = true,
            Getter = static (ref state) => state.Arguments.Item1,
            Setter = static (ref state, value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLease).GetProperty("DocumentId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
        }, new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, string, global::System.Guid, global::System.DateTimeOffset)>, string>
        {
            // SessionId is the only string slot, and it declares a null DefaultValue while still
            // being marked required and non-nullable.
            Position = 1,
            Name = "SessionId",
            ParameterType = String,
            Kind = global::PolyType.Abstractions.ParameterKind.ObjectProperty,
            IsRequired = true,
            IsNonNullable = true,
            IsPublic = true,
            DefaultValue = null,
            Getter = static (ref state) => state.Arguments.Item2,
            Setter = static (ref state, value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLease).GetProperty("SessionId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
        }, new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, string, global::System.Guid, global::System.DateTimeOffset)>, global::System.Guid>
        {
            // TerminalId shares the Guid type with DocumentId but is stored in Item3, so its
            // setter marks index 2 rather than 0.
            Position = 2,
            Name = "TerminalId",
            ParameterType = Guid,
            Kind = global::PolyType.Abstractions.ParameterKind.ObjectProperty,
            IsRequired = true,
            IsNonNullable = true,
            IsPublic = true,
            Getter = static (ref state) => state.Arguments.Item3,
            Setter = static (ref state, value) => { state.Arguments.Item3 = value; state.MarkArgumentSet(2); },
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLease).GetProperty("TerminalId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
        }, new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, string, global::System.Guid, global::System.DateTimeOffset)>, global::System.DateTimeOffset>
        {
            // ExpiresAt fills the last tuple slot, Item4, and marks index 3.
            Position = 3,
            Name = "ExpiresAt",
            ParameterType = DateTimeOffset,
            Kind = global::PolyType.Abstractions.ParameterKind.ObjectProperty,
            IsRequired = true,
            IsNonNullable = true,
            IsPublic = true,
            Getter = static (ref state) => state.Arguments.Item4,
            Setter = static (ref state, value) => { state.Arguments.Item4 = value; state.MarkArgumentSet(3); },
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLease).GetProperty("ExpiresAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTimeOffset), global::System.Type.EmptyTypes, null),
        }];


        /// <summary>
        /// Only the provider link and two factory delegates are stored here, so no property or
        /// constructor shapes are created until something reads them.
        /// </summary>
        private SourceGenObjectTypeShape<global::Shared.Common.Entities.DocumentLine> __Create_DocumentLine() => new()
        {
            Provider = this,
            PropertiesFactory = __CreateProperties_DocumentLine,
            ConstructorFactory = __CreateConstructor_DocumentLine,
        };
    }
}
