/*
 * Describes the Document, DocumentFilter and DocumentLease types to PolyType's shape model. Each
 * type gets an object shape, property shapes with typed accessors, and a constructor shape. A
 * caller reads a public shape property such as DocumentFilter, which caches the object shape in
 * its backing field. The object shape holds only delegates to the property and constructor
 * factories. When those factories run, each member they build points back to the cached shape
 * through the same getter, and to shared element shapes such as List_Guid or Nullable_Guid on this
 * provider. DocumentFilter is created empty and then filled through setters; DocumentLease is
 * built in one step from four collected arguments.
 */
namespace PolyType.SourceGenerator
{
    using PolyType;
    
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the constructor shape for Document. Document has no argument state, so instances
        /// come only from its parameterless constructor. DeclaringType casts this.Document to an
        /// object shape, so that property must return an IObjectTypeShape or the cast throws
        /// InvalidCastException.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_Document()
        {
                // EmptyArgumentState as the second type argument means the shape collects no
                // constructor arguments. DefaultConstructor is the only way it produces an
                // instance.
                return new PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.Document, global::PolyType.SourceGenModel.EmptyArgumentState>
                {
                    // Reading this.Document here goes through its cached getter, so the
                    // constructor shape and the object shape share one DeclaringType instance.
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Document>)this.Document,
                    DefaultConstructor = static () => new global::Shared.Common.Entities.Document(),
                    MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.Document)
                        .GetConstructor(
                            bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                            binder: null,
                            types: global::System.Type.EmptyTypes,
                            modifiers: null),
                    IsPublic = true,
                }
            ;
        }
        /// <summary>
        /// Entry point for the DocumentFilter shape. Callers always receive the value held in
        /// __DocumentFilter once it is set, rather than a freshly built shape.
        /// </summary>
        public ITypeShape<global::Shared.Common.Filters.DocumentFilter> DocumentFilter
        {
            // The ?? returns the cached field when it is non-null. Only on a null field is
            // __Create_DocumentFilter called, and its result is passed with the field by ref to
            // __Init_Singleton, which decides what gets stored and returned.
            get => __DocumentFilter ?? __Init_Singleton(ref __DocumentFilter, __Create_DocumentFilter());
        }
        
        /// <summary>
        /// Builds the object shape without building any members. The property and constructor
        /// factories are handed over as method-group delegates, so __Create_DocumentFilter never
        /// runs them itself.
        /// </summary>
        private ITypeShape<global::Shared.Common.Filters.DocumentFilter> __Create_DocumentFilter()
        {
                // Provider = this ties the shape to this provider, so element shapes such as
                // List_Guid resolve from the same instance.
                return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>
                {
                    // The factories are passed as delegates, not called.
                    // __CreateProperties_DocumentFilter reads this.DocumentFilter, and calling it
                    // here, while the field is still null, would re-enter the getter and recurse
                    // without end.
                    Provider = this,
                    PropertiesFactory = __CreateProperties_DocumentFilter,
                    ConstructorFactory = __CreateConstructor_DocumentFilter,
                }
            ;
        }
        /// <summary>
        /// Returns the 13 property shapes of DocumentFilter, with Position 0 to 12 matching their
        /// order in the array. Each call builds a new array of new shape objects, so callers should
        /// keep the result rather than calling repeatedly and comparing instances.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_DocumentFilter()
        {
            global::PolyType.Abstractions.IPropertyShape[] properties;
            // The collection expression fixes the element order. Inserting or removing a property
            // means renumbering every Position after it so that Position keeps matching the index.
            properties =
            [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // Ids is a List<Guid> and shares the List_Guid element shape with
                    // DocumentStatusIds, ExcludedDocumentStatusIds and OriginDocumentIds. Getter
                    // and Setter are static lambdas that cast obj and read or assign the property
                    // directly, with no reflection on the hot path. MemberInfoFactory looks up the
                    // property by name, return type and empty index types, so it matches only the
                    // non-indexed Ids property. If the property is renamed, the string must change
                    // too, or GetProperty returns null.
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    Position = 0,
                    Name = "Ids",
                    PropertyType = this.List_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.DocumentFilter)obj).Ids,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.DocumentFilter)obj).Ids = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        name: "Ids",
                        bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.Collections.Generic.List<global::System.Guid>),
                        types: global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Nullable<global::System.Guid>>
                {
                    // DocumentTypeId is a nullable Guid, described by the shared Nullable_Guid
                    // shape. Unlike the DocumentLease members, no IsGetterNonNullable flag is set,
                    // so a null value is an accepted state for this member.
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    Position = 1,
                    Name = "DocumentTypeId",
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.DocumentFilter)obj).DocumentTypeId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.DocumentFilter)obj).DocumentTypeId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        name: "DocumentTypeId",
                        bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.Nullable<global::System.Guid>),
                        types: global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // DocumentStatusIds has a public setter like every member of this filter. A
                    // consumer can therefore replace the whole list, not just add to it, and the
                    // setter stores whatever reference it is given, including null.
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    Position = 2,
                    Name = "DocumentStatusIds",
                    PropertyType = this.List_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.DocumentFilter)obj).DocumentStatusIds,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.DocumentFilter)obj).DocumentStatusIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        name: "DocumentStatusIds",
                        bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.Collections.Generic.List<global::System.Guid>),
                        types: global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // ExcludedDocumentStatusIds has the same List<Guid> shape as
                    // DocumentStatusIds. Only the Name and the accessor lambdas tell the two
                    // apart, so swapping Position values would silently swap their order for any
                    // positional consumer.
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    Position = 3,
                    Name = "ExcludedDocumentStatusIds",
                    PropertyType = this.List_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.DocumentFilter)obj).ExcludedDocumentStatusIds,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.DocumentFilter)obj).ExcludedDocumentStatusIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        name: "ExcludedDocumentStatusIds",
                        bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.Collections.Generic.List<global::System.Guid>),
                        types: global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Nullable<global::System.Guid>>
                {
                    // SeriesId uses Nullable_Guid. Its returnType in MemberInfoFactory is
                    // typeof(Nullable<Guid>), which must stay in step with the declared type or
                    // the reflective lookup finds nothing.
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    Position = 4,
                    Name = "SeriesId",
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.DocumentFilter)obj).SeriesId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.DocumentFilter)obj).SeriesId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        name: "SeriesId",
                        bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.Nullable<global::System.Guid>),
                        types: global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Nullable<global::System.Guid>>
                {
                    // OriginLocationId follows the same nullable-Guid pattern. Position 5 places
                    // it between SeriesId and DestinationLocationId in the shape's member order.
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    Position = 5,
                    Name = "OriginLocationId",
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.DocumentFilter)obj).OriginLocationId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.DocumentFilter)obj).OriginLocationId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        name: "OriginLocationId",
                        bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.Nullable<global::System.Guid>),
                        types: global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Nullable<global::System.Guid>>
                {
                    // DestinationLocationId mirrors OriginLocationId. Both read and write through
                    // casts on the ref parameter, so they work on the instance the caller holds
                    // rather than on a copy.
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    Position = 6,
                    Name = "DestinationLocationId",
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.DocumentFilter)obj).DestinationLocationId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.DocumentFilter)obj).DestinationLocationId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        name: "DestinationLocationId",
                        bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.Nullable<global::System.Guid>),
                        types: global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Nullable<global::System.Guid>>
                {
                    // SupplierId is another optional Guid. Both IsGetterPublic and IsSetterPublic
                    // are true, matching the public get and set accessors that the lambdas compile
                    // against.
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    Position = 7,
                    Name = "SupplierId",
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.DocumentFilter)obj).SupplierId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.DocumentFilter)obj).SupplierId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        name: "SupplierId",
                        bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.Nullable<global::System.Guid>),
                        types: global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Nullable<global::System.Guid>>
                {
                    // CustomerId is a nullable Guid at Position 8, the last of the Guid-typed
                    // members before the date members begin.
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    Position = 8,
                    Name = "CustomerId",
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.DocumentFilter)obj).CustomerId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.DocumentFilter)obj).CustomerId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        name: "CustomerId",
                        bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.Nullable<global::System.Guid>),
                        types: global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Nullable<global::System.DateTime>>
                {
                    // Date uses the Nullable_DateTime shape, which it shares with MaxDate and
                    // MinPromisedDeliveryDate. A change to how nullable DateTime is shaped
                    // therefore affects all three.
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    Position = 9,
                    Name = "Date",
                    PropertyType = this.Nullable_DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.DocumentFilter)obj).Date,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.DocumentFilter)obj).Date = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        name: "Date",
                        bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.Nullable<global::System.DateTime>),
                        types: global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Nullable<global::System.DateTime>>
                {
                    // MaxDate is a nullable DateTime at Position 10. Its lookup string and
                    // returnType must change together with the property declaration.
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    Position = 10,
                    Name = "MaxDate",
                    PropertyType = this.Nullable_DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.DocumentFilter)obj).MaxDate,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.DocumentFilter)obj).MaxDate = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        name: "MaxDate",
                        bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.Nullable<global::System.DateTime>),
                        types: global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Nullable<global::System.DateTime>>
                {
                    // MinPromisedDeliveryDate is the last date member. Like the others it has a
                    // public setter, so a consumer can assign null to clear it.
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    Position = 11,
                    Name = "MinPromisedDeliveryDate",
                    PropertyType = this.Nullable_DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.DocumentFilter)obj).MinPromisedDeliveryDate,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.DocumentFilter)obj).MinPromisedDeliveryDate = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        name: "MinPromisedDeliveryDate",
                        bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.Nullable<global::System.DateTime>),
                        types: global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // OriginDocumentIds is the final member, at Position 12. A fourteenth property
                    // would need Position 13 and a new entry after this one.
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    Position = 12,
                    Name = "OriginDocumentIds",
                    PropertyType = this.List_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Filters.DocumentFilter)obj).OriginDocumentIds,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.DocumentFilter)obj).OriginDocumentIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        name: "OriginDocumentIds",
                        bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.Collections.Generic.List<global::System.Guid>),
                        types: global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            ];
            // The array is returned as is. Each DeclaringType inside it was read through the
            // cached DocumentFilter getter, so all 13 members point to the same object shape.
            return properties;
        }
        /// <summary>
        /// DocumentFilter is created through its parameterless constructor and no argument state.
        /// Callers fill its members afterwards through the property setters.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_DocumentFilter()
        {
                // EmptyArgumentState, as for Document, means this constructor shape collects
                // nothing before creating the instance.
                return new PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Filters.DocumentFilter, global::PolyType.SourceGenModel.EmptyArgumentState>
                {
                    // The cast links the constructor to the cached DocumentFilter shape. It runs
                    // only when the object shape invokes ConstructorFactory, after the getter has
                    // returned.
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    DefaultConstructor = static () => new global::Shared.Common.Filters.DocumentFilter(),
                    MethodBaseFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter)
                        .GetConstructor(
                            bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                            binder: null,
                            types: global::System.Type.EmptyTypes,
                            modifiers: null),
                    IsPublic = true,
                }
            ;
        }
        /// <summary>
        /// Entry point for the DocumentLease shape. It uses the same
        /// null-check-then-__Init_Singleton pattern as DocumentFilter, with its own backing field.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.DocumentLease> DocumentLease
        {
            // The shape is built only while __DocumentLease is null. After that, every read
            // returns the field's value.
            get => __DocumentLease ?? __Init_Singleton(ref __DocumentLease, __Create_DocumentLease());
        }
        
        /// <summary>
        /// Creates the DocumentLease object shape with deferred property and constructor factories.
        /// This keeps the DeclaringType reads inside those factories from re-entering this getter.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.DocumentLease> __Create_DocumentLease()
        {
                return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.DocumentLease>
                {
                    // The provider is this same instance, so Guid, String and DateTimeOffset
                    // shapes come from its properties.
                    Provider = this,
                    PropertiesFactory = __CreateProperties_DocumentLease,
                    ConstructorFactory = __CreateConstructor_DocumentLease,
                }
            ;
        }
        /// <summary>
        /// Returns the four read-only property shapes of DocumentLease. None has a Setter, so after
        /// construction a consumer can read these values through the shapes but not change them.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_DocumentLease()
        {
            global::PolyType.Abstractions.IPropertyShape[] properties;
            // Positions 0 to 3 here follow the same order as the tuple elements in the
            // constructor's argument state: DocumentId, SessionId, TerminalId, ExpiresAt.
            properties =
            [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLease, global::System.Guid>
                {
                    // DocumentId is a non-nullable Guid with no Setter. IsGetterNonNullable marks
                    // its value as never null.
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLease>)this.DocumentLease,
                    Position = 0,
                    Name = "DocumentId",
                    PropertyType = this.Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentLease)obj).DocumentId,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLease).GetProperty(
                        name: "DocumentId",
                        bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.Guid),
                        types: global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLease, global::System.String>
                {
                    // SessionId is a string, yet IsGetterNonNullable is set, so consumers may
                    // treat a null from this getter as a broken invariant rather than a normal
                    // value.
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLease>)this.DocumentLease,
                    Position = 1,
                    Name = "SessionId",
                    PropertyType = this.String,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentLease)obj).SessionId,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLease).GetProperty(
                        name: "SessionId",
                        bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.String),
                        types: global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLease, global::System.Guid>
                {
                    // TerminalId is a Guid shaped by this.Guid. It has only a getter, so its value
                    // can be supplied only through the constructor's argument state.
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLease>)this.DocumentLease,
                    Position = 2,
                    Name = "TerminalId",
                    PropertyType = this.Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentLease)obj).TerminalId,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLease).GetProperty(
                        name: "TerminalId",
                        bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.Guid),
                        types: global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLease, global::System.DateTimeOffset>
                {
                    // ExpiresAt is a DateTimeOffset and the last member. Its Position of 3 lines
                    // up with the fourth tuple element, ExpiresAt.
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLease>)this.DocumentLease,
                    Position = 3,
                    Name = "ExpiresAt",
                    PropertyType = this.DateTimeOffset,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentLease)obj).ExpiresAt,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLease).GetProperty(
                        name: "ExpiresAt",
                        bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.DateTimeOffset),
                        types: global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            ];
            // All four DeclaringType values come from the cached DocumentLease getter, so they
            // share one object shape.
            return properties;
        }
        /// <summary>
        /// DocumentLease is built in one step from collected arguments, not by setting members
        /// afterwards. The constructor shape carries both a way to create the argument state and a
        /// way to turn that state into an instance.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_DocumentLease()
        {
                // The argument state wraps a named tuple whose element names and types match the
                // four properties. Adding a property means changing this tuple, the initializer
                // below and the state constructor together.
                return new PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.DocumentLease, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentId, global::System.String SessionId, global::System.Guid TerminalId, global::System.DateTimeOffset ExpiresAt)>>
                {
                    // The link back to the object shape goes through the cached getter, as for the
                    // other types.
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLease>)this.DocumentLease,
                    ParametersFactory = __CreateConstructorParameters_DocumentLease,
                    ParameterizedConstructor = static (ref state) => new global::Shared.Common.Entities.DocumentLease
                    {
                        // The instance comes from an object initializer on the parameterless
                        // constructor, not from a constructor that takes parameters. Each property
                        // must therefore accept assignment during initialization, even though its
                        // property shape has no Setter. Values are read from the tuple by name, so
                        // an element left at default, such as a null SessionId, passes straight
                        // through.
                        DocumentId = state.Arguments.DocumentId,
                        SessionId = state.Arguments.SessionId,
                        TerminalId = state.Arguments.TerminalId,
                        ExpiresAt = state.Arguments.ExpiresAt,
                    },
                    ArgumentStateConstructor = static () => new PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentId, global::System.String SessionId, global::System.Guid TerminalId, global::System.DateTimeOffset ExpiresAt)>(default, 4, 15UL),
                    MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.DocumentLease)
                        .GetConstructor(
                            bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                            binder: null,
                            types: global::System.Type.EmptyTypes,
                            modifiers: null),
                    IsPublic = true,
                }
            // MethodBaseFactory reflects the parameterless constructor (Type.EmptyTypes) even
            // though the shape is parameterized, because the four values reach the object through
            // the initializer, not through constructor parameters.
            ;
        }
    }
}
