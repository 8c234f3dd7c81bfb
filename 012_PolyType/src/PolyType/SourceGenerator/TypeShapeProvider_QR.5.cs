/*
 * Describes the DocumentType entity to PolyType. The shape of each of its sixteen properties pairs
 * typed getter and setter delegates with a reflection lookup of the property, and points back to
 * the DocumentType shape and to shared value shapes held by this provider. A parameterless
 * constructor shape lets callers create an empty DocumentType and then fill it through the
 * setters, and an attribute list marks OperationType with NotMapped. The shape for
 * DocumentTypeDocumentStatusMapping is also built here, lazily on first access and cached in a
 * field. It receives its property and constructor builders as delegates instead of calling them,
 * and it has this provider attached before it is returned.
 */
#pragma warning disable CS3016 // Arrays as attribute arguments is not CLS-compliant
#pragma warning disable IDE0004 // Remove unnecessary cast
#pragma warning disable IDE0028 // Collection and object initializer can be simplified
#pragma warning disable IDE0037 // Member name can be simplified because of nameof
#pragma warning disable IDE0090 // 'new(...)' can be simplified to 'new()'
#pragma warning disable IDE0300 // Collection initialization can be simplified
#pragma warning disable IDE0305 // Collection initialization can be simplified
#pragma warning disable RS0016 // Symbol is not part of the declared API
#pragma warning disable SA1015 // Closing generic bracket should be followed by a space
#pragma warning disable SA1023 // Dereferencing symbol should be followed by a space
#pragma warning disable SA1028 // Code should not contain trailing whitespace
#pragma warning disable SA1137 // Elements should have the same indentation
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>Creates the property shapes of the document type.</summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_DocumentType()
        {
            // Each call allocates a new array of sixteen shapes, ordered so that the index of each
            // entry equals its Position value, from 0 to 15. The entries at positions 0 to 9 find
            // their reflection data on DocumentType itself. The entries at 10 to 15 find it on
            // BaseDbEntity, which declares those properties, while their delegates still cast the
            // instance to DocumentType.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, string>
                {
                    // Code is the first entry. Its MemberInfoFactory searches public and
                    // non-public instance properties by name, requires the exact return type
                    // string, and passes Type.EmptyTypes, so only a property without index
                    // parameters matches. When nothing matches, GetProperty returns null. Both
                    // nullability flags are true, so the string is treated as non-nullable when
                    // read and when written.
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = String,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentType)obj).Code,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentType)obj).Code = value,
                    MemberInfoFactory = static () => typeof (global::Shared.Common.Entities.DocumentType).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, string>
                {
                    // Description has the same setup as Code. It is a string with a public getter
                    // and setter, and both accessors are flagged non-nullable. Its reflection
                    // lookup is also keyed on name, return type and no index parameters.
                    Position = 1,
                    Name = "Description",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = String,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentType)obj).Description,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentType)obj).Description = value,
                    MemberInfoFactory = static () => typeof (global::Shared.Common.Entities.DocumentType).GetProperty("Description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, global::Shared.Common.Enums.OperationTypeCode>
                {
                    // This is the enum-typed OperationTypeCode property, which is stored and
                    // writable. It is separate from the read-only OperationType value at position
                    // 9. Its PropertyType points to the enum shape held by this provider, and the
                    // reflection lookup requires the return type to be exactly the enum.
                    Position = 2,
                    Name = "OperationTypeCode",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = OperationTypeCode,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentType)obj).OperationTypeCode,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentType)obj).OperationTypeCode = value,
                    MemberInfoFactory = static () => typeof (global::Shared.Common.Entities.DocumentType).GetProperty("OperationTypeCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.OperationTypeCode), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, bool>
                {
                    // AffectsStock is the first of five consecutive bool properties, at positions
                    // 3 to 7. Along with IsDeleted at position 15, they all share the single
                    // Boolean shape of this provider. Because bool is a value type, both
                    // nullability flags are set.
                    Position = 3,
                    Name = "AffectsStock",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentType)obj).AffectsStock,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentType)obj).AffectsStock = value,
                    MemberInfoFactory = static () => typeof (global::Shared.Common.Entities.DocumentType).GetProperty("AffectsStock", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, bool>
                {
                    // UsesInTransitLocation follows the same bool pattern. It has a public getter
                    // and setter, both non-nullable, and its reflection lookup requires the return
                    // type to be exactly bool.
                    Position = 4,
                    Name = "UsesInTransitLocation",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentType)obj).UsesInTransitLocation,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentType)obj).UsesInTransitLocation = value,
                    MemberInfoFactory = static () => typeof (global::Shared.Common.Entities.DocumentType).GetProperty("UsesInTransitLocation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, bool>
                {
                    // IsActive is another bool property that can be read and written. Its Position
                    // of 5 fixes its place among the sixteen entries that PolyType consumers see.
                    Position = 5,
                    Name = "IsActive",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentType)obj).IsActive,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentType)obj).IsActive = value,
                    MemberInfoFactory = static () => typeof (global::Shared.Common.Entities.DocumentType).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, bool>
                {
                    // IsAvailableInFixedTerminal is a bool whose getter and setter read and write
                    // the instance directly. No attributes are attached to it.
                    Position = 6,
                    Name = "IsAvailableInFixedTerminal",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentType)obj).IsAvailableInFixedTerminal,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentType)obj).IsAvailableInFixedTerminal = value,
                    MemberInfoFactory = static () => typeof (global::Shared.Common.Entities.DocumentType).GetProperty("IsAvailableInFixedTerminal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, bool>
                {
                    // IsAvailableInMobileTerminal is the last of the consecutive bool entries. The
                    // next entry moves on to the collection property.
                    Position = 7,
                    Name = "IsAvailableInMobileTerminal",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentType)obj).IsAvailableInMobileTerminal,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentType)obj).IsAvailableInMobileTerminal = value,
                    MemberInfoFactory = static () => typeof (global::Shared.Common.Entities.DocumentType).GetProperty("IsAvailableInMobileTerminal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>>
                {
                    // This list property has no IsGetterNonNullable or IsSetterNonNullable flags,
                    // unlike the string and value-type entries above. Consumers therefore treat a
                    // null list as allowed when reading and writing it. The list shape it points
                    // to describes a List whose elements are DocumentTypeDocumentStatusMapping,
                    // whose own object shape is built at the end of this file.
                    Position = 8,
                    Name = "DocumentTypeDocumentStatusMappings",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = List_DocumentTypeDocumentStatusMapping,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentType)obj).DocumentTypeDocumentStatusMappings,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentType)obj).DocumentTypeDocumentStatusMappings = value,
                    MemberInfoFactory = static () => typeof (global::Shared.Common.Entities.DocumentType).GetProperty("DocumentTypeDocumentStatusMappings", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, global::Shared.Common.ValueObjects.OperationType>
                {
                    // OperationType has no Setter and no IsSetterPublic, so its shape is
                    // read-only: values can be read from a DocumentType but never assigned through
                    // this shape. Only the getter is flagged non-nullable. It is also the only
                    // entry with an AttributeFactory. The cast turns the static method into the
                    // nullable-array delegate type that the property expects.
                    Position = 9,
                    Name = "OperationType",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = OperationType,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentType)obj).OperationType,
                    AttributeFactory = (global::System.Func<global::PolyType.SourceGenModel.SourceGenAttributeInfo[]?>)__AttributeFactory_DocumentType_OperationType,
                    MemberInfoFactory = static () => typeof (global::Shared.Common.Entities.DocumentType).GetProperty("OperationType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.ValueObjects.OperationType), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, global::System.Guid?>
                {
                    // Id is a Guid?, so neither nullability flag is set and null is a legal value
                    // in both directions. The reflection lookup targets BaseDbEntity, because that
                    // is where the property is declared. The getter and setter reach it through
                    // the DocumentType cast by inheritance.
                    Position = 10,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentType)obj).Id,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentType)obj).Id = value,
                    MemberInfoFactory = static () => typeof (global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, global::System.Guid?>
                {
                    // CreatedByUserId follows the same Guid? pattern as Id and shares the
                    // Nullable_Guid shape of this provider. It is readable and writable, and null
                    // is permitted.
                    Position = 11,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentType)obj).CreatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentType)obj).CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof (global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, global::System.Guid?>
                {
                    // UpdatedByUserId mirrors CreatedByUserId, with the same nullable Guid type,
                    // the same BaseDbEntity lookup and the same absence of nullability flags.
                    Position = 12,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentType)obj).UpdatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentType)obj).UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof (global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, global::System.DateTime>
                {
                    // CreatedAt is a DateTime. Because DateTime is a value type, both nullability
                    // flags are set, in contrast to the three Guid? entries before it. Its
                    // reflection lookup requires the return type to be exactly DateTime on
                    // BaseDbEntity.
                    Position = 13,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentType)obj).CreatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentType)obj).CreatedAt = value,
                    MemberInfoFactory = static () => typeof (global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, global::System.DateTime>
                {
                    // UpdatedAt mirrors CreatedAt, with the same DateTime shape, the same flags
                    // and the same BaseDbEntity lookup.
                    Position = 14,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentType)obj).UpdatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentType)obj).UpdatedAt = value,
                    MemberInfoFactory = static () => typeof (global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, bool>
                {
                    // IsDeleted is the final entry at position 15, which makes it the sixteenth
                    // element of the array. It is a bool declared on BaseDbEntity and is readable
                    // and writable through this shape.
                    Position = 15,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentType)obj).IsDeleted,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentType)obj).IsDeleted = value,
                    MemberInfoFactory = static () => typeof (global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// This static method supplies the attribute list for the OperationType property shape.
        /// Each call allocates a new one-element array with a new attribute instance, so nothing is
        /// shared between calls.
        /// </summary>
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_DocumentType_OperationType()
        {
            // The array holds exactly one entry, so consumers inspecting the attributes of
            // OperationType see only NotMapped.
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]
            {
                new global::PolyType.SourceGenModel.SourceGenAttributeInfo
                {
                    // The entry carries NotMappedAttribute from
                    // System.ComponentModel.DataAnnotations.Schema, with IsInherited set to false.
                    // Consumers that read this attribute can tell that OperationType is excluded
                    // from mapping, matching the absence of a setter.
                    Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                },
            };
        }

        /// <summary>Initializes a new constructor shape for the given constructor.</summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_DocumentType()
        {
            // EmptyArgumentState means the constructor takes no arguments. A DocumentType is built
            // by calling DefaultConstructor and then filling values through the property setters
            // above, which the read-only OperationType cannot use. MethodBaseFactory looks up the
            // parameterless instance constructor among both public and non-public constructors,
            // and it returns null if none exists.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.DocumentType, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // The cast through object turns the shape from its general type into the
                // object-shape interface for DocumentType that DeclaringType requires. The
                // property shapes above perform the same cast.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                DefaultConstructor = static () => new global::Shared.Common.Entities.DocumentType(),
                MethodBaseFactory = static () => typeof (global::Shared.Common.Entities.DocumentType).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// On the first read the backing field is null, so ??= runs
        /// __Create_DocumentTypeDocumentStatusMapping. The new shape is then passed to
        /// __Init_Singleton along with a ref to that field, and the result is stored. Later reads
        /// skip both calls and return the stored shape. The ! suppresses the nullable warning that
        /// passing the still-null field by ref would raise.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping> DocumentTypeDocumentStatusMapping => __DocumentTypeDocumentStatusMapping ??= this.__Init_Singleton(ref __DocumentTypeDocumentStatusMapping!, __Create_DocumentTypeDocumentStatusMapping());
        /// <summary>
        /// This method builds the object shape for DocumentTypeDocumentStatusMapping. It creates
        /// the shape object without building any property or constructor shapes itself; the caller
        /// receives a shape whose nested parts come from the two builder methods.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping> __Create_DocumentTypeDocumentStatusMapping()
        {
            // The object initializer sets only the two builder delegates. Everything else about
            // the shape comes from its generic argument and from the Provider assigned below.
            var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>
            {
                // Both values are method groups, so they become delegates that are stored rather
                // than called here. The property array and constructor shape are built only when
                // something invokes these delegates.
                PropertiesFactory = __CreateProperties_DocumentTypeDocumentStatusMapping,
                ConstructorFactory = __CreateConstructor_DocumentTypeDocumentStatusMapping,
            };
            // The cast views the same instance as its SourceGenTypeShape base type in order to set
            // Provider on it. No new object is created, so objectShape and objectShapeWithProvider
            // refer to one instance.
            var objectShapeWithProvider = (global::PolyType.SourceGenModel.SourceGenTypeShape<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>)objectShape;
            // Assigning this records the current provider on the shape. This happens before the
            // shape is returned, so the stored shape never reaches the lazy property without its
            // provider.
            objectShapeWithProvider.Provider = this;
            // The method returns objectShape, which already carries the Provider set through the
            // cast reference, because both variables point to the same object.
            return objectShape;
        }
    }
}
#pragma warning restore SA1137 // Elements should have the same indentation
#pragma warning restore SA1028 // Code should not contain trailing whitespace
#pragma warning restore SA1023 // Dereferencing symbol should be followed by a space
#pragma warning restore SA1015 // Closing generic bracket should be followed by a space
#pragma warning restore RS0016 // Symbol is not part of the declared API
#pragma warning restore IDE0305 // Collection initialization can be simplified
#pragma warning restore IDE0300 // Collection initialization can be simplified
#pragma warning restore IDE0090 // 'new(...)' can be simplified to 'new()'
#pragma warning restore IDE0037 // Member name can be simplified because of nameof
#pragma warning restore IDE0028 // Collection and object initializer can be simplified
#pragma warning restore IDE0004 // Remove unnecessary cast
#pragma warning restore CS3016 // Arrays as attribute arguments is not CLS-compliant
