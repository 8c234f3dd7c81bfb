/*
 * Describes the Employee type to PolyType as an object shape, together with shapes for Guid and
 * HandlingUnit, inside one part of the TypeShapeProvider_QR class. The Employee property factory
 * returns thirteen property shapes, each with static getter and setter delegates over an Employee
 * passed by ref and a lazy reflection lookup of the matching PropertyInfo. The constructor factory
 * pairs a parameterless constructor delegate with a reflection lookup of that constructor. The
 * public Guid and HandlingUnit properties cache their shape in a backing field and only call their
 * create method while that field is still null. The HandlingUnit shape is handed its property and
 * constructor factories as delegates, not as built arrays.
 */
namespace PolyType.SourceGenerator;

using global::PolyType.Abstractions;
using global::PolyType.ReflectionProvider;
using global::PolyType.SourceGenModel;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

using global::Shared.Common.Entities;

partial class TypeShapeProvider_QR
{
    /// <summary>
    /// Builds a fresh array on every call, so callers that need a stable instance must cache the
    /// result themselves. Each element ties one Employee property to its position, name, declaring
    /// shape, value shape and accessors, and the element order matches the Position values 0
    /// through 12.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator", null)]
    private IPropertyShape[] __CreateProperties_Employee()
    {
        // The generic arguments of each element fix the property value type, so the Getter and
        // Setter signatures are checked against Employee's members when this code compiles, and a
        // renamed or retyped member breaks the build here rather than at run time.
        return new global::PolyType.Abstractions.IPropertyShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Employee, string>
            {
                // PropertyType is read from the provider's String shape; like every DeclaringType
                // below, the cast of Employee to IObjectTypeShape<Employee> throws
                // InvalidCastException if that shape is not an object shape. GetProperty is given
                // the name, public or non-public instance binding, the string return type and
                // Type.EmptyTypes, so it can only match a non-indexed property; if nothing
                // matches, the factory returns null.
                Position = 0,
                Name = @"Code",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Employee>)Employee,
                PropertyType = String,
                Getter = static (ref global::Shared.Common.Entities.Employee obj) => obj.Code,
                Setter = static (ref global::Shared.Common.Entities.Employee obj, string value) => obj.Code = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Employee).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Employee, string>
            {
                // Same pattern as Code at position 1; the two non-nullable flags are set, so the
                // string getter and setter are both marked as not accepting or yielding null.
                Position = 1,
                Name = @"Name",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Employee>)Employee,
                PropertyType = String,
                Getter = static (ref global::Shared.Common.Entities.Employee obj) => obj.Name,
                Setter = static (ref global::Shared.Common.Entities.Employee obj, string value) => obj.Name = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Employee).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Employee, string>
            {
                // Position 2 for WorkEmail, again a string with both non-nullable flags set, and
                // its reflection lookup is made on Employee itself.
                Position = 2,
                Name = @"WorkEmail",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Employee>)Employee,
                PropertyType = String,
                Getter = static (ref global::Shared.Common.Entities.Employee obj) => obj.WorkEmail,
                Setter = static (ref global::Shared.Common.Entities.Employee obj, string value) => obj.WorkEmail = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Employee).GetProperty("WorkEmail", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Employee, string>
            {
                // JobTitle at position 3 follows the same string pattern; MemberInfoFactory is
                // only a delegate, so reflection runs only if a consumer invokes it.
                Position = 3,
                Name = @"JobTitle",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Employee>)Employee,
                PropertyType = String,
                Getter = static (ref global::Shared.Common.Entities.Employee obj) => obj.JobTitle,
                Setter = static (ref global::Shared.Common.Entities.Employee obj, string value) => obj.JobTitle = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Employee).GetProperty("JobTitle", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Employee, bool>
            {
                // A bool value shape comes from the provider's Boolean member; both non-nullable
                // flags are set, as they are for every non-nullable value type in this array.
                Position = 4,
                Name = @"IsActive",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Employee>)Employee,
                PropertyType = Boolean,
                Getter = static (ref global::Shared.Common.Entities.Employee obj) => obj.IsActive,
                Setter = static (ref global::Shared.Common.Entities.Employee obj, bool value) => obj.IsActive = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Employee).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Employee, global::System.Guid?>
            {
                // UserId is a Guid? mapped to the Nullable_Guid shape, and unlike the string and
                // bool entries it sets neither non-nullable flag, so its getter and setter are not
                // marked as excluding null.
                Position = 5,
                Name = @"UserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Employee>)Employee,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.Employee obj) => obj.UserId,
                Setter = static (ref global::Shared.Common.Entities.Employee obj, global::System.Guid? value) => obj.UserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Employee).GetProperty("UserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Employee, global::Shared.Common.Entities.User>
            {
                // The User navigation property uses the provider's User shape and also leaves both
                // non-nullable flags unset. The reflection lookup passes typeof(User) as the
                // return type, so a property of that name with another type yields null.
                Position = 6,
                Name = @"User",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Employee>)Employee,
                PropertyType = User,
                Getter = static (ref global::Shared.Common.Entities.Employee obj) => obj.User,
                Setter = static (ref global::Shared.Common.Entities.Employee obj, global::Shared.Common.Entities.User value) => obj.User = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Employee).GetProperty("User", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.User), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Employee, global::System.Guid?>
            {
                // From Id onward the getters and setters still run against Employee, but
                // MemberInfoFactory looks the property up on BaseDbEntity. For example, Id
                // resolves through typeof(BaseDbEntity).GetProperty("Id", ...) with return type
                // Guid?, not through Employee.
                Position = 7,
                Name = @"Id",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Employee>)Employee,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.Employee obj) => obj.Id,
                Setter = static (ref global::Shared.Common.Entities.Employee obj, global::System.Guid? value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Employee, global::System.Guid?>
            {
                // CreatedByUserId follows the Id pattern: a Guid? value on the Nullable_Guid
                // shape, no non-nullable flags, and reflection on BaseDbEntity.
                Position = 8,
                Name = @"CreatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Employee>)Employee,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.Employee obj) => obj.CreatedByUserId,
                Setter = static (ref global::Shared.Common.Entities.Employee obj, global::System.Guid? value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Employee, global::System.Guid?>
            {
                // UpdatedByUserId matches CreatedByUserId in value shape, flags and reflection
                // target, differing only in position 9 and name.
                Position = 9,
                Name = @"UpdatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Employee>)Employee,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.Employee obj) => obj.UpdatedByUserId,
                Setter = static (ref global::Shared.Common.Entities.Employee obj, global::System.Guid? value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Employee, global::System.DateTime>
            {
                // CreatedAt is a DateTime value on the provider's DateTime shape; as a
                // non-nullable value type it sets both non-nullable flags, and its PropertyInfo is
                // fetched from BaseDbEntity.
                Position = 10,
                Name = @"CreatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Employee>)Employee,
                PropertyType = DateTime,
                Getter = static (ref global::Shared.Common.Entities.Employee obj) => obj.CreatedAt,
                Setter = static (ref global::Shared.Common.Entities.Employee obj, global::System.DateTime value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Employee, global::System.DateTime>
            {
                // UpdatedAt repeats the CreatedAt settings at position 11.
                Position = 11,
                Name = @"UpdatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Employee>)Employee,
                PropertyType = DateTime,
                Getter = static (ref global::Shared.Common.Entities.Employee obj) => obj.UpdatedAt,
                Setter = static (ref global::Shared.Common.Entities.Employee obj, global::System.DateTime value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Employee, bool>
            {
                // IsDeleted, the last element at position 12, is a bool read from BaseDbEntity's
                // reflection data; any entry added after it has to take position 13 to keep
                // positions equal to array indexes.
                Position = 12,
                Name = @"IsDeleted",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Employee>)Employee,
                PropertyType = Boolean,
                Getter = static (ref global::Shared.Common.Entities.Employee obj) => obj.IsDeleted,
                Setter = static (ref global::Shared.Common.Entities.Employee obj, bool value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        };
    }

    /// <summary>
    /// Returns the single constructor shape for Employee, built anew on each call.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator", null)]
    private IConstructorShape __CreateConstructor_Employee()
    {
        // EmptyArgumentState as the argument-state type matches a constructor with no parameters,
        // so no per-argument state has to be filled in before construction.
        return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.Employee, global::PolyType.SourceGenModel.EmptyArgumentState>
        {
            // DefaultConstructor creates Employee directly through new, without reflection.
            // MethodBaseFactory separately finds the public or non-public instance constructor
            // whose parameter list is Type.EmptyTypes, and returns null if there is none.
            DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Employee>)Employee,
            DefaultConstructor = static () => new global::Shared.Common.Entities.Employee(),
            MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.Employee).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };
    }

    /// <summary>Gets an <see cref="ITypeShape"/> that represents the <see cref="global::System.Guid"/> type.</summary>
    public ITypeShape<global::System.Guid> Guid => __Guid ?? __Init_Singleton(ref __Guid, __Create_Guid());

    /// <summary>
    /// Called only from the Guid property getter, and only while the __Guid field is null.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator", null)]
    private ITypeShape<global::System.Guid> __Create_Guid()
    {
        // Only Provider is assigned, so this shape gets no properties factory and no constructor
        // factory of the kind the HandlingUnit shape receives.
        return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::System.Guid>
        {
            // Provider points back at this instance, so shapes reached from this one are resolved
            // through the same provider and its cached fields.
            Provider = this,
        };
    }

    /// <summary>Gets an <see cref="ITypeShape"/> that represents the <see cref="global::Shared.Common.Entities.HandlingUnit"/> type.</summary>
    public ITypeShape<global::Shared.Common.Entities.HandlingUnit> HandlingUnit => __HandlingUnit ?? __Init_Singleton(ref __HandlingUnit, __Create_HandlingUnit());

    /// <summary>
    /// Called by the HandlingUnit property getter while __HandlingUnit is still null; the result
    /// goes to __Init_Singleton together with a ref to that field.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator", null)]
    private ITypeShape<global::Shared.Common.Entities.HandlingUnit> __Create_HandlingUnit()
    {
        // Creating this object does not build any property or constructor shapes, because both
        // factories below are stored as delegates rather than called.
        return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.HandlingUnit>
        {
            // The method groups __CreateProperties_HandlingUnit and
            // __CreateConstructor_HandlingUnit become delegates here, so building HandlingUnit's
            // property array and constructor shape waits until a consumer invokes these factories.
            Provider = this,
            PropertiesFactory = __CreateProperties_HandlingUnit,
            ConstructorFactory = __CreateConstructor_HandlingUnit,
        };
    }
}
