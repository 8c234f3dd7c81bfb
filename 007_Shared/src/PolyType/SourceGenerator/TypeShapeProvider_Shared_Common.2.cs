#pragma warning disable CS0612,CS0618,CS1591,CS3016

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds a new array on every call, with sixteen entries whose Position values run from 0
        /// to 15 in array order. The first ten are looked up by reflection on Company and the last
        /// six on BaseDbEntity. Assigning PropertyType reads provider members such as String,
        /// Nullable_Guid and Country while the array is built. So calling this method also creates
        /// the Country shape if __Country is still null. Country's own property list stays unbuilt,
        /// because its factories are stored only as delegates.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_Company()
        {
            // Position equals each entry's index in this array, so keep the two in step when
            // entries are added, removed or reordered.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Company, string>
                {
                    // The getter and setter lambdas are static, so they capture nothing and act
                    // only on the instance passed in. MemberInfoFactory runs its reflection lookup
                    // only when invoked. The lookup matches on name, on instance members of any
                    // visibility, on a string return type and on an empty index-parameter list. A
                    // property renamed or retyped on Company therefore makes GetProperty return
                    // null.
                    Position = 0,
                    Name = @"VatNumber",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Company>)Company,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.VatNumber,
                    Setter = static (ref obj, value) => obj.VatNumber = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Company).GetProperty("VatNumber", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Company, string>
                {
                    // Like the other string entries, this one sets both IsGetterNonNullable and
                    // IsSetterNonNullable, so the string is marked non-nullable both when read and
                    // when written.
                    Position = 1,
                    Name = @"Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Company>)Company,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.Name,
                    Setter = static (ref obj, value) => obj.Name = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Company).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Company, string>
                {
                    Position = 2,
                    Name = @"Address",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Company>)Company,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.Address,
                    Setter = static (ref obj, value) => obj.Address = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Company).GetProperty("Address", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Company, string>
                {
                    Position = 3,
                    Name = @"City",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Company>)Company,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.City,
                    Setter = static (ref obj, value) => obj.City = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Company).GetProperty("City", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Company, string>
                {
                    Position = 4,
                    Name = @"PostalCode",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Company>)Company,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.PostalCode,
                    Setter = static (ref obj, value) => obj.PostalCode = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Company).GetProperty("PostalCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Company, global::System.Guid?>
                {
                    // The Guid? entries leave both non-nullable flags unset, so those flags keep
                    // their default. The lookup passes typeof(Guid?) as the return type, so it
                    // matches a property declared as Nullable<Guid> and would not match one
                    // declared as plain Guid.
                    Position = 5,
                    Name = @"CountryId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Company>)Company,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.CountryId,
                    Setter = static (ref obj, value) => obj.CountryId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Company).GetProperty("CountryId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Company, string>
                {
                    Position = 6,
                    Name = @"Phone",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Company>)Company,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.Phone,
                    Setter = static (ref obj, value) => obj.Phone = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Company).GetProperty("Phone", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Company, string>
                {
                    // The lookup has no BindingFlags.IgnoreCase, so it is case-sensitive. Name and
                    // the reflection string must spell the property exactly, here GS1Prefix with
                    // its capital S and the digit 1.
                    Position = 7,
                    Name = @"GS1Prefix",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Company>)Company,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.GS1Prefix,
                    Setter = static (ref obj, value) => obj.GS1Prefix = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Company).GetProperty("GS1Prefix", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Company, string>
                {
                    Position = 8,
                    Name = @"Gln",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Company>)Company,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.Gln,
                    Setter = static (ref obj, value) => obj.Gln = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Company).GetProperty("Gln", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Company, global::Shared.Common.Entities.Country>
                {
                    // PropertyType refers to this provider's Country shape, so building this entry
                    // runs the Country getter defined below. Unlike the string entries, this
                    // reference-typed property leaves both non-nullable flags unset.
                    Position = 9,
                    Name = @"Country",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Company>)Company,
                    PropertyType = Country,
                    Getter = static (ref obj) => obj.Country,
                    Setter = static (ref obj, value) => obj.Country = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Company).GetProperty("Country", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Country), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Company, global::System.Guid?>
                {
                    // From this entry to the end, MemberInfoFactory looks the property up on
                    // BaseDbEntity instead of Company. DeclaringType is still the Company shape,
                    // and the getter and setter still act on a Company instance. For Id, the
                    // lookup asks BaseDbEntity for a property named Id of type Guid?.
                    Position = 10,
                    Name = @"Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Company>)Company,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Company, global::System.Guid?>
                {
                    // Shares the Nullable_Guid shape with Id and UpdatedByUserId, so all three
                    // audit identifiers use one cached element shape rather than each building its
                    // own.
                    Position = 11,
                    Name = @"CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Company>)Company,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Company, global::System.Guid?>
                {
                    Position = 12,
                    Name = @"UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Company>)Company,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Company, global::System.DateTime>
                {
                    // DateTime is a value type that cannot hold null, so unlike the Guid? audit
                    // fields both nullability flags are set. The reflection return type is
                    // typeof(DateTime), not a nullable DateTime.
                    Position = 13,
                    Name = @"CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Company>)Company,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Company, global::System.DateTime>
                {
                    Position = 14,
                    Name = @"UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Company>)Company,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Company, bool>
                {
                    // This last entry, at Position 15, uses the provider's Boolean shape and is
                    // flagged non-nullable in both directions, since a bool cannot be null.
                    Position = 15,
                    Name = @"IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Company>)Company,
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
        /// Describes how a Company is created with no arguments. EmptyArgumentState is the
        /// argument-state type because no constructor parameters are collected. DefaultConstructor
        /// calls new Company() directly, without reflection. MethodBaseFactory defers the
        /// reflection lookup of the parameterless instance constructor, public or non-public, until
        /// it is asked for.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_Company()
        {
            // Only the default-constructor path is filled in here, so changing Company to need
            // constructor arguments would leave DefaultConstructor unable to compile.
            // MethodBaseFactory would likewise find no parameterless constructor and return null.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.Company, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // The explicit cast to IObjectTypeShape<Company> throws InvalidCastException if
                // the provider's Company shape is not an object shape. The property shapes above
                // rely on the same cast.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Company>)Company,
                DefaultConstructor = static () => new global::Shared.Common.Entities.Company(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.Company).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
        /// <summary>
        /// Provides a source generated model for type <see cref="global::Shared.Common.Entities.Country"/>.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.Country> Country
        {
            // When __Country is not null, that shape is returned and nothing is built. Only when
            // it is null does __Create_Country build a new shape. That shape is passed to
            // __Init_Singleton together with a reference to __Country, and the getter returns
            // whatever that call returns.
            get => __Country ?? __Init_Singleton(ref __Country, __Create_Country());
        }

        /// <summary>
        /// Creates the Country shape without building its members. PropertiesFactory and
        /// ConstructorFactory receive method groups rather than results. So
        /// __CreateProperties_Country and __CreateConstructor_Country run only when the shape
        /// invokes them, which keeps reading the Country property cheap.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Country> __Create_Country()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.Country>
            {
                // These are method-group conversions, not calls. Adding parentheses here would
                // build Country's property list eagerly, every time a new shape is created.
                PropertiesFactory = __CreateProperties_Country,
                ConstructorFactory = __CreateConstructor_Country,
            };
            ((global::PolyType.SourceGenModel.SourceGenTypeShape<global::Shared.Common.Entities.Country>)result).Provider = this;
            // By this point Provider has been set through the SourceGenTypeShape<Country> base
            // type. So the shape already points back to this provider instance when the getter
            // hands it to __Init_Singleton.
            return result;
        }
    }
}
