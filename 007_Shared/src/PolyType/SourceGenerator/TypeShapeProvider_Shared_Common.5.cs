/*
 * Describes the entity DocumentType, and starts describing DocumentTypeDocumentStatusMapping, in
 * PolyType's source-generated shape model, so that code consuming shapes can read, write and
 * construct these objects through compiled delegates, with reflection used only inside lazily run
 * factories. __CreateProperties_DocumentType returns sixteen property shapes, each linking the
 * DocumentType shape and a member type shape taken from this same provider.
 * __AttributeFactory_DocumentType_OperationType is handed as a delegate to one of those property
 * shapes, and __CreateConstructor_DocumentType supplies the parameterless way to create an
 * instance. The DocumentTypeDocumentStatusMapping property caches its shape in a field and builds
 * it through __Create_DocumentTypeDocumentStatusMapping, which wires up factories and then points
 * the new shape back at this provider.
 */
namespace PolyType.SourceGenerator;

internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
{
    /// <summary>
    /// Builds a fresh array on every call, with one shape per readable member of DocumentType: its
    /// own members first, then members whose reflection lookup targets BaseDbEntity. Each Position
    /// value equals the element's index in the array, from 0 to 15. A new member needs the next
    /// free position and a matching place in the array. Otherwise the two orders stop agreeing for
    /// any consumer that relies on Position.
    /// </summary>
    private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_DocumentType()
    {
        // Every entry reads this.DocumentType and other shape properties of the provider when this
        // array is built, not earlier. The object shapes in this file receive their property list
        // through a factory delegate, so these references are resolved only when that delegate
        // runs.
        return new global::PolyType.Abstractions.IPropertyShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, string>
            {
                // The explicit cast to IObjectTypeShape<DocumentType> throws InvalidCastException
                // if this.DocumentType ever returns a shape of a different kind. The same cast is
                // repeated in every entry and in the constructor shape.
                Position = 0,
                Name = "Code",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)this.DocumentType,
                PropertyType = this.String,
                Getter = static (ref arg) => arg.Code,
                Setter = static (ref arg, value) => arg.Code = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentType).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, string>
            {
                Position = 1,
                Name = "Description",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)this.DocumentType,
                PropertyType = this.String,
                Getter = static (ref arg) => arg.Description,
                Setter = static (ref arg, value) => arg.Description = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentType).GetProperty("Description", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, global::Shared.Common.Enums.OperationTypeCode>
            {
                // The enum member uses its own enum shape, OperationTypeCode, rather than a shared
                // primitive shape. Its reflection lookup passes the enum type as the return type,
                // so a change to the member's declared type must be mirrored here.
                Position = 2,
                Name = "OperationTypeCode",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)this.DocumentType,
                PropertyType = this.OperationTypeCode,
                Getter = static (ref arg) => arg.OperationTypeCode,
                Setter = static (ref arg, value) => arg.OperationTypeCode = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentType).GetProperty("OperationTypeCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.OperationTypeCode), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, bool>
            {
                // From here the four flags use the shared Boolean shape, with the same getter and
                // setter pattern and both non-nullable flags set, because bool is a value type.
                Position = 3,
                Name = "AffectsStock",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)this.DocumentType,
                PropertyType = this.Boolean,
                Getter = static (ref arg) => arg.AffectsStock,
                Setter = static (ref arg, value) => arg.AffectsStock = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentType).GetProperty("AffectsStock", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, bool>
            {
                Position = 4,
                Name = "UsesInTransitLocation",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)this.DocumentType,
                PropertyType = this.Boolean,
                Getter = static (ref arg) => arg.UsesInTransitLocation,
                Setter = static (ref arg, value) => arg.UsesInTransitLocation = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentType).GetProperty("UsesInTransitLocation", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, bool>
            {
                Position = 5,
                Name = "IsActive",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)this.DocumentType,
                PropertyType = this.Boolean,
                Getter = static (ref arg) => arg.IsActive,
                Setter = static (ref arg, value) => arg.IsActive = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentType).GetProperty("IsActive", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, bool>
            {
                Position = 6,
                Name = "IsAvailableInFixedTerminal",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)this.DocumentType,
                PropertyType = this.Boolean,
                Getter = static (ref arg) => arg.IsAvailableInFixedTerminal,
                Setter = static (ref arg, value) => arg.IsAvailableInFixedTerminal = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentType).GetProperty("IsAvailableInFixedTerminal", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, bool>
            {
                Position = 7,
                Name = "IsAvailableInMobileTerminal",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)this.DocumentType,
                PropertyType = this.Boolean,
                Getter = static (ref arg) => arg.IsAvailableInMobileTerminal,
                Setter = static (ref arg, value) => arg.IsAvailableInMobileTerminal = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentType).GetProperty("IsAvailableInMobileTerminal", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>>
            {
                // The list member reuses a shared list shape, so its element type comes from
                // DocumentTypeDocumentStatusMapping. The setter swaps the whole list reference and
                // does not edit the existing list. No non-nullable flags are set here, unlike the
                // string members.
                Position = 8,
                Name = "DocumentTypeDocumentStatusMappings",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)this.DocumentType,
                PropertyType = this.List_DocumentTypeDocumentStatusMapping,
                Getter = static (ref arg) => arg.DocumentTypeDocumentStatusMappings,
                Setter = static (ref arg, value) => arg.DocumentTypeDocumentStatusMappings = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentType).GetProperty("DocumentTypeDocumentStatusMappings", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, global::Shared.Common.ValueObjects.OperationType>
            {
                // OperationType is exposed read-only: there is no Setter and no IsSetterPublic, so
                // anything writing through this shape cannot assign it. It is the only entry with
                // an AttributeFactory, and that factory yields NotMappedAttribute. This lets
                // consumers see the same attribute the entity declares on the member.
                Position = 9,
                Name = "OperationType",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)this.DocumentType,
                PropertyType = this.OperationType,
                Getter = static (ref arg) => arg.OperationType,
                AttributeFactory = __AttributeFactory_DocumentType_OperationType,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentType).GetProperty("OperationType", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.ValueObjects.OperationType), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, global::System.Nullable<global::System.Guid>>
            {
                // Positions 10 to 15 cover members whose MemberInfoFactory searches
                // typeof(BaseDbEntity) rather than DocumentType. The getters and setters still go
                // through a DocumentType reference, and these entries are numbered after all of
                // DocumentType's own members.
                Position = 10,
                Name = "Id",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)this.DocumentType,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref arg) => arg.Id,
                Setter = static (ref arg, value) => arg.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, global::System.Nullable<global::System.Guid>>
            {
                Position = 11,
                Name = "CreatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)this.DocumentType,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref arg) => arg.CreatedByUserId,
                Setter = static (ref arg, value) => arg.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, global::System.Nullable<global::System.Guid>>
            {
                Position = 12,
                Name = "UpdatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)this.DocumentType,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref arg) => arg.UpdatedByUserId,
                Setter = static (ref arg, value) => arg.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, global::System.DateTime>
            {
                // CreatedAt and UpdatedAt use the DateTime shape. Because DateTime is a value
                // type, both non-nullable flags are set, as they are for the bool members.
                Position = 13,
                Name = "CreatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)this.DocumentType,
                PropertyType = this.DateTime,
                Getter = static (ref arg) => arg.CreatedAt,
                Setter = static (ref arg, value) => arg.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, global::System.DateTime>
            {
                Position = 14,
                Name = "UpdatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)this.DocumentType,
                PropertyType = this.DateTime,
                Getter = static (ref arg) => arg.UpdatedAt,
                Setter = static (ref arg, value) => arg.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, bool>
            {
                // IsDeleted is the last element, at position 15. Any member added after it must
                // take position 16 and be placed after this entry.
                Position = 15,
                Name = "IsDeleted",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)this.DocumentType,
                PropertyType = this.Boolean,
                Getter = static (ref arg) => arg.IsDeleted,
                Setter = static (ref arg, value) => arg.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        };
    }

    /// <summary>
    /// Static because it touches no provider state. Each call allocates a new array and a new
    /// attribute instance, so callers never share attribute objects between calls.
    /// </summary>
    private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_DocumentType_OperationType()
    {
        return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]
        {
            new()
            {
                // IsInherited is false, which marks the attribute as declared on the member itself
                // rather than picked up from a base declaration.
                Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                IsInherited = false
            }
        };
    }

    /// <summary>
    /// Describes construction through the parameterless constructor only. EmptyArgumentState as the
    /// argument-state type means this shape has no parameters to fill before the object is created.
    /// </summary>
    private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_DocumentType()
    {
        return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.DocumentType, global::PolyType.SourceGenModel.EmptyArgumentState>
        {
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)this.DocumentType,
            DefaultConstructor = static () => new global::Shared.Common.Entities.DocumentType(),
            MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.DocumentType).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };
    }

    /// <summary>
    /// Returns the cached field when it is non-null. Otherwise
    /// __Create_DocumentTypeDocumentStatusMapping runs first, as a call argument, and its result is
    /// passed with a ref to the field into __Init_Singleton, whose return value becomes the result.
    /// Any access made while the field is still null therefore builds a new shape object before
    /// __Init_Singleton is reached.
    /// </summary>
    public global::PolyType.ITypeShape<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping> DocumentTypeDocumentStatusMapping => __DocumentTypeDocumentStatusMapping ?? this.__Init_Singleton(ref __DocumentTypeDocumentStatusMapping, __Create_DocumentTypeDocumentStatusMapping());

    /// <summary>
    /// Only allocates the object shape and attaches two method-group factories. The property and
    /// constructor builders for this type are not invoked here, so creating this shape does not
    /// touch any other shape property of the provider.
    /// </summary>
    private global::PolyType.ITypeShape<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping> __Create_DocumentTypeDocumentStatusMapping()
    {
        var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>
        {
            // Both names are method groups converted to delegates. Their bodies run later, when
            // the shape first needs its properties or its constructor.
            PropertiesFactory = __CreateProperties_DocumentTypeDocumentStatusMapping,
            ConstructorFactory = __CreateConstructor_DocumentTypeDocumentStatusMapping,
        };

        // Provider is assigned after the object initializer, on the instance that is returned.
        // Every shape made by this method therefore reports this provider instance as its owner.
        result.Provider = this;
        return result;
    }
}
