/*
 * Supplies PolyType type shapes, runtime descriptions that serializers and other shape consumers
 * walk in place of reflection, for HandlingUnitType, the InfeedTypeCode enum, int, long and List
 * collections of several entity types. Each public shape property reads its backing field first;
 * when that is null it builds a fresh shape and hands it, with the field by reference, to
 * __Init_Singleton, whose result becomes the cached instance. Shapes point at one another through
 * these same properties, often inside lambdas so that the target shape is resolved only when asked
 * for. Every shape sets Provider to this instance, so all lookups stay within this provider.
 */
namespace PolyType.SourceGenerator {
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds one property shape per HandlingUnitType member, with strongly typed getter and
        /// setter delegates in place of reflection calls. Position runs from 0 to 9 in array order.
        /// The entity's own members come first, then Id, the user ids, the timestamps and
        /// IsDeleted, which are looked up on BaseDbEntity. Each call creates new shape objects, so
        /// the caller is what keeps a single set alive.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_HandlingUnitType()
        {
            // Each DeclaringType cast turns the HandlingUnitType shape property into
            // IObjectTypeShape<HandlingUnitType>; if that property returned any other kind of
            // shape, the cast would throw InvalidCastException when the array is built.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitType, string>
                {
                    // Code is a string, so the setter uses the null-forgiving operator. That only
                    // silences the nullable warning: a null value is stored as given, with no
                    // runtime check. The MemberInfoFactory asks for a property named "Code" of
                    // type string with no index parameters, so it finds a plain property and never
                    // an indexer, whether public or not.
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitType>)HandlingUnitType,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.Code,
                    Setter = static (ref obj, value) => obj.Code = value!,
                    MemberInfoFactory =
                    static () => typeof(global::Shared.Common.Entities.HandlingUnitType).GetProperty(
                    "Code",
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                    null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitType, string>
                {
                    // Name follows the same pattern as Code: a string property declared on
                    // HandlingUnitType itself, with public accessors, both marked non-nullable,
                    // and reflection matching on the name, the string return type and an empty
                    // index list.
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitType>)HandlingUnitType,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.Name,
                    Setter = static (ref obj, value) => obj.Name = value!,
                    MemberInfoFactory =
                    static () => typeof(global::Shared.Common.Entities.HandlingUnitType).GetProperty(
                    "Name",
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                    null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitType, double>
                {
                    // Quantity is a double value type, so the setter has no null-forgiving
                    // operator. The getter and setter are still marked non-nullable, because a
                    // double can never hold null.
                    Position = 2,
                    Name = "Quantity",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitType>)HandlingUnitType,
                    PropertyType = Double,
                    Getter = static (ref obj) => obj.Quantity,
                    Setter = static (ref obj, value) => obj.Quantity = value,
                    MemberInfoFactory =
                    static () => typeof(global::Shared.Common.Entities.HandlingUnitType).GetProperty(
                    "Quantity",
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                    null, typeof(double), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitType, bool>
                {
                    // IsActive is a bool declared on HandlingUnitType. Like Quantity, it is a
                    // value type with accessors flagged non-nullable, and its PropertyType comes
                    // from the shared Boolean shape that IsDeleted also uses.
                    Position = 3,
                    Name = "IsActive",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitType>)HandlingUnitType,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => obj.IsActive,
                    Setter = static (ref obj, value) => obj.IsActive = value,
                    MemberInfoFactory =
                    static () => typeof(global::Shared.Common.Entities.HandlingUnitType).GetProperty(
                    "IsActive",
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                    null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitType, global::System.Guid?>
                {
                    // From Id onward, MemberInfoFactory reflects on BaseDbEntity rather than
                    // HandlingUnitType, because that is where these members are declared. Getter
                    // and setter still go through HandlingUnitType. Id is Guid?, so the
                    // IsGetterNonNullable and IsSetterNonNullable flags are left out: null is a
                    // legal value on both read and write.
                    Position = 4,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitType>)HandlingUnitType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory =
                    static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(
                    "Id",
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                    null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitType, global::System.Guid?>
                {
                    // CreatedByUserId is another Guid? from BaseDbEntity, so its non-nullable
                    // flags are omitted too. It shares the Nullable_Guid shape with Id and
                    // UpdatedByUserId, so all three resolve to one cached instance.
                    Position = 5,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitType>)HandlingUnitType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                    MemberInfoFactory =
                    static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(
                    "CreatedByUserId",
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                    null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitType, global::System.Guid?>
                {
                    // UpdatedByUserId matches CreatedByUserId exactly: nullable Guid, public
                    // accessors, reflection metadata read from BaseDbEntity, and no non-nullable
                    // flags.
                    Position = 6,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitType>)HandlingUnitType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory =
                    static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(
                    "UpdatedByUserId",
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                    null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitType, global::System.DateTime>
                {
                    // CreatedAt is a DateTime, a value type, so the non-nullable flags come back.
                    // The reflection lookup passes typeof(DateTime) as the return type, so a base
                    // property with the same name but a different type would not match, and
                    // MemberInfoFactory would return null.
                    Position = 7,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitType>)HandlingUnitType,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value,
                    MemberInfoFactory =
                    static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(
                    "CreatedAt",
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                    null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitType, global::System.DateTime>
                {
                    // UpdatedAt mirrors CreatedAt: a DateTime declared on BaseDbEntity, with both
                    // accessors public and non-nullable.
                    Position = 8,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitType>)HandlingUnitType,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value,
                    MemberInfoFactory =
                    static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(
                    "UpdatedAt",
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                    null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.HandlingUnitType, bool>
                {
                    // IsDeleted is the last entry, at Position 9. It is a bool from BaseDbEntity
                    // and uses the same Boolean shape as IsActive.
                    Position = 9,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitType>)HandlingUnitType,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value,
                    MemberInfoFactory =
                    static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(
                    "IsDeleted",
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                    null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// Describes how to create a HandlingUnitType: with the parameterless constructor and no
        /// argument state. Consumers therefore build an empty instance first and fill it through
        /// the property setters above.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_HandlingUnitType()
        {
            // EmptyArgumentState as the argument-state type means this constructor shape carries
            // no parameters to collect before construction.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.HandlingUnitType, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // DefaultConstructor calls new HandlingUnitType() directly. MethodBaseFactory
                // reflects on the parameterless instance constructor, public or not, only when
                // metadata is requested; it returns null if none matches.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.HandlingUnitType>)HandlingUnitType,
                DefaultConstructor = () => new global::Shared.Common.Entities.HandlingUnitType(),
                MethodBaseFactory = () => typeof(global::Shared.Common.Entities.HandlingUnitType).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// On the first read, __InfeedTypeCode is null, so __Create_InfeedTypeCode runs and
        /// __Init_Singleton receives the field by reference. Later reads return the stored field
        /// without building anything.
        /// </summary>
        public ITypeShape<global::Shared.Common.Enums.InfeedTypeCode> InfeedTypeCode => __InfeedTypeCode ?? __Init_Singleton(ref __InfeedTypeCode, __Create_InfeedTypeCode());
        /// <summary>
        /// The enum shape is typed on InfeedTypeCode with int as its underlying type; those two
        /// type arguments must agree with the enum's declared base type.
        /// </summary>
        private ITypeShape<global::Shared.Common.Enums.InfeedTypeCode> __Create_InfeedTypeCode() => new global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Shared.Common.Enums.InfeedTypeCode, int>
        {
            // UnderlyingTypeFactory is a lambda, so the Int32 shape is resolved only when a
            // consumer asks for the underlying type, not while this enum shape is being built.
            Provider = this,
            UnderlyingTypeFactory = () => Int32,
            Members = __CreateMemberDictionary_InfeedTypeCode(),
        };

        /// <summary>
        /// Maps each enum member name to its integer value, for example "Loader" to 1. Each call
        /// returns a new dictionary, exposed only through the read-only interface.
        /// </summary>
        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_InfeedTypeCode() => new global::System.Collections.Generic.Dictionary<string, int>
        {
            // The indexer initializer assigns entries one by one, so a repeated name would
            // silently overwrite the earlier value instead of throwing as Add would.
            ["Accumulator"] = 0,
            ["Loader"] = 1,
        };

        /// <summary>
        /// Int32 is both InfeedTypeCode's underlying-type shape and a standalone shape for int,
        /// cached in __Int32 like every other shape here.
        /// </summary>
        public ITypeShape<int> Int32 => __Int32 ?? __Init_Singleton(ref __Int32, __Create_Int32());
        /// <summary>
        /// The int shape sets only Provider: no properties, constructor or element type. Consumers
        /// see it as a plain object shape with no members.
        /// </summary>
        private ITypeShape<int> __Create_Int32() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<int>() { Provider = this };

        /// <summary>
        /// long gets the same bare object shape as int, created on first access and cached in
        /// __Int64.
        /// </summary>
        public ITypeShape<long> Int64 => __Int64 ?? __Init_Singleton(ref __Int64, __Create_Int64());
        private ITypeShape<long> __Create_Int64() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<long>() { Provider = this };

        /// <summary>
        /// Shape for List&lt;BOM&gt;, cached in __List_BOM after the first read, with the same lazy
        /// pattern as the scalar shapes.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM>> List_BOM => __List_BOM ?? __Init_Singleton(ref __List_BOM, __Create_List_BOM());
        /// <summary>
        /// Mutable strategy: a consumer calls DefaultConstructor to get an empty list, then
        /// Appender once per element. Appender always returns true after Add, so no element is ever
        /// reported as rejected. GetEnumerable returns the list itself for reading, and Rank 1
        /// marks it as one-dimensional.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM>> __Create_List_BOM() => new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM>, global::Shared.Common.Entities.BOM>
        {
            // ElementTypeFactory defers reading the BOM property until the element shape is
            // needed, so building the list shape does not itself build the BOM shape.
            // DefaultConstructor ignores its options argument, and SupportedComparer None means no
            // custom comparer can be passed to the list.
            Provider = this,
            ElementTypeFactory = () => BOM,
            ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            DefaultConstructor = static (in options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM>(),
            SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
            GetEnumerable = static obj => obj,
            Appender = static (ref obj, item) => { obj.Add(item); return true; },
            Rank = 1,
        };
        /// <summary>
        /// Same mutable List pattern for BOMLine elements: an empty list from DefaultConstructor,
        /// items added one at a time through Add, and the element shape resolved lazily from the
        /// BOMLine property.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.BOMLine>> List_BOMLine => __List_BOMLine ?? __Init_Singleton(ref __List_BOMLine, __Create_List_BOMLine());
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.BOMLine>> __Create_List_BOMLine() => new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.BOMLine>, global::Shared.Common.Entities.BOMLine>
        {
            Provider = this,
            ElementTypeFactory = () => BOMLine,
            ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            DefaultConstructor = static (in options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.BOMLine>(),
            SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
            GetEnumerable = static obj => obj,
            Appender = static (ref obj, item) => { obj.Add(item); return true; },
            Rank = 1,
        };
        /// <summary>
        /// List&lt;CustomerAddress&gt; shape, built the same way: it is cached in
        /// __List_CustomerAddress, and its element shape comes from the CustomerAddress property
        /// only when the factory is called.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.CustomerAddress>> List_CustomerAddress => __List_CustomerAddress ?? __Init_Singleton(ref __List_CustomerAddress, __Create_List_CustomerAddress());
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.CustomerAddress>> __Create_List_CustomerAddress() => new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.CustomerAddress>, global::Shared.Common.Entities.CustomerAddress>
        {
            Provider = this,
            ElementTypeFactory = () => CustomerAddress,
            ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            DefaultConstructor = static (in options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.CustomerAddress>(),
            SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
            GetEnumerable = static obj => obj,
            Appender = static (ref obj, item) => { obj.Add(item); return true; },
            Rank = 1,
        };
        /// <summary>
        /// List&lt;Document&gt; shape. Its element factory reads the Document shape property on
        /// demand, and its construction and enumeration delegates match the other list shapes in
        /// this class.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>> List_Document => __List_Document ?? __Init_Singleton(ref __List_Document, __Create_List_Document());
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>> __Create_List_Document() => new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>, global::Shared.Common.Entities.Document>
        {
            Provider = this,
            ElementTypeFactory = () => Document,
            ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            DefaultConstructor = static (in options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>(),
            SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
            GetEnumerable = static obj => obj,
            Appender = static (ref obj, item) => { obj.Add(item); return true; },
            Rank = 1,
        };
        /// <summary>
        /// List&lt;DocumentLine&gt; shape, the last of these collection shapes: created once per
        /// cached field, filled element by element through Appender, and read back by enumerating
        /// the list itself.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLine>> List_DocumentLine => __List_DocumentLine ?? __Init_Singleton(ref __List_DocumentLine, __Create_List_DocumentLine());
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLine>> __Create_List_DocumentLine() => new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLine>, global::Shared.Common.Entities.DocumentLine>
        {
            Provider = this,
            ElementTypeFactory = () => DocumentLine,
            ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            DefaultConstructor = static (in options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLine>(),
            SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
            GetEnumerable = static obj => obj,
            Appender = static (ref obj, item) => { obj.Add(item); return true; },
            Rank = 1,
        };
    }
}
