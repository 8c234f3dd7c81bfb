/*
 * Describes entity types to the PolyType shape model so serializers and other shape consumers can
 * build, read and write them without reflecting over members at run time. The TerminalState object
 * shape holds two factories rather than finished lists, so its property shapes and constructor
 * shape are built only when a consumer asks for them. Each property shape reads and writes through
 * static lambdas that cast the boxed instance. Reflection is used only inside the
 * MemberInfoFactory and MethodBaseFactory delegates, and only when metadata is requested.
 * TerminalTemplate follows the same pattern and is cached in a backing field on this provider.
 */
using PolyType.Abstractions;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the object shape for TerminalState, leaving properties and constructor to be
        /// resolved later through the factory delegates.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.TerminalState> __Create_TerminalState()
        {
            // Passing method groups instead of calling them defers the work, so property shapes
            // that point back to TerminalState through DeclaringType are built only after this
            // shape exists.
            var typeShape_ = new SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.TerminalState>
            {
                PropertiesFactory = __CreateProperties_TerminalState,
                ConstructorFactory = __CreateConstructor_TerminalState,
            };
            // Attaches the shape to this provider, which its consumers use to resolve shapes for
            // related types.
            typeShape_.Provider = this;
            return typeShape_;
        }

        /// <summary>
        /// Returns a new array on each call, with one shape per property. Position runs from 0 to
        /// 10 and fixes the order in which consumers see the members.
        /// </summary>
        private IPropertyShape[] __CreateProperties_TerminalState()
        {
            // The five members TerminalState declares come first (positions 0 to 4), followed by
            // the six found on BaseDbEntity (positions 5 to 10).
            return new IPropertyShape[]
            {
                new SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalState, global::System.Guid?>
                {
                    // Getter and Setter take the instance by ref and cast it to TerminalState
                    // before reading or assigning. MemberInfoFactory finds the property by name,
                    // with the binder null, the return type Guid? and an empty index-parameter
                    // list, so it matches only a non-indexed property of exactly that type. The
                    // Public, NonPublic and Instance flags let the lookup match regardless of
                    // accessibility.
                    Position = 0,
                    Name = "TerminalId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalState>)TerminalState,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalState)obj).TerminalId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalState)obj).TerminalId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalState).GetProperty("TerminalId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalState, global::System.Guid?>
                {
                    // Points to the same Nullable_Guid member on this provider as TerminalId, so
                    // both properties use the type shape stored there.
                    Position = 1,
                    Name = "TerminalScreenId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalState>)TerminalState,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalState)obj).TerminalScreenId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalState)obj).TerminalScreenId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalState).GetProperty("TerminalScreenId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalState, string>
                {
                    // State is the only string property here, and it is marked non-nullable on
                    // both getter and setter. Consumers may therefore treat a null value as a
                    // violation rather than an allowed state.
                    Position = 2,
                    Name = "State",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalState>)TerminalState,
                    PropertyType = String,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalState)obj).State,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalState)obj).State = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalState).GetProperty("State", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalState, global::Shared.Common.Entities.Terminal>
                {
                    // Terminal and TerminalScreen carry no non-nullable flags, so consumers treat
                    // these navigation properties as possibly null. Their PropertyType points to
                    // the full object shapes of the related entities, so walking the graph from
                    // TerminalState reaches those types.
                    Position = 3,
                    Name = "Terminal",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalState>)TerminalState,
                    PropertyType = Terminal,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalState)obj).Terminal,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalState)obj).Terminal = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalState).GetProperty("Terminal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Terminal), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalState, global::Shared.Common.Entities.TerminalScreen>
                {
                    // Same pattern as Terminal, with the TerminalScreen shape as its PropertyType.
                    // This gives TerminalState two pairs of related members: a raw Guid? id
                    // (TerminalId, TerminalScreenId) and a navigation object (Terminal,
                    // TerminalScreen).
                    Position = 4,
                    Name = "TerminalScreen",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalState>)TerminalState,
                    PropertyType = TerminalScreen,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalState)obj).TerminalScreen,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalState)obj).TerminalScreen = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalState).GetProperty("TerminalScreen", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.TerminalScreen), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalState, global::System.Guid?>
                {
                    // Getter and Setter go through TerminalState, but MemberInfoFactory searches
                    // BaseDbEntity. The reflected PropertyInfo therefore reports BaseDbEntity as
                    // its declaring type, while DeclaringType here still names TerminalState.
                    Position = 5,
                    Name = "Id",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalState>)TerminalState,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalState)obj).Id,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalState)obj).Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalState, global::System.Guid?>
                {
                    // Like Id, this audit field is a nullable Guid, so an entity with no recorded
                    // creator holds null rather than an empty Guid.
                    Position = 6,
                    Name = "CreatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalState>)TerminalState,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalState)obj).CreatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalState)obj).CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalState, global::System.Guid?>
                {
                    // Mirrors CreatedByUserId at the next position, with the same lookup on
                    // BaseDbEntity.
                    Position = 7,
                    Name = "UpdatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalState>)TerminalState,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalState)obj).UpdatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalState)obj).UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalState, global::System.DateTime>
                {
                    // DateTime is a value type, so it can never be null and both non-nullable
                    // flags are set.
                    Position = 8,
                    Name = "CreatedAt",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalState>)TerminalState,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalState)obj).CreatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalState)obj).CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalState, global::System.DateTime>
                {
                    // Same shape as CreatedAt. Both timestamps report as non-nullable, whereas the
                    // user-id fields stay nullable.
                    Position = 9,
                    Name = "UpdatedAt",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalState>)TerminalState,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalState)obj).UpdatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalState)obj).UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalState, bool>
                {
                    // A plain bool, so it is non-nullable like the timestamps. The reflection
                    // lookup passes typeof(bool) as the return type to match this exact property
                    // on BaseDbEntity.
                    Position = 10,
                    Name = "IsDeleted",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalState>)TerminalState,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalState)obj).IsDeleted,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalState)obj).IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// Describes how to create an empty TerminalState. Consumers construct the instance first
        /// and then fill it through the property setters.
        /// </summary>
        private IConstructorShape __CreateConstructor_TerminalState()
        {
            // EmptyArgumentState as the argument-state type means the constructor takes no
            // parameters, so no argument buffer is allocated.
            return new SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.TerminalState, SourceGenModel.EmptyArgumentState>
            {
                // Reads the TerminalState shape property and casts it. The cast succeeds because
                // __Create_TerminalState builds a SourceGenObjectTypeShape.
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalState>)TerminalState,
                DefaultConstructor = static () => new global::Shared.Common.Entities.TerminalState(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.TerminalState).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, [], null),
                IsPublic = true,
            };
        }
        
        /// <summary>
        /// Returns the cached shape when __TerminalTemplate is set, and otherwise builds one and
        /// hands it to __Init_Singleton together with a reference to the field.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.TerminalTemplate> TerminalTemplate { get => __TerminalTemplate ?? __Init_Singleton(ref __TerminalTemplate, __Create_TerminalTemplate()); }
        
        /// <summary>
        /// Builds the TerminalTemplate shape with deferred property and constructor factories, the
        /// same way TerminalState is built.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.TerminalTemplate> __Create_TerminalTemplate()
        {
            // __CreateProperties_TerminalTemplate and __CreateConstructor_TerminalTemplate are
            // passed as delegates here and run only when a consumer asks for members.
            var typeShape_ = new SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>
            {
                PropertiesFactory = __CreateProperties_TerminalTemplate,
                ConstructorFactory = __CreateConstructor_TerminalTemplate,
            };
            // Must be set before the shape is handed out, so that consumers resolving related
            // types through it reach this provider.
            typeShape_.Provider = this;
            // Storing the shape in the backing field before returning means any later read of the
            // TerminalTemplate property finds this instance instead of building a new one.
            __TerminalTemplate = typeShape_;
            return typeShape_;
        }
    }
}
