#nullable enable annotations
#pragma warning disable

namespace PolyType.SourceGenerator
{
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using global::Shared.Common.Entities;
    using global::Shared.Common.Enums;
    using global::Shared.Common.Filters;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        private IPropertyShape[] __CreateProperties_CustomerAddress() => 
        [
            new SourceGenPropertyShape<CustomerAddress, global::System.Nullable<global::System.Guid>> 
            {
                Position = 0,
                Name = "CustomerId",
                DeclaringType = (IObjectTypeShape<CustomerAddress>)this.CustomerAddress,
                PropertyType = this.Nullable_Guid,
                Getter = static obj => obj.CustomerId,
                Setter = static (ref obj, value) => obj.CustomerId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("CustomerId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<CustomerAddress, global::Shared.Common.Enums.CustomerAddressTypeCode> 
            {
                Position = 1,
                Name = "CustomerAddressTypeCode",
                DeclaringType = (IObjectTypeShape<CustomerAddress>)this.CustomerAddress,
                PropertyType = this.CustomerAddressTypeCode,
                Getter = static obj => obj.CustomerAddressTypeCode,
                Setter = static (ref obj, value) => obj.CustomerAddressTypeCode = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("CustomerAddressTypeCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.CustomerAddressTypeCode), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<CustomerAddress, string> 
            {
                Position = 2,
                Name = "Name",
                DeclaringType = (IObjectTypeShape<CustomerAddress>)this.CustomerAddress,
                PropertyType = this.String,
                Getter = static obj => obj.Name,
                Setter = static (ref obj, value) => obj.Name = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<CustomerAddress, string> 
            {
                Position = 3,
                Name = "Address",
                DeclaringType = (IObjectTypeShape<CustomerAddress>)this.CustomerAddress,
                PropertyType = this.String,
                Getter = static obj => obj.Address,
                Setter = static (ref obj, value) => obj.Address = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("Address", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<CustomerAddress, string> 
            {
                Position = 4,
                Name = "Address2",
                DeclaringType = (IObjectTypeShape<CustomerAddress>)this.CustomerAddress,
                PropertyType = this.String,
                Getter = static obj => obj.Address2,
                Setter = static (ref obj, value) => obj.Address2 = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("Address2", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<CustomerAddress, string> 
            {
                Position = 5,
                Name = "City",
                DeclaringType = (IObjectTypeShape<CustomerAddress>)this.CustomerAddress,
                PropertyType = this.String,
                Getter = static obj => obj.City,
                Setter = static (ref obj, value) => obj.City = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("City", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<CustomerAddress, string> 
            {
                Position = 6,
                Name = "PostalCode",
                DeclaringType = (IObjectTypeShape<CustomerAddress>)this.CustomerAddress,
                PropertyType = this.String,
                Getter = static obj => obj.PostalCode,
                Setter = static (ref obj, value) => obj.PostalCode = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("PostalCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<CustomerAddress, global::System.Nullable<global::System.Guid>> 
            {
                Position = 7,
                Name = "CountryId",
                DeclaringType = (IObjectTypeShape<CustomerAddress>)this.CustomerAddress,
                PropertyType = this.Nullable_Guid,
                Getter = static obj => obj.CountryId,
                Setter = static (ref obj, value) => obj.CountryId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("CountryId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<CustomerAddress, string> 
            {
                Position = 8,
                Name = "Gln",
                DeclaringType = (IObjectTypeShape<CustomerAddress>)this.CustomerAddress,
                PropertyType = this.String,
                Getter = static obj => obj.Gln,
                Setter = static (ref obj, value) => obj.Gln = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("Gln", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<CustomerAddress, global::Shared.Common.Entities.Customer> 
            {
                Position = 9,
                Name = "Customer",
                DeclaringType = (IObjectTypeShape<CustomerAddress>)this.CustomerAddress,
                PropertyType = this.Customer,
                Getter = static obj => obj.Customer,
                Setter = static (ref obj, value) => obj.Customer = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("Customer", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Customer), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<CustomerAddress, global::Shared.Common.Entities.Country> 
            {
                Position = 10,
                Name = "Country",
                DeclaringType = (IObjectTypeShape<CustomerAddress>)this.CustomerAddress,
                PropertyType = this.Country,
                Getter = static obj => obj.Country,
                Setter = static (ref obj, value) => obj.Country = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("Country", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Country), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<CustomerAddress, global::System.Nullable<global::System.Guid>> 
            {
                Position = 11,
                Name = "Id",
                DeclaringType = (IObjectTypeShape<CustomerAddress>)this.CustomerAddress,
                PropertyType = this.Nullable_Guid,
                Getter = static obj => obj.Id,
                Setter = static (ref obj, value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<CustomerAddress, global::System.Nullable<global::System.Guid>> 
            {
                Position = 12,
                Name = "CreatedByUserId",
                DeclaringType = (IObjectTypeShape<CustomerAddress>)this.CustomerAddress,
                PropertyType = this.Nullable_Guid,
                Getter = static obj => obj.CreatedByUserId,
                Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<CustomerAddress, global::System.Nullable<global::System.Guid>> 
            {
                Position = 13,
                Name = "UpdatedByUserId",
                DeclaringType = (IObjectTypeShape<CustomerAddress>)this.CustomerAddress,
                PropertyType = this.Nullable_Guid,
                Getter = static obj => obj.UpdatedByUserId,
                Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<CustomerAddress, global::System.DateTime> 
            {
                Position = 14,
                Name = "CreatedAt",
                DeclaringType = (IObjectTypeShape<CustomerAddress>)this.CustomerAddress,
                PropertyType = this.DateTime,
                Getter = static obj => obj.CreatedAt,
                Setter = static (ref obj, value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<CustomerAddress, global::System.DateTime> 
            {
                Position = 15,
                Name = "UpdatedAt",
                DeclaringType = (IObjectTypeShape<CustomerAddress>)this.CustomerAddress,
                PropertyType = this.DateTime,
                Getter = static obj => obj.UpdatedAt,
                Setter = static (ref obj, value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<CustomerAddress, bool> 
            {
                Position = 16,
                Name = "IsDeleted",
                DeclaringType = (IObjectTypeShape<CustomerAddress>)this.CustomerAddress,
                PropertyType = this.Boolean,
                Getter = static obj => obj.IsDeleted,
                Setter = static (ref obj, value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        ];

        private IConstructorShape __CreateConstructor_CustomerAddress() => new SourceGenConstructorShape<CustomerAddress, EmptyArgumentState>
        {
            DeclaringType = (IObjectTypeShape<CustomerAddress>)this.CustomerAddress,
            DefaultConstructor = static () => new global::Shared.Common.Entities.CustomerAddress(),
            MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };

        public ITypeShape<CustomerAddressTypeCode> CustomerAddressTypeCode => 
            __CustomerAddressTypeCode ?? 
            this.__Init_Singleton(ref __CustomerAddressTypeCode, __Create_CustomerAddressTypeCode());

        private ITypeShape<CustomerAddressTypeCode> __Create_CustomerAddressTypeCode() => new SourceGenEnumTypeShape<CustomerAddressTypeCode, int>
        {
            UnderlyingTypeFactory = () => this.Int32,
            Provider = this,
            Members = __CreateMemberDictionary_CustomerAddressTypeCode(),
        };

        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_CustomerAddressTypeCode() => new global::System.Collections.Generic.Dictionary<string, int>
        {
            ["Fiscal"] = (int)global::Shared.Common.Enums.CustomerAddressTypeCode.Fiscal,
            ["Shipping"] = (int)global::Shared.Common.Enums.CustomerAddressTypeCode.Shipping,
        };

        public ITypeShape<CustomerFilter> CustomerFilter => 
            __CustomerFilter ?? 
            this.__Init_Singleton(ref __CustomerFilter, __Create_CustomerFilter());

        private ITypeShape<CustomerFilter> __Create_CustomerFilter() => new SourceGenObjectTypeShape<CustomerFilter>
        {
            Provider = this,
            PropertiesFactory = __CreateProperties_CustomerFilter,
            ConstructorFactory = __CreateConstructor_CustomerFilter,
        };
    }
}
