/*
 * Describes the members of the User entity and exposes a lazily created shape for the Vehicle
 * entity, as part of a partial type shape provider. User's twelve properties are listed in a fixed
 * order. Each carries typed get and set delegates, nullability flags and a reflection lookup that
 * runs only when its factory is called. User's constructor shape wraps the parameterless
 * constructor. The Vehicle getter builds its object shape on first use and keeps it in a field,
 * and that shape receives factory method groups for its properties and constructor plus a
 * reference back to this provider, so its member lists are created by those methods later rather
 * than here.
 */
namespace PolyType.SourceGenerator
{
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;
    using System;
    using System.Reflection;

    internal sealed partial class TypeShapeProvider_Shared_Common : PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// The expression body allocates a new array and new shape objects on every call. The
        /// elements are in Position order, 0 through 11, so a consumer can read a property by
        /// Position or by array index and get the same element. Every element casts User to
        /// IObjectTypeShape&lt;User&gt;; if that shape is not an object shape, the cast throws
        /// InvalidCastException while this array is being built.
        /// </summary>
        private IPropertyShape[] __CreateProperties_User() =>
        [
            new SourceGenPropertyShape<global::Shared.Common.Entities.User, string>
            {
                // GetProperty is given the exact property type and an empty index-type array, so
                // only a non-indexed Username of type string matches. Both Public and NonPublic
                // are set, so accessibility does not affect the match, and GetProperty returns
                // null rather than throwing when nothing matches.
                Position = 0,
                Name = "Username",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.User>)User,
                PropertyType = String,
                Getter = static obj => obj.Username,
                Setter = static (ref obj, value) => obj.Username = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.User).GetProperty("Username", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), System.Array.Empty<Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.User, string>
            {
                // The setter's value! only silences the nullable warning and runs no check. A null
                // handed to this delegate is stored in Name even though IsSetterNonNullable is
                // true.
                Position = 1,
                Name = "Name",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.User>)User,
                PropertyType = String,
                Getter = static obj => obj.Name,
                Setter = static (ref obj, value) => obj.Name = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.User).GetProperty("Name", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), System.Array.Empty<Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.User, string>
            {
                // Getter and Setter are static lambdas, so they capture nothing from this provider
                // and act only on the User instance passed in.
                Position = 2,
                Name = "Email",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.User>)User,
                PropertyType = String,
                Getter = static obj => obj.Email,
                Setter = static (ref obj, value) => obj.Email = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.User).GetProperty("Email", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), System.Array.Empty<Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.User, string>
            {
                // The receiver arrives by ref, as the setter delegate type requires. An assignment
                // made through it lands on the caller's variable, which matters when the declaring
                // type is a value type.
                Position = 3,
                Name = "Password",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.User>)User,
                PropertyType = String,
                Getter = static obj => obj.Password,
                Setter = static (ref obj, value) => obj.Password = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.User).GetProperty("Password", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), System.Array.Empty<Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.User, string>
            {
                // IsGetterPublic and IsSetterPublic only report accessibility. The delegates call
                // the accessors directly either way.
                Position = 4,
                Name = "PinCode",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.User>)User,
                PropertyType = String,
                Getter = static obj => obj.PinCode,
                Setter = static (ref obj, value) => obj.PinCode = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.User).GetProperty("PinCode", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), System.Array.Empty<Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.User, bool>
            {
                // PropertyType is Boolean and the lookup asks for typeof(bool). These two must
                // name the same type; otherwise the lookup would search for a different type and
                // return null.
                Position = 5,
                Name = "IsActive",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.User>)User,
                PropertyType = Boolean,
                Getter = static obj => obj.IsActive,
                Setter = static (ref obj, value) => obj.IsActive = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.User).GetProperty("IsActive", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), System.Array.Empty<Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.User, global::System.Guid?>
            {
                // Position 6 is the first of six properties whose MemberInfoFactory queries
                // BaseDbEntity instead of User. Because the type is Guid?, both nullability flags
                // are false and the setter has no null-forgiving operator, so null passes through
                // as a legal value.
                Position = 6,
                Name = "Id",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.User>)User,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.Id,
                Setter = static (ref obj, value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Guid?), System.Array.Empty<Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = false,
                IsSetterNonNullable = false,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.User, global::System.Guid?>
            {
                // Positions 6, 7 and 8 all take their PropertyType from the same Nullable_Guid
                // member.
                Position = 7,
                Name = "CreatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.User>)User,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.CreatedByUserId,
                Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Guid?), System.Array.Empty<Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = false,
                IsSetterNonNullable = false,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.User, global::System.Guid?>
            {
                // IsGetterNonNullable is false, so a consumer reading UpdatedByUserId through this
                // getter must accept null as a normal result.
                Position = 8,
                Name = "UpdatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.User>)User,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.UpdatedByUserId,
                Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Guid?), System.Array.Empty<Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = false,
                IsSetterNonNullable = false,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.User, global::System.DateTime>
            {
                // DateTime is a value type, so value! has no effect here. A default DateTime
                // written through the setter is stored as it is.
                Position = 9,
                Name = "CreatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.User>)User,
                PropertyType = DateTime,
                Getter = static obj => obj.CreatedAt,
                Setter = static (ref obj, value) => obj.CreatedAt = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.DateTime), System.Array.Empty<Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.User, global::System.DateTime>
            {
                // Positions 9 and 10 share the DateTime property type. Lookup is on BaseDbEntity
                // with typeof(DateTime), the same type the shape declares.
                Position = 10,
                Name = "UpdatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.User>)User,
                PropertyType = DateTime,
                Getter = static obj => obj.UpdatedAt,
                Setter = static (ref obj, value) => obj.UpdatedAt = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.DateTime), System.Array.Empty<Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.User, bool>
            {
                // This is the last element, so the array holds 12 entries. A property appended
                // after it needs Position 12 to keep positions equal to indexes.
                Position = 11,
                Name = "IsDeleted",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.User>)User,
                PropertyType = Boolean,
                Getter = static obj => obj.IsDeleted,
                Setter = static (ref obj, value) => obj.IsDeleted = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), System.Array.Empty<Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        ];

        /// <summary>
        /// Returns a new constructor shape on each call. EmptyArgumentState pairs with
        /// DefaultConstructor, so the shape creates a User with no arguments instead of collecting
        /// parameter values.
        /// </summary>
        private IConstructorShape __CreateConstructor_User() =>
            new SourceGenConstructorShape<global::Shared.Common.Entities.User, EmptyArgumentState>
            {
                // MethodBaseFactory searches with Type.EmptyTypes, so it finds only the
                // parameterless constructor, the one DefaultConstructor calls. Like the property
                // lookups, it runs only when invoked.
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.User>)User,
                DefaultConstructor = static () => new global::Shared.Common.Entities.User(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.User).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null),
                IsPublic = true,
            };
        /// <summary>
        /// Gets a cached <see cref="Shared.Common.Entities.Vehicle"/> instance.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.Vehicle> Vehicle
        {
            // When __Vehicle is already set, the getter returns it without creating anything.
            // Otherwise __Create_Vehicle builds a new shape first, and __Init_Singleton receives
            // the field by reference together with that shape; its return value is what the getter
            // yields.
            get => __Vehicle ?? this.__Init_Singleton(ref __Vehicle, __Create_Vehicle());
        }
        /// <summary>
        /// Builds no members at this point. PropertiesFactory and ConstructorFactory receive method
        /// groups, converted to delegates, that are not invoked here.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.Vehicle> __Create_Vehicle() =>
            new SourceGenObjectTypeShape<global::Shared.Common.Entities.Vehicle>()
            {
                // Provider points back to this instance, the object whose members supply the
                // shape's factories.
                PropertiesFactory = __CreateProperties_Vehicle,
                ConstructorFactory = __CreateConstructor_Vehicle,
                Provider = this,
            };
    }
}
