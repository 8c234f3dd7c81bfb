/*
 * Describes how four data types are read, written and built: ReportFile, SaveManyResult,
 * SemanticVersionDto and SerializableOrderCriterion. Each shape is exposed through a property that
 * returns a cached instance or builds one through its __Create method, which stores delegates to
 * the property and constructor builders but does not call them. When a consumer later runs those
 * builders, each property descriptor points back to its declaring shape and to the provider's
 * shared member shapes, such as String, Int64, List_Guid and SortDirection. ReportFile and
 * SemanticVersionDto are created empty and then filled through setters. SaveManyResult instead
 * collects both arguments in tuple state before its two-argument constructor runs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PolyType;
using PolyType.Abstractions;
using PolyType.SourceGenModel;

namespace PolyType.SourceGenerator
{
    /// <summary>
    /// Provides a source-generator based ITypeShapeProvider implementation for the assembly Shared.Common
    /// </summary>
    /// <remarks>
    /// <para>
    /// The <see cref="GenerateShape"/> attribute has been applied to the following top-level types:
    /// </para>
    /// <list type="bullet">
    ///   <item><description><see cref="Shared.Common.Entities.ReportFile"/></description></item>
    ///   <item><description><see cref="Shared.Interfaces.SaveManyResult"/></description></item>
    ///   <item><description><see cref="Shared.Common.Dtos.SemanticVersionDto"/></description></item>
    ///   <item><description><see cref="Shared.Common.SerializableOrderCriterion"/></description></item>
    /// </list>
    /// <para>
    /// The following additional types have been included by transitive closure:
    /// </para>
    /// <list type="bullet">
    ///   <item><description><see cref="bool"/></description></item>
    ///   <item><description><see cref="byte"/>[]</description></item>
    ///   <item><description><see cref="System.DateTime"/></description></item>
    ///   <item><description><see cref="System.Guid"/></description></item>
    ///   <item><description><see cref="string"/></description></item>
    ///   <item><description><see cref="long"/></description></item>
    ///   <item><description><see cref="System.Collections.Generic.List{T}">List&lt;System.Guid&gt;</see></description></item>
    ///   <item><description><see cref="Shared.Common.ValueObjects.SortDirection"/></description></item>
    /// </list>
    /// </remarks>
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the seven ReportFile property descriptors, Position 0 to 6, and returns a new
        /// array on each call. Getters and setters are static lambdas that take the instance by ref
        /// and touch the property directly. Reflection is used only inside MemberInfoFactory, which
        /// runs when a consumer asks for the PropertyInfo.
        /// </summary>
        private IPropertyShape[] __CreateProperties_ReportFile() => new IPropertyShape[]
        {
            new SourceGenPropertyShape<global::Shared.Common.Entities.ReportFile, string>
            {
                // Id is a read-write string with both non-nullable flags set, which declares that
                // null is not expected on read or write. Its lookup combines Public, NonPublic and
                // Instance, the exact string return type and Type.EmptyTypes, so only a
                // non-indexed instance property named Id of type string matches. Type.GetProperty
                // returns null when nothing matches.
                Position = 0,
                Name = "Id",
                DeclaringType = ReportFile,
                PropertyType = String,
                Getter = static (ref global::Shared.Common.Entities.ReportFile obj) => obj.Id,
                Setter = static (ref global::Shared.Common.Entities.ReportFile obj, string value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ReportFile).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ReportFile, string>
            {
                // Name follows the same pattern as Id. Position 1 fixes its place after Id in the
                // array and in any order a consumer derives from Position.
                Position = 1,
                Name = "Name",
                DeclaringType = ReportFile,
                PropertyType = String,
                Getter = static (ref global::Shared.Common.Entities.ReportFile obj) => obj.Name,
                Setter = static (ref global::Shared.Common.Entities.ReportFile obj, string value) => obj.Name = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ReportFile).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ReportFile, string>
            {
                // ReportTypeId, at Position 2, reuses the shared String shape. Renaming the
                // property or changing its type without updating the name and typeof(string) here
                // makes MemberInfoFactory return null.
                Position = 2,
                Name = "ReportTypeId",
                DeclaringType = ReportFile,
                PropertyType = String,
                Getter = static (ref global::Shared.Common.Entities.ReportFile obj) => obj.ReportTypeId,
                Setter = static (ref global::Shared.Common.Entities.ReportFile obj, string value) => obj.ReportTypeId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ReportFile).GetProperty("ReportTypeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ReportFile, global::System.DateTime>
            {
                // LastModified maps to the DateTime shape. A DateTime cannot be null, so the
                // non-nullable flags only restate what the value type already guarantees.
                Position = 3,
                Name = "LastModified",
                DeclaringType = ReportFile,
                PropertyType = DateTime,
                Getter = static (ref global::Shared.Common.Entities.ReportFile obj) => obj.LastModified,
                Setter = static (ref global::Shared.Common.Entities.ReportFile obj, global::System.DateTime value) => obj.LastModified = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ReportFile).GetProperty("LastModified", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ReportFile, long>
            {
                // Size is a long mapped to the Int64 shape. Its lookup passes typeof(long), so a
                // change of the property's type must be mirrored here or the lookup finds nothing.
                Position = 4,
                Name = "Size",
                DeclaringType = ReportFile,
                PropertyType = Int64,
                Getter = static (ref global::Shared.Common.Entities.ReportFile obj) => obj.Size,
                Setter = static (ref global::Shared.Common.Entities.ReportFile obj, long value) => obj.Size = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ReportFile).GetProperty("Size", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(long), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ReportFile, byte[]>
            {
                // Content leaves IsGetterNonNullable and IsSetterNonNullable unset, so unlike the
                // string members it is described as possibly null in both directions. The getter
                // and setter pass the array reference itself.
                Position = 5,
                Name = "Content",
                DeclaringType = ReportFile,
                PropertyType = Array_Byte,
                Getter = static (ref global::Shared.Common.Entities.ReportFile obj) => obj.Content,
                Setter = static (ref global::Shared.Common.Entities.ReportFile obj, byte[] value) => obj.Content = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ReportFile).GetProperty("Content", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(byte[]), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ReportFile, bool>
            {
                // IsInternal has a Getter but no Setter, so this shape can read the flag but never
                // assigns it while building a ReportFile. Any value it holds comes from the object
                // itself, not from this shape.
                Position = 6,
                Name = "IsInternal",
                DeclaringType = ReportFile,
                PropertyType = Boolean,
                Getter = static (ref global::Shared.Common.Entities.ReportFile obj) => obj.IsInternal,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ReportFile).GetProperty("IsInternal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
        };

        /// <summary>
        /// Uses EmptyArgumentState because no constructor arguments are gathered. A ReportFile is
        /// created with its parameterless constructor and then filled through the six setters
        /// above; IsInternal is not among them.
        /// </summary>
        private IConstructorShape __CreateConstructor_ReportFile() => new SourceGenConstructorShape<global::Shared.Common.Entities.ReportFile, global::PolyType.SourceGenModel.EmptyArgumentState>
        {
            // MethodBaseFactory looks up the instance constructor that takes no parameters,
            // searching both public and non-public constructors with Type.EmptyTypes.
            DeclaringType = ReportFile,
            DefaultConstructor = static () => new global::Shared.Common.Entities.ReportFile(),
            MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.ReportFile).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };

        /// <summary>
        /// Gets the <see cref="ITypeShape"/> for <see cref="Shared.Interfaces.SaveManyResult"/>.
        /// </summary>
        public ITypeShape<global::Shared.Interfaces.SaveManyResult> SaveManyResult => __SaveManyResult ?? __Init_Singleton(ref __SaveManyResult, __Create_SaveManyResult());
        /// <summary>
        /// Called from the SaveManyResult property only when its cached field is null; the result
        /// goes to __Init_Singleton. Members are not built here, only the builders are recorded.
        /// </summary>
        private ITypeShape<global::Shared.Interfaces.SaveManyResult> __Create_SaveManyResult()
        {
            // IsRecordType = true marks SaveManyResult as a record. Its members are read through
            // getter-only properties and supplied through constructor parameters of the same
            // names.
            var sourceGenObjectTypeShape = new SourceGenObjectTypeShape<global::Shared.Interfaces.SaveManyResult>
            {
                // Method groups are stored, not invoked. The property builder reads SaveManyResult
                // for DeclaringType, and invoking it here, before the result has reached
                // __Init_Singleton, could send that read back into this method.
                PropertiesFactory = __CreateProperties_SaveManyResult,
                ConstructorFactory = __CreateConstructor_SaveManyResult,
                IsRecordType = true,
            };

            // Provider is assigned outside the initializer, before the shape is returned and
            // cached, so the shape carries a reference to this provider instance.
            sourceGenObjectTypeShape.Provider = this;
            return sourceGenObjectTypeShape;
        }

        /// <summary>
        /// Both SaveManyResult members are getter-only List&lt;Guid&gt; properties. Their values
        /// can be read, but they can only be supplied through the constructor parameters built in
        /// __CreateConstructorParameters_SaveManyResult.
        /// </summary>
        private IPropertyShape[] __CreateProperties_SaveManyResult() => new IPropertyShape[]
        {
            new SourceGenPropertyShape<global::Shared.Interfaces.SaveManyResult, global::System.Collections.Generic.List<global::System.Guid>>
            {
                // CreatedIds, at Position 0, pairs with constructor parameter 0 of the same name.
                // Both use the shared List_Guid shape.
                Position = 0,
                Name = "CreatedIds",
                DeclaringType = SaveManyResult,
                PropertyType = List_Guid,
                Getter = static (ref global::Shared.Interfaces.SaveManyResult obj) => obj.CreatedIds,
                MemberInfoFactory = static () => typeof(global::Shared.Interfaces.SaveManyResult).GetProperty("CreatedIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Interfaces.SaveManyResult, global::System.Collections.Generic.List<global::System.Guid>>
            {
                // UpdatedIds, at Position 1, pairs with constructor parameter 1. The getter
                // returns the record's own list instance, so a caller that changes that list
                // changes the record.
                Position = 1,
                Name = "UpdatedIds",
                DeclaringType = SaveManyResult,
                PropertyType = List_Guid,
                Getter = static (ref global::Shared.Interfaces.SaveManyResult obj) => obj.UpdatedIds,
                MemberInfoFactory = static () => typeof(global::Shared.Interfaces.SaveManyResult).GetProperty("UpdatedIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
        };

        /// <summary>
        /// The argument state wraps a two-item ValueTuple of lists: Item1 holds CreatedIds and
        /// Item2 holds UpdatedIds, and ParameterizedConstructor passes them in that order. Example:
        /// a reader that sets CreatedIds to [a] and UpdatedIds to [b, c] writes Item1 and Item2,
        /// and then new SaveManyResult([a], [b, c]) runs.
        /// </summary>
        private IConstructorShape __CreateConstructor_SaveManyResult() => new SourceGenConstructorShape<global::Shared.Interfaces.SaveManyResult, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>>>>
        {
            // ArgumentStateConstructor starts the tuple at default, so both lists are null until a
            // parameter setter writes them. The two integer arguments are passed unchanged to the
            // library's SmallArgumentState constructor.
            DeclaringType = SaveManyResult,
            ParametersFactory = __CreateConstructorParameters_SaveManyResult,
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>>>(default, 2, 3),
            ParameterizedConstructor = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>>> state) => new global::Shared.Interfaces.SaveManyResult(state.Arguments.Item1, state.Arguments.Item2),
            MethodBaseFactory = static () => typeof(global::Shared.Interfaces.SaveManyResult).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::System.Guid>), typeof(global::System.Collections.Generic.List<global::System.Guid>), }, null),
            IsPublic = true,
        };

        /// <summary>
        /// Three things must stay aligned: the order of the parameters here, the tuple item each
        /// Getter and Setter touches, and the index passed to GetParameters. Swapping one without
        /// the others sends a value to the wrong constructor argument or returns the wrong
        /// ParameterInfo.
        /// </summary>
        private IParameterShape[] __CreateConstructorParameters_SaveManyResult() =>
        [
            new SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>>>, global::System.Collections.Generic.List<global::System.Guid>>()
            {
                // CreatedIds is required and non-nullable, and its DefaultValue is default, which
                // is null for a list. ReflectionInfoFactory uses ?. so that a failed constructor
                // lookup yields null instead of throwing at GetParameters.
                Position = 0,
                Name = "CreatedIds",
                ParameterType = List_Guid,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default,
                Getter = (ref state) => state.Arguments.Item1,
                Setter = (ref state, value) => state.Arguments.Item1 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.SaveManyResult).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::System.Guid>), typeof(global::System.Collections.Generic.List<global::System.Guid>), }, null)?.GetParameters()[0],
            },
            new SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>>>, global::System.Collections.Generic.List<global::System.Guid>>()
            {
                // UpdatedIds reads and writes Item2 and maps to GetParameters()[1]. Because the
                // state starts at default, the constructor receives a non-null UpdatedIds only if
                // this setter ran.
                Position = 1,
                Name = "UpdatedIds",
                ParameterType = List_Guid,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default,
                Getter = (ref state) => state.Arguments.Item2,
                Setter = (ref state, value) => state.Arguments.Item2 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.SaveManyResult).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::System.Guid>), typeof(global::System.Collections.Generic.List<global::System.Guid>), }, null)?.GetParameters()[1],
            },
        ];

        /// <summary>
        /// Gets the <see cref="ITypeShape"/> for <see cref="Shared.Common.Dtos.SemanticVersionDto"/>.
        /// </summary>
        public ITypeShape<global::Shared.Common.Dtos.SemanticVersionDto> SemanticVersionDto => __SemanticVersionDto ?? __Init_Singleton(ref __SemanticVersionDto, __Create_SemanticVersionDto());
        /// <summary>
        /// Builds the SemanticVersionDto shape lazily in the same way as SaveManyResult, but
        /// without IsRecordType. The type is described only through its settable property and its
        /// parameterless constructor.
        /// </summary>
        private ITypeShape<global::Shared.Common.Dtos.SemanticVersionDto> __Create_SemanticVersionDto()
        {
            var sourceGenObjectTypeShape = new SourceGenObjectTypeShape<global::Shared.Common.Dtos.SemanticVersionDto>
            {
                // The builders are passed as delegates, so reading SemanticVersionDto for
                // DeclaringType happens only when a consumer asks for the members.
                PropertiesFactory = __CreateProperties_SemanticVersionDto,
                ConstructorFactory = __CreateConstructor_SemanticVersionDto,
            };

            sourceGenObjectTypeShape.Provider = this;
            return sourceGenObjectTypeShape;
        }

        /// <summary>
        /// Holds a single entry: Version, a read-write, non-nullable string at Position 0. This
        /// shape checks nothing about the string's format and passes it unchanged to the Version
        /// setter.
        /// </summary>
        private IPropertyShape[] __CreateProperties_SemanticVersionDto() => new IPropertyShape[]
        {
            new SourceGenPropertyShape<global::Shared.Common.Dtos.SemanticVersionDto, string>
            {
                // MemberInfoFactory resolves Version by name and exact string type, so renaming
                // the property without updating "Version" here makes the lookup return null.
                Position = 0,
                Name = "Version",
                DeclaringType = SemanticVersionDto,
                PropertyType = String,
                Getter = static (ref global::Shared.Common.Dtos.SemanticVersionDto obj) => obj.Version,
                Setter = static (ref global::Shared.Common.Dtos.SemanticVersionDto obj, string value) => obj.Version = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Dtos.SemanticVersionDto).GetProperty("Version", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        };

        /// <summary>
        /// A SemanticVersionDto is created by its parameterless constructor and then given Version
        /// through the setter. EmptyArgumentState signals that no constructor arguments are
        /// collected.
        /// </summary>
        private IConstructorShape __CreateConstructor_SemanticVersionDto() => new SourceGenConstructorShape<global::Shared.Common.Dtos.SemanticVersionDto, global::PolyType.SourceGenModel.EmptyArgumentState>
        {
            DeclaringType = SemanticVersionDto,
            DefaultConstructor = static () => new global::Shared.Common.Dtos.SemanticVersionDto(),
            MethodBaseFactory = static () => typeof(global::Shared.Common.Dtos.SemanticVersionDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };

        /// <summary>
        /// Gets the <see cref="ITypeShape"/> for <see cref="Shared.Common.SerializableOrderCriterion"/>.
        /// </summary>
        public ITypeShape<global::Shared.Common.SerializableOrderCriterion> SerializableOrderCriterion => __SerializableOrderCriterion ?? __Init_Singleton(ref __SerializableOrderCriterion, __Create_SerializableOrderCriterion());
        /// <summary>
        /// Builds the SerializableOrderCriterion shape on demand. The SerializableOrderCriterion
        /// property passes the result to __Init_Singleton, and the member builders run only when
        /// requested.
        /// </summary>
        private ITypeShape<global::Shared.Common.SerializableOrderCriterion> __Create_SerializableOrderCriterion()
        {
            var sourceGenObjectTypeShape = new SourceGenObjectTypeShape<global::Shared.Common.SerializableOrderCriterion>
            {
                // As in the other shapes, the builders are stored rather than called, because the
                // property builder reads SerializableOrderCriterion for DeclaringType.
                PropertiesFactory = __CreateProperties_SerializableOrderCriterion,
                ConstructorFactory = __CreateConstructor_SerializableOrderCriterion,
            };

            sourceGenObjectTypeShape.Provider = this;
            return sourceGenObjectTypeShape;
        }

        /// <summary>
        /// Describes the two read-write members of an ordering criterion: PropertyName, a string,
        /// and Direction, typed SortDirection. Both carry non-nullable flags on getter and setter.
        /// </summary>
        private IPropertyShape[] __CreateProperties_SerializableOrderCriterion() => new IPropertyShape[]
        {
            new SourceGenPropertyShape<global::Shared.Common.SerializableOrderCriterion, string>
            {
                // PropertyName is a plain string. This shape does not check that it names any real
                // property and hands the value straight to the setter.
                Position = 0,
                Name = "PropertyName",
                DeclaringType = SerializableOrderCriterion,
                PropertyType = String,
                Getter = static (ref global::Shared.Common.SerializableOrderCriterion obj) => obj.PropertyName,
                Setter = static (ref global::Shared.Common.SerializableOrderCriterion obj, string value) => obj.PropertyName = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.SerializableOrderCriterion).GetProperty("PropertyName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.SerializableOrderCriterion, global::Shared.Common.ValueObjects.SortDirection>
            {
                // Direction delegates reading and writing its value to the provider's
                // SortDirection shape. Its reflection lookup requires the property's type to be
                // exactly SortDirection.
                Position = 1,
                Name = "Direction",
                DeclaringType = SerializableOrderCriterion,
                PropertyType = SortDirection,
                Getter = static (ref global::Shared.Common.SerializableOrderCriterion obj) => obj.Direction,
                Setter = static (ref global::Shared.Common.SerializableOrderCriterion obj, global::Shared.Common.ValueObjects.SortDirection value) => obj.Direction = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.SerializableOrderCriterion).GetProperty("Direction", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.ValueObjects.SortDirection), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        };
    }
}
