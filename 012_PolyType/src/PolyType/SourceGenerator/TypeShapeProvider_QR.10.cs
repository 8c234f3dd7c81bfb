/*
 * Builds part of a generated type-shape provider: the cached shape for Employee, plus the property
 * list and parameterless-constructor shape for EggSize. Each entry pairs static lambdas that read,
 * write or construct values directly with a factory that runs reflection only when it is invoked,
 * so building the shapes does no reflection. __Create_Employee shows how the per-type methods are
 * used: they are handed as factory delegates to an object-type shape instead of being called.
 * Every entry links back to shared shape instances exposed as provider members (EggSize, String,
 * Decimal, Nullable_Guid and others), which is how shapes from one provider refer to each other.
 */
namespace PolyType.SourceGenerator
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;

    internal sealed partial class TypeShapeProvider_QR : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// The cached field is read first. The factory runs only while that field is null, and its
        /// result goes to __Init_Singleton together with the field passed by reference, so later
        /// reads return the stored instance.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.Employee> Employee => 
            // Support a recursive reference to the generated shape instance.
            __Employee ?? __Init_Singleton(ref __Employee, __Create_Employee());

        /// <summary>
        /// Returns thirteen property entries for EggSize. Positions 0 to 6 are properties whose
        /// reflection lookups target EggSize itself. Positions 7 to 12 are looked up on
        /// BaseDbEntity, so the inherited members come after the type's own members.
        /// </summary>
        private IPropertyShape[] __CreateProperties_EggSize()
        {
            // A new array and new entry objects are allocated on each call, so callers that need
            // one stable list must cache the result themselves.
            return new IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Shared.Common.Entities.EggSize, string>
                {
                    // The Getter and Setter lambdas are static and use the property directly. The
                    // value! in the setter only silences the nullable warning, so no null check
                    // happens at run time. The cast on DeclaringType throws InvalidCastException
                    // if the EggSize shape is not an object-type shape.
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggSize>)EggSize,
                    PropertyType = String,
                    Getter = static obj => obj.Code,
                    Setter = static (ref obj, value) => obj.Code = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggSize).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.EggSize, string>
                {
                    // This entry uses the same string pattern as Code, and only Position and Name
                    // change. The getter and setter are both flagged public and non-nullable.
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggSize>)EggSize,
                    PropertyType = String,
                    Getter = static obj => obj.Name,
                    Setter = static (ref obj, value) => obj.Name = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggSize).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.EggSize, string>
                {
                    // Position numbers match the array index, counting from zero without gaps. If
                    // an entry is inserted or removed, every later Position must be renumbered by
                    // hand.
                    Position = 2,
                    Name = "Description",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggSize>)EggSize,
                    PropertyType = String,
                    Getter = static obj => obj.Description,
                    Setter = static (ref obj, value) => obj.Description = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggSize).GetProperty("Description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.EggSize, decimal>
                {
                    // The MemberInfoFactory asks for a public or non-public instance property with
                    // this name and return type decimal, using an empty index-parameter array.
                    // Static properties and indexers are therefore never matched.
                    Position = 3,
                    Name = "MinWeight",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggSize>)EggSize,
                    PropertyType = Decimal,
                    Getter = static obj => obj.MinWeight,
                    Setter = static (ref obj, value) => obj.MinWeight = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggSize).GetProperty("MinWeight", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.EggSize, decimal?>
                {
                    // MaxWeight is decimal?, so its setter assigns value without the
                    // null-forgiving operator and both non-nullable flags are left unset. A null
                    // weight can be both read and written through this entry.
                    Position = 4,
                    Name = "MaxWeight",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggSize>)EggSize,
                    PropertyType = Nullable_Decimal,
                    Getter = static obj => obj.MaxWeight,
                    Setter = static (ref obj, value) => obj.MaxWeight = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggSize).GetProperty("MaxWeight", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal?), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.EggSize, List<global::Shared.Common.Entities.Product>>
                {
                    // PropertyType points to the provider's List_Product shape, so the element
                    // shape for Product comes from that member. The non-nullable flags are not set
                    // here, unlike the string entries.
                    Position = 5,
                    Name = "Products",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggSize>)EggSize,
                    PropertyType = List_Product,
                    Getter = static obj => obj.Products,
                    Setter = static (ref obj, value) => obj.Products = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggSize).GetProperty("Products", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(List<global::Shared.Common.Entities.Product>), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.EggSize, string>
                {
                    // Label has a Getter but no Setter, and only getter flags are set. The entry
                    // describes a read-only member, so writing Label through this shape is not
                    // possible.
                    Position = 6,
                    Name = "Label",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggSize>)EggSize,
                    PropertyType = String,
                    Getter = static obj => obj.Label,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggSize).GetProperty("Label", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), [], null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.EggSize, Guid?>
                {
                    // The reflection lookup targets BaseDbEntity, where Id is declared, while
                    // DeclaringType still points to EggSize. Getter and Setter reach the inherited
                    // member through the EggSize instance.
                    Position = 7,
                    Name = "Id",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggSize>)EggSize,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(Guid?), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.EggSize, Guid?>
                {
                    // This uses the same Guid? pattern as Id. A null value passes straight through
                    // the setter, and no non-nullable flags are set.
                    Position = 8,
                    Name = "CreatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggSize>)EggSize,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(Guid?), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.EggSize, Guid?>
                {
                    // This entry is built like CreatedByUserId, including the Nullable_Guid shape
                    // and the lookup on BaseDbEntity.
                    Position = 9,
                    Name = "UpdatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggSize>)EggSize,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(Guid?), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.EggSize, DateTime>
                {
                    // DateTime is a non-nullable value type, so both non-nullable flags are set
                    // and the setter needs no null-forgiving operator.
                    Position = 10,
                    Name = "CreatedAt",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggSize>)EggSize,
                    PropertyType = DateTime,
                    Getter = static obj => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(DateTime), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.EggSize, DateTime>
                {
                    // This entry mirrors CreatedAt and is the only other DateTime property in the
                    // list.
                    Position = 11,
                    Name = "UpdatedAt",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggSize>)EggSize,
                    PropertyType = DateTime,
                    Getter = static obj => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(DateTime), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.EggSize, bool>
                {
                    // IsDeleted is the last entry. Its position of 12 gives 13 entries in total,
                    // which matches the array length.
                    Position = 12,
                    Name = "IsDeleted",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggSize>)EggSize,
                    PropertyType = Boolean,
                    Getter = static obj => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// Describes EggSize construction through its parameterless constructor only. Because no
        /// arguments are collected, EmptyArgumentState is used as the argument-state type.
        /// </summary>
        private IConstructorShape __CreateConstructor_EggSize()
        {
            // DefaultConstructor calls new EggSize() directly. MethodBaseFactory passes an empty
            // parameter-type array to GetConstructor, so it resolves the parameterless instance
            // constructor, public or not.
            return new SourceGenConstructorShape<global::Shared.Common.Entities.EggSize, EmptyArgumentState>
            {
                // This cast fails the same way as in the property entries if EggSize is not an
                // object-type shape.
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggSize>)EggSize,
                DefaultConstructor = static () => new global::Shared.Common.Entities.EggSize(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.EggSize).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, [], null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Builds the Employee shape that the Employee property caches.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.Employee> __Create_Employee()
        {
            // PropertiesFactory and ConstructorFactory take method groups, so
            // __CreateProperties_Employee and __CreateConstructor_Employee are not run here. The
            // property and constructor entries are created only when the shape invokes these
            // delegates.
            var objectShape = new SourceGenObjectTypeShape<global::Shared.Common.Entities.Employee>
            {
                PropertiesFactory = __CreateProperties_Employee,
                ConstructorFactory = __CreateConstructor_Employee,
            };
            // Provider is assigned after the object initializer, before the shape is returned and
            // stored. This links the new shape to the provider that created it.
            objectShape.Provider = this;
            // The instance is returned so that __Init_Singleton can place it in the cached field.
            return objectShape;
        }
    }
}
