/*
 * Builds PolyType shape descriptions for the entity types Series, StockTrackingType and Supplier,
 * the enum StockMovementType and string. Each shape is exposed as a provider property that returns
 * its cached backing field when set and otherwise passes that field by reference, together with a
 * newly built shape, to __Init_Singleton. Object shapes list their properties and their
 * parameterless constructor through factory methods. Each property entry points back to its
 * declaring shape and to the shape of its value type, such as String, Boolean, Nullable_Guid or
 * DateTime, so shapes refer to one another only through these provider properties.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Returns a new array on every call, with nine entries for Series at positions 0 to 8.
        /// Code, Name and IsActive come first and are looked up on Series itself. The six shared
        /// fields (Id through IsDeleted) are looked up on BaseDbEntity. Every entry names Series as
        /// its declaring shape and takes its value shape from the matching provider property.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_Series()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Series, string>
                {
                    // Getter and Setter are static lambdas, so they capture nothing, and they take
                    // the object by ref so a setter can change the caller's instance even when the
                    // declaring type is a struct. MemberInfoFactory calls GetProperty with
                    // instance, public and non-public binding, a null binder, the expected return
                    // type and Type.EmptyTypes for index parameters. Indexers and same-named
                    // properties of another type therefore never match, and the factory returns
                    // null when nothing fits. The two NonNullable flags mark both reading and
                    // writing this string as non-null.
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Series>)Series,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.Code,
                    Setter = static (ref obj, value) => obj.Code = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Series).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Series, string>
                {
                    // Name follows the same pattern as Code: a string with both NonNullable flags
                    // set. This differs from the Guid? entries further down, which leave those
                    // flags unset.
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Series>)Series,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.Name,
                    Setter = static (ref obj, value) => obj.Name = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Series).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Series, bool>
                {
                    // A bool is a value type and can never be null, so both NonNullable flags are
                    // set. The value shape is the provider's Boolean property.
                    Position = 2,
                    Name = "IsActive",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Series>)Series,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => obj.IsActive,
                    Setter = static (ref obj, value) => obj.IsActive = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Series).GetProperty("IsActive", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Series, global::System.Guid?>
                {
                    // Reflection for Id targets BaseDbEntity, while Getter and Setter reach the
                    // member through a Series instance. The entry omits IsGetterNonNullable and
                    // IsSetterNonNullable, so those init properties keep their default false. A
                    // Series whose Id is unset yields null from Getter.
                    Position = 3,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Series>)Series,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Series, global::System.Guid?>
                {
                    // Same shape as Id: a Guid? looked up on BaseDbEntity with no NonNullable
                    // flags. Setting it to null through Setter stores null on the instance.
                    Position = 4,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Series>)Series,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Series, global::System.Guid?>
                {
                    // Mirrors CreatedByUserId at the next position, using the same Nullable_Guid
                    // value shape and the same BaseDbEntity lookup.
                    Position = 5,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Series>)Series,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Series, global::System.DateTime>
                {
                    // DateTime is a struct, so an unset value reads as default(DateTime) rather
                    // than null, and both NonNullable flags are set. The reflection lookup still
                    // goes to BaseDbEntity.
                    Position = 6,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Series>)Series,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Series, global::System.DateTime>
                {
                    // Identical in form to CreatedAt. Only the name, the getter and setter target,
                    // and the position change.
                    Position = 7,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Series>)Series,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Series, bool>
                {
                    // Last entry. Position equals its index in the array: 8 of the 9 entries.
                    // Adding or removing an entry above it means renumbering every following
                    // Position so the two stay in step.
                    Position = 8,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Series>)Series,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// Describes how to create a Series with no arguments. EmptyArgumentState as the second
        /// type argument means the constructor carries no argument state to fill before the call.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_Series()
        {
            // DefaultConstructor calls new Series() directly. MethodBaseFactory finds the same
            // parameterless constructor by reflection, passing Type.EmptyTypes as the parameter
            // list, and returns null if no such constructor exists.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.Series, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // This cast goes through the Series provider property and throws
                // InvalidCastException if that shape is not an IObjectTypeShape<Series>.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Series>)Series,
                DefaultConstructor = static () => new global::Shared.Common.Entities.Series(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.Series).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Lazily exposes the enum shape. The ?? check skips __Create_StockMovementType once
        /// __StockMovementType holds a value. The create call runs before __Init_Singleton as its
        /// argument, so a shape is built on every call made while the field is still null.
        /// </summary>
        public global::PolyType.ITypeShape<global::Data.Entities.Enums.StockMovementType> StockMovementType => __StockMovementType ?? this.__Init_Singleton(ref __StockMovementType, __Create_StockMovementType());

        private global::PolyType.ITypeShape<global::Data.Entities.Enums.StockMovementType> __Create_StockMovementType()
        {
            // An enum shape over int. Members maps each enum name to its numeric value, and
            // UnderlyingTypeFactory gives the shape of that int.
            return new global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Data.Entities.Enums.StockMovementType, int>
            {
                // Provider is the instance itself. The lambda on the next line is not static
                // because Int32 is an instance property, so it captures this and resolves the int
                // shape only when invoked.
                Provider = (ITypeShapeProvider)this,
                UnderlyingTypeFactory = () => Int32,
                Members = __CreateMemberDictionary_StockMovementType(),
            };
        }

        /// <summary>
        /// Static, and builds a new dictionary on every call. Entries are written in name order,
        /// not value order. The values cover 0 to 8 with no gaps and no repeats.
        /// </summary>
        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_StockMovementType()
        {
            return new global::System.Collections.Generic.Dictionary<string, int>
            {
                // Indexer-style initializers overwrite rather than throw, so a repeated name would
                // silently keep the later value. As a worked lookup, ["Receipt"] yields 0 and
                // ["QualityRelease"] yields 8, the highest value.
                ["Adjustment"] = 3,
                ["Issue"] = 1,
                ["QualityHold"] = 7,
                ["QualityRelease"] = 8,
                ["Receipt"] = 0,
                ["ReturnPackaging"] = 5,
                ["Scrap"] = 6,
                ["Transfer"] = 2,
                ["UsePackaging"] = 4,
            };
        }

        /// <summary>
        /// Same lazy pattern as StockMovementType, keyed on the __StockTrackingType field.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.StockTrackingType> StockTrackingType => __StockTrackingType ?? this.__Init_Singleton(ref __StockTrackingType, __Create_StockTrackingType());

        private global::PolyType.ITypeShape<global::Shared.Common.Entities.StockTrackingType> __Create_StockTrackingType()
        {
            // PropertiesFactory and ConstructorFactory receive method groups, not call results.
            // Each property entry reads the StockTrackingType property for its DeclaringType.
            // Calling __CreateProperties_StockTrackingType here would re-enter that property
            // before __Init_Singleton has received this shape, and would build the shape again
            // from the start.
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.StockTrackingType>
            {
                Provider = (ITypeShapeProvider)this,
                PropertiesFactory = __CreateProperties_StockTrackingType,
                ConstructorFactory = __CreateConstructor_StockTrackingType,
            };
        }

        /// <summary>
        /// Eight entries at positions 0 to 7. These are the same fields as in the Series list,
        /// minus IsActive, so each shared member sits one position lower here than in Series.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_StockTrackingType()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.StockTrackingType, string>
                {
                    // Code and Name are looked up on StockTrackingType itself, with both
                    // NonNullable flags set as in the Series list.
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.StockTrackingType>)StockTrackingType,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.Code,
                    Setter = static (ref obj, value) => obj.Code = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.StockTrackingType).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.StockTrackingType, string>
                {
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.StockTrackingType>)StockTrackingType,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.Name,
                    Setter = static (ref obj, value) => obj.Name = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.StockTrackingType).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.StockTrackingType, global::System.Guid?>
                {
                    // The Guid? members from here through UpdatedByUserId use the BaseDbEntity
                    // lookup and keep the NonNullable flags unset.
                    Position = 2,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.StockTrackingType>)StockTrackingType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.StockTrackingType, global::System.Guid?>
                {
                    Position = 3,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.StockTrackingType>)StockTrackingType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.StockTrackingType, global::System.Guid?>
                {
                    Position = 4,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.StockTrackingType>)StockTrackingType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.StockTrackingType, global::System.DateTime>
                {
                    // CreatedAt and UpdatedAt are DateTime structs with both NonNullable flags set
                    // and Position 5 and 6.
                    Position = 5,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.StockTrackingType>)StockTrackingType,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.StockTrackingType, global::System.DateTime>
                {
                    Position = 6,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.StockTrackingType>)StockTrackingType,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.StockTrackingType, bool>
                {
                    // The final entry, IsDeleted, sits at Position 7, matching its index in this
                    // eight-entry array.
                    Position = 7,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.StockTrackingType>)StockTrackingType,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// Parameterless constructor shape for StockTrackingType. It is built the same way as the
        /// Series one: a direct new() call plus a reflection lookup with Type.EmptyTypes.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_StockTrackingType()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.StockTrackingType, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // Like the Series constructor, this casts the provider property and throws
                // InvalidCastException if that shape is not an object shape.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.StockTrackingType>)StockTrackingType,
                DefaultConstructor = static () => new global::Shared.Common.Entities.StockTrackingType(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.StockTrackingType).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// The string shape is cached like the other shapes. Every string property entry above
        /// reads this property as its PropertyType.
        /// </summary>
        public global::PolyType.ITypeShape<string> String => __String ?? this.__Init_Singleton(ref __String, __Create_String());

        private global::PolyType.ITypeShape<string> __Create_String()
        {
            // Only Provider is set, so this object shape is given no PropertiesFactory and no
            // ConstructorFactory.
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<string>
            {
                Provider = (ITypeShapeProvider)this,
            };
        }

        /// <summary>
        /// Lazy accessor for Supplier, following the same ?? and __Init_Singleton pattern as the
        /// other shapes.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.Supplier> Supplier => __Supplier ?? this.__Init_Singleton(ref __Supplier, __Create_Supplier());

        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Supplier> __Create_Supplier()
        {
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.Supplier>
            {
                // Both factories are passed as method groups, as for StockTrackingType, so
                // Supplier's property and constructor lists are built only when these delegates
                // are invoked.
                Provider = (ITypeShapeProvider)this,
                PropertiesFactory = __CreateProperties_Supplier,
                ConstructorFactory = __CreateConstructor_Supplier,
            };
        }
    }
}
