/*
 * Describes, for PolyType consumers, how to create and read and write instances of the Terminal
 * and TerminalDocumentTemplateRule entities and the TerminalFilter type, so that consumers need no
 * reflection on the normal path. Each public shape property returns its cached backing field, or
 * builds the shape once and stores it through __Init_Singleton. A built object shape holds only
 * delegates (PropertiesFactory, ConstructorFactory), so its property list and constructor
 * description are produced only when those delegates are invoked. Shapes point at each other
 * through this provider's properties (DeclaringType, PropertyType), so one provider instance
 * shares every cached shape.
 */
namespace PolyType.SourceGenerator;

using global::System;
using global::System.Reflection;
using global::PolyType;
using global::PolyType.Abstractions;
using global::PolyType.SourceGenModel;

/// <summary>
/// A source-generated type shape provider for Shared.Common.
/// </summary>
internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
{
    /// <summary>
    /// Describes how to create a Terminal: its parameterless constructor is the only route, so
    /// EmptyArgumentState is the argument-state type, because no constructor arguments have to be
    /// collected before the object is created.
    /// </summary>
    private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_Terminal()
    {
        // The first type argument is the constructed type; the second, EmptyArgumentState, is the
        // argument state; with no arguments nothing beyond the new instance is carried between
        // steps.
        return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.Terminal, global::PolyType.SourceGenModel.EmptyArgumentState>
        {
            // Links back to this provider's cached Terminal shape rather than building a new one,
            // so this constructor shape and the type shape refer to the same instance.
            DeclaringType = this.Terminal,
            DefaultConstructor = static () => new(),
            MethodBaseFactory = static () => (global::System.Reflection.MethodBase?)typeof(global::Shared.Common.Entities.Terminal).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null),
            IsPublic = true,
        };
    }

    /// <summary>
    /// The source-generated optimized type shape model for <see cref="global::Shared.Common.Entities.TerminalDocumentTemplateRule"/>.
    /// </summary>
    public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule> TerminalDocumentTemplateRule => __TerminalDocumentTemplateRule ?? __Init_Singleton(ref __TerminalDocumentTemplateRule, __Create_TerminalDocumentTemplateRule());

    /// <summary>
    /// Builds the object shape for TerminalDocumentTemplateRule on first access; the property
    /// getter above stores the result, so under normal use this runs once per provider.
    /// </summary>
    private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule> __Create_TerminalDocumentTemplateRule()
    {
        var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule>
        {
            // Method groups are assigned, not called, so creating the object shape does not build
            // the fourteen property shapes or the constructor shape; that work is deferred until a
            // consumer invokes the factories.
            PropertiesFactory = __CreateProperties_TerminalDocumentTemplateRule, ConstructorFactory = __CreateConstructor_TerminalDocumentTemplateRule
        };
        // Set after the initializer so the shape records which provider owns it; the other shapes
        // it refers to (Nullable_Guid, String, Terminal and so on) are members of that same
        // provider.
        objectShape.Provider = this;
        return objectShape;
    }

    /// <summary>
    /// Lists the fourteen readable and writable properties of TerminalDocumentTemplateRule with
    /// Position 0 to 13: the type's own members come first (0 to 7), then the ones whose reflection
    /// lookup targets BaseDbEntity (8 to 13).
    /// </summary>
    private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_TerminalDocumentTemplateRule()
    {
        // The collection expression builds a new array on every call, so callers that cache the
        // list should keep the first result rather than calling this repeatedly.
        return
        [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.Guid?>
            {
                // Position is the index of the property within this list; consumers that read
                // members in order rely on it matching the array order, so reorder both together.
                // The getter and setter lambdas are static and take the instance by ref, so they
                // capture no provider state.
                Position = 0,
                Name = "TerminalId",
                Getter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj) => obj.TerminalId,
                Setter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj, global::System.Guid? value) => obj.TerminalId = value,
                DeclaringType = this.TerminalDocumentTemplateRule,
                PropertyType = Nullable_Guid,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("TerminalId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), new global::System.Type[]{}, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.Guid?>
            {
                // Guid? property: a null value is a valid state here, so the nullability flags
                // that Report carries are absent, and a null passed to the setter is stored as is.
                Position = 1,
                Name = "DocumentTypeId",
                Getter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj) => obj.DocumentTypeId,
                Setter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj, global::System.Guid? value) => obj.DocumentTypeId = value,
                DeclaringType = this.TerminalDocumentTemplateRule,
                PropertyType = Nullable_Guid,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("DocumentTypeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), new global::System.Type[]{}, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, string>
            {
                // Strings are reference types, so the setter uses value! which only silences the
                // nullable warning; no runtime check is made, and a null handed to the setter is
                // assigned unchanged. IsGetterNonNullable and IsSetterNonNullable tell consumers
                // the declared type is non-nullable.
                Position = 2,
                Name = "Report",
                Getter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj) => obj.Report,
                Setter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj, string value) => obj.Report = value!,
                DeclaringType = this.TerminalDocumentTemplateRule,
                PropertyType = String,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("Report", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), new global::System.Type[]{}, null),
                IsGetterPublic = true,
                IsSetterPublic = true, IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, string>
            {
                // Same pattern as Report: a non-nullable string, flagged with IsGetterNonNullable
                // and IsSetterNonNullable, and the setter uses the same null-forgiving assignment.
                Position = 3,
                Name = "Printer",
                Getter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj) => obj.Printer,
                Setter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj, string value) => obj.Printer = value!,
                DeclaringType = this.TerminalDocumentTemplateRule,
                PropertyType = String,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("Printer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), new global::System.Type[]{}, null),
                IsGetterPublic = true,
                IsSetterPublic = true, IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.Guid?>
            {
                // Holds an identifier alongside the PrinterTerminal navigation property at
                // position 7; this shape reads and writes the two independently and does nothing
                // to keep them in agreement.
                Position = 4,
                Name = "PrinterTerminalId",
                Getter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj) => obj.PrinterTerminalId,
                Setter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj, global::System.Guid? value) => obj.PrinterTerminalId = value,
                DeclaringType = this.TerminalDocumentTemplateRule,
                PropertyType = Nullable_Guid,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("PrinterTerminalId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), new global::System.Type[]{}, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, int>
            {
                // int is a value type, so the nullability flags are set and no null-forgiving
                // operator is needed; the setter enforces no range, so 0 or a negative count is
                // stored exactly as given.
                Position = 5,
                Name = "NumCopies",
                Getter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj) => obj.NumCopies,
                Setter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj, int value) => obj.NumCopies = value,
                DeclaringType = this.TerminalDocumentTemplateRule,
                PropertyType = Int32,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("NumCopies", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), new global::System.Type[]{}, null),
                IsGetterPublic = true,
                IsSetterPublic = true, IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::Shared.Common.Entities.DocumentType>
            {
                // PropertyType reuses this provider's DocumentType shape, so a consumer descending
                // into this member gets the cached shape for that entity rather than a new one.
                Position = 6,
                Name = "DocumentType",
                Getter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj) => obj.DocumentType,
                Setter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj, global::Shared.Common.Entities.DocumentType value) => obj.DocumentType = value!,
                DeclaringType = this.TerminalDocumentTemplateRule,
                PropertyType = DocumentType,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("DocumentType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.DocumentType), new global::System.Type[]{}, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::Shared.Common.Entities.Terminal>
            {
                // Typed as Terminal, so its PropertyType is the Terminal shape whose constructor
                // is described by __CreateConstructor_Terminal; a consumer that creates a
                // PrinterTerminal calls the parameterless constructor described there.
                Position = 7,
                Name = "PrinterTerminal",
                Getter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj) => obj.PrinterTerminal,
                Setter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj, global::Shared.Common.Entities.Terminal value) => obj.PrinterTerminal = value!,
                DeclaringType = this.TerminalDocumentTemplateRule,
                PropertyType = Terminal,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("PrinterTerminal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Terminal), new global::System.Type[]{}, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.Guid?>
            {
                // From here on, MemberInfoFactory looks the property up on BaseDbEntity, where the
                // reflection lookup finds it, while the getter and setter still work on a
                // TerminalDocumentTemplateRule instance through inheritance.
                Position = 8,
                Name = "Id",
                Getter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj) => obj.Id,
                Setter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj, global::System.Guid? value) => obj.Id = value,
                DeclaringType = this.TerminalDocumentTemplateRule,
                PropertyType = Nullable_Guid,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), new global::System.Type[]{}, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.Guid?>
            {
                // GetProperty matches on name, instance binding (public or non-public), return
                // type Guid? and an empty index-parameter array, so only a non-indexed property
                // with exactly that signature is returned; otherwise the factory yields null.
                Position = 9,
                Name = "CreatedByUserId",
                Getter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj) => obj.CreatedByUserId,
                Setter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj, global::System.Guid? value) => obj.CreatedByUserId = value,
                DeclaringType = this.TerminalDocumentTemplateRule,
                PropertyType = Nullable_Guid,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), new global::System.Type[]{}, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.Guid?>
            {
                Position = 10,
                Name = "UpdatedByUserId",
                Getter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj) => obj.UpdatedByUserId,
                Setter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj, global::System.Guid? value) => obj.UpdatedByUserId = value,
                DeclaringType = this.TerminalDocumentTemplateRule,
                PropertyType = Nullable_Guid,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), new global::System.Type[]{}, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.DateTime>
            {
                // DateTime is stored and returned unchanged; its Kind is neither inspected nor
                // converted here, so any UTC or local convention is up to the code that sets it.
                Position = 11,
                Name = "CreatedAt",
                Getter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj) => obj.CreatedAt,
                Setter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj, global::System.DateTime value) => obj.CreatedAt = value,
                DeclaringType = this.TerminalDocumentTemplateRule,
                PropertyType = DateTime,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), new global::System.Type[]{}, null),
                IsGetterPublic = true,
                IsSetterPublic = true, IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.DateTime>
            {
                Position = 12,
                Name = "UpdatedAt",
                Getter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj) => obj.UpdatedAt,
                Setter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj, global::System.DateTime value) => obj.UpdatedAt = value,
                DeclaringType = this.TerminalDocumentTemplateRule,
                PropertyType = DateTime,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), new global::System.Type[]{}, null),
                IsGetterPublic = true,
                IsSetterPublic = true, IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, bool>
            {
                // Last entry, Position 13; a new property added after this one must take Position
                // 14 so that the positions stay contiguous with the array order.
                Position = 13,
                Name = "IsDeleted",
                Getter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj) => obj.IsDeleted,
                Setter = static (ref global::Shared.Common.Entities.TerminalDocumentTemplateRule obj, bool value) => obj.IsDeleted = value,
                DeclaringType = this.TerminalDocumentTemplateRule,
                PropertyType = Boolean,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), new global::System.Type[]{}, null),
                IsGetterPublic = true,
                IsSetterPublic = true, IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        ];
    }

    /// <summary>
    /// Mirrors __CreateConstructor_Terminal: TerminalDocumentTemplateRule is also built only
    /// through its public parameterless constructor, after which consumers fill in members through
    /// the property setters above.
    /// </summary>
    private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_TerminalDocumentTemplateRule()
    {
        return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::PolyType.SourceGenModel.EmptyArgumentState>
        {
            DeclaringType = this.TerminalDocumentTemplateRule,
            DefaultConstructor = static () => new(),
            MethodBaseFactory = static () => (global::System.Reflection.MethodBase?)typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null),
            IsPublic = true,
        };
    }

    /// <summary>
    /// The source-generated optimized type shape model for <see cref="global::Shared.Common.Filters.TerminalFilter"/>.
    /// </summary>
    public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Filters.TerminalFilter> TerminalFilter => __TerminalFilter ?? __Init_Singleton(ref __TerminalFilter, __Create_TerminalFilter());

    /// <summary>
    /// Follows the same lazy pattern as the entity shapes: the TerminalFilter property caches the
    /// result, and the object shape carries only factories until a consumer needs members or
    /// construction.
    /// </summary>
    private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Filters.TerminalFilter> __Create_TerminalFilter()
    {
        var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Filters.TerminalFilter>
        {
            // Both factories are method groups on this provider, so the filter's members and
            // constructor are described only when these delegates are invoked, not while this
            // shape is built.
            PropertiesFactory = __CreateProperties_TerminalFilter, ConstructorFactory = __CreateConstructor_TerminalFilter
        };
        // Records this provider as the owner, as for TerminalDocumentTemplateRule, so that member
        // shapes built later share this provider's cached shapes.
        objectShape.Provider = this;
        return objectShape;
    }
}
