/*
 * Describes the Customer entity, and begins describing CustomerAddress, as PolyType shapes so that
 * shape consumers can read, write and create these objects through static delegates. The Customer
 * methods return, on each call, a new array of property shapes and a parameterless constructor
 * shape. Both point back to this provider's Customer shape through DeclaringType. Reflection is
 * kept inside MemberInfoFactory and MethodBaseFactory lambdas, which run only when invoked.
 * CustomerAddress caches its shape in a backing field on first access. That shape stores only
 * method-group factories, so its properties and constructor are built later, when a consumer asks
 * for them.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Returns 18 entries whose Position equals their array index, 0 through 17. Customer's own
        /// properties come first (0 to 11), then the six whose MemberInfoFactory resolves against
        /// BaseDbEntity (12 to 17). Each call allocates a new array and new shape objects.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_Customer()
        {
            // Only the string, bool and DateTime entries set IsGetterNonNullable and
            // IsSetterNonNullable. The Guid?, Country and List entries leave both flags unset. In
            // every Setter, value! only silences the compiler's nullability warning and performs
            // no runtime check, so a null passed in is assigned as is.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::System.String>
                {
                    // Position must stay equal to this entry's index. The Name string is repeated
                    // in the GetProperty call below. Renaming the property breaks the Getter and
                    // Setter lambdas at compile time, but not these strings; GetProperty then
                    // returns null instead of the PropertyInfo. The explicit cast of this.Customer
                    // throws InvalidCastException if that shape does not implement
                    // IObjectTypeShape<Customer>.
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)this.Customer,
                    PropertyType = this.String,
                    Getter = static obj => obj.Code,
                    Setter = static (ref obj, value) => obj.Code = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::System.String>
                {
                    // The static modifier on Getter and Setter makes the compiler reject any
                    // capture of this or of locals. The Setter takes obj by ref, which lets a
                    // struct owner be changed in place; for a class owner only the reference is
                    // passed.
                    Position = 1,
                    Name = "VatNumber",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)this.Customer,
                    PropertyType = this.String,
                    Getter = static obj => obj.VatNumber,
                    Setter = static (ref obj, value) => obj.VatNumber = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetProperty("VatNumber", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::System.String>
                {
                    // GetProperty arguments: a null binder selects the default binder, and
                    // typeof(String) must match the property type. Type.EmptyTypes restricts the
                    // match to non-indexed properties, and the final null means no parameter
                    // modifiers. Instance, Public and NonPublic together cover instance properties
                    // of any visibility.
                    Position = 2,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)this.Customer,
                    PropertyType = this.String,
                    Getter = static obj => obj.Name,
                    Setter = static (ref obj, value) => obj.Name = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::System.Guid?>
                {
                    // CountryId is Guid?, so it uses the shared Nullable_Guid shape and carries no
                    // non-nullable flags, since the value may legitimately be null.
                    Position = 3,
                    Name = "CountryId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)this.Customer,
                    PropertyType = this.Nullable_Guid,
                    Getter = static obj => obj.CountryId,
                    Setter = static (ref obj, value) => obj.CountryId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetProperty("CountryId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::System.String>
                {
                    // Phone is declared non-nullable on both getter and setter, yet the setter
                    // still assigns a null it receives. The flags describe the declared annotation
                    // for consumers and are not enforced here.
                    Position = 4,
                    Name = "Phone",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)this.Customer,
                    PropertyType = this.String,
                    Getter = static obj => obj.Phone,
                    Setter = static (ref obj, value) => obj.Phone = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetProperty("Phone", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::System.String>
                {
                    // IsGetterPublic and IsSetterPublic state accessor visibility to consumers.
                    // The static lambdas access the members directly, so they compile only while
                    // both accessors stay reachable from this class.
                    Position = 5,
                    Name = "Mobile",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)this.Customer,
                    PropertyType = this.String,
                    Getter = static obj => obj.Mobile,
                    Setter = static (ref obj, value) => obj.Mobile = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetProperty("Mobile", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::System.String>
                {
                    // Because the binding flags include NonPublic, this lookup still finds Email
                    // if its visibility is narrowed. If that happens, IsGetterPublic and
                    // IsSetterPublic must be changed to match.
                    Position = 6,
                    Name = "Email",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)this.Customer,
                    PropertyType = this.String,
                    Getter = static obj => obj.Email,
                    Setter = static (ref obj, value) => obj.Email = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetProperty("Email", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::System.String>
                {
                    // CAE follows the same string pattern at Position 7. Its PropertyType is the
                    // same String shape instance used by every other string entry.
                    Position = 7,
                    Name = "CAE",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)this.Customer,
                    PropertyType = this.String,
                    Getter = static obj => obj.CAE,
                    Setter = static (ref obj, value) => obj.CAE = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetProperty("CAE", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::System.String>
                {
                    // Gln takes Position 8, the last string property declared directly on Customer
                    // before the bool and navigation members.
                    Position = 8,
                    Name = "Gln",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)this.Customer,
                    PropertyType = this.String,
                    Getter = static obj => obj.Gln,
                    Setter = static (ref obj, value) => obj.Gln = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetProperty("Gln", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::System.Boolean>
                {
                    // IsActive is a bool, so value! in its Setter has no effect at all. The flags
                    // are set because a non-nullable value type can never hold null.
                    Position = 9,
                    Name = "IsActive",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)this.Customer,
                    PropertyType = this.Boolean,
                    Getter = static obj => obj.IsActive,
                    Setter = static (ref obj, value) => obj.IsActive = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetProperty("IsActive", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::Shared.Common.Entities.Country>
                {
                    // PropertyType points at this provider's Country shape, so a consumer
                    // descending into this member goes through that shape rather than building a
                    // new one. No non-nullable flags are set for this reference.
                    Position = 10,
                    Name = "Country",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)this.Customer,
                    PropertyType = this.Country,
                    Getter = static obj => obj.Country,
                    Setter = static (ref obj, value) => obj.Country = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetProperty("Country", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Country), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::System.Collections.Generic.List<global::Shared.Common.Entities.CustomerAddress>>
                {
                    // The Getter returns the live list instance, not a copy. The Setter replaces
                    // the whole list reference. List_CustomerAddress is the collection shape whose
                    // element type is CustomerAddress, defined at the end of this file.
                    Position = 11,
                    Name = "CustomerAddresses",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)this.Customer,
                    PropertyType = this.List_CustomerAddress,
                    Getter = static obj => obj.CustomerAddresses,
                    Setter = static (ref obj, value) => obj.CustomerAddresses = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetProperty("CustomerAddresses", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.CustomerAddress>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::System.Guid?>
                {
                    // Id is the first inherited member. The Getter and Setter still operate on a
                    // Customer, but MemberInfoFactory looks the property up on BaseDbEntity, the
                    // type that declares it. For example, asking for Position 12 yields a
                    // PropertyInfo whose DeclaringType is BaseDbEntity.
                    Position = 12,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)this.Customer,
                    PropertyType = this.Nullable_Guid,
                    Getter = static obj => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::System.Guid?>
                {
                    // CreatedByUserId is inherited from BaseDbEntity. It reuses Nullable_Guid, so
                    // Position 3, 12, 13 and 14 all share one PropertyType shape.
                    Position = 13,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)this.Customer,
                    PropertyType = this.Nullable_Guid,
                    Getter = static obj => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::System.Guid?>
                {
                    // UpdatedByUserId mirrors the entry above at Position 14, resolved against
                    // BaseDbEntity and left without non-nullable flags.
                    Position = 14,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)this.Customer,
                    PropertyType = this.Nullable_Guid,
                    Getter = static obj => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::System.DateTime>
                {
                    // CreatedAt is a DateTime value type, so both non-nullable flags are set, and
                    // its reflection lookup targets BaseDbEntity.
                    Position = 15,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)this.Customer,
                    PropertyType = this.DateTime,
                    Getter = static obj => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::System.DateTime>
                {
                    // UpdatedAt shares the DateTime shape with CreatedAt at Position 16. Only the
                    // Name, the member accessed and the lookup string differ.
                    Position = 16,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)this.Customer,
                    PropertyType = this.DateTime,
                    Getter = static obj => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::System.Boolean>
                {
                    // IsDeleted is the last entry, making the array length 18. A new member must
                    // either take Position 18 at the end, or all later entries must be renumbered
                    // so Position stays equal to the index.
                    Position = 17,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)this.Customer,
                    PropertyType = this.Boolean,
                    Getter = static obj => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// Returns a constructor shape with no parameters. EmptyArgumentState as the argument-state
        /// type means consumers hold no constructor arguments. Instead they create the object
        /// through DefaultConstructor and then fill it through the property Setters above.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_Customer()
        {
            // A new shape is allocated on every call, like the property array above.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.Customer, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // DefaultConstructor calls new Customer() directly. MethodBaseFactory reflects
                // only on request: it calls GetConstructor with Type.EmptyTypes to find the
                // parameterless instance constructor of any visibility, and returns null if none
                // matches.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)this.Customer,
                DefaultConstructor = static () => new global::Shared.Common.Entities.Customer(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Returns the cached shape when the backing field is set. Otherwise
        /// __Create_CustomerAddress runs before __Init_Singleton is called, because arguments are
        /// evaluated first. Two threads reaching this at once may each build a shape, and which one
        /// ends up stored in the field is decided by __Init_Singleton.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.CustomerAddress> CustomerAddress => this.__CustomerAddress ?? this.__Init_Singleton(ref this.__CustomerAddress, this.__Create_CustomerAddress());
        /// <summary>
        /// Builds the CustomerAddress object shape cheaply. No property or constructor shapes exist
        /// yet at this point.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.CustomerAddress> __Create_CustomerAddress()
        {
            // The two method groups become delegates bound to this and are not invoked here. The
            // properties and constructor are therefore created only when a consumer calls the
            // factories. Provider = this lets the shape resolve related shapes through this same
            // provider.
            global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.CustomerAddress> type = new()
            {
                PropertiesFactory = this.__CreateProperties_CustomerAddress,
                ConstructorFactory = this.__CreateConstructor_CustomerAddress,
                Provider = this,
            };
            // Returned as the general ITypeShape<CustomerAddress>. Callers needing object-specific
            // members must cast, as the DeclaringType entries above do for Customer.
            return type;
        }
    }
}
