#pragma warning disable

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_CustomerAddress() => new global::PolyType.Abstractions.IPropertyShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, global::System.Nullable<global::System.Guid>>
            {
                Position = 0,
                Name = "CustomerId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)this.CustomerAddress,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.CustomerAddress obj) => obj.CustomerId,
                Setter = static (ref global::Shared.Common.Entities.CustomerAddress obj, global::System.Nullable<global::System.Guid> value) => obj.CustomerId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("CustomerId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, global::Shared.Common.Enums.CustomerAddressTypeCode>
            {
                Position = 1,
                Name = "CustomerAddressTypeCode",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)this.CustomerAddress,
                PropertyType = this.CustomerAddressTypeCode,
                Getter = static (ref global::Shared.Common.Entities.CustomerAddress obj) => obj.CustomerAddressTypeCode,
                Setter = static (ref global::Shared.Common.Entities.CustomerAddress obj, global::Shared.Common.Enums.CustomerAddressTypeCode value) => obj.CustomerAddressTypeCode = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("CustomerAddressTypeCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.CustomerAddressTypeCode), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, string>
            {
                Position = 2,
                Name = "Name",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)this.CustomerAddress,
                PropertyType = this.String,
                Getter = static (ref global::Shared.Common.Entities.CustomerAddress obj) => obj.Name,
                Setter = static (ref global::Shared.Common.Entities.CustomerAddress obj, string value) => obj.Name = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, string>
            {
                Position = 3,
                Name = "Address",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)this.CustomerAddress,
                PropertyType = this.String,
                Getter = static (ref global::Shared.Common.Entities.CustomerAddress obj) => obj.Address,
                Setter = static (ref global::Shared.Common.Entities.CustomerAddress obj, string value) => obj.Address = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("Address", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, string>
            {
                Position = 4,
                Name = "Address2",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)this.CustomerAddress,
                PropertyType = this.String,
                Getter = static (ref global::Shared.Common.Entities.CustomerAddress obj) => obj.Address2,
                Setter = static (ref global::Shared.Common.Entities.CustomerAddress obj, string value) => obj.Address2 = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("Address2", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, string>
            {
                Position = 5,
                Name = "City",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)this.CustomerAddress,
                PropertyType = this.String,
                Getter = static (ref global::Shared.Common.Entities.CustomerAddress obj) => obj.City,
                Setter = static (ref global::Shared.Common.Entities.CustomerAddress obj, string value) => obj.City = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("City", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, string>
            {
                Position = 6,
                Name = "PostalCode",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)this.CustomerAddress,
                PropertyType = this.String,
                Getter = static (ref global::Shared.Common.Entities.CustomerAddress obj) => obj.PostalCode,
                Setter = static (ref global::Shared.Common.Entities.CustomerAddress obj, string value) => obj.PostalCode = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("PostalCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, global::System.Nullable<global::System.Guid>>
            {
                Position = 7,
                Name = "CountryId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)this.CustomerAddress,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.CustomerAddress obj) => obj.CountryId,
                Setter = static (ref global::Shared.Common.Entities.CustomerAddress obj, global::System.Nullable<global::System.Guid> value) => obj.CountryId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("CountryId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, string>
            {
                Position = 8,
                Name = "Gln",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)this.CustomerAddress,
                PropertyType = this.String,
                Getter = static (ref global::Shared.Common.Entities.CustomerAddress obj) => obj.Gln,
                Setter = static (ref global::Shared.Common.Entities.CustomerAddress obj, string value) => obj.Gln = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("Gln", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, global::Shared.Common.Entities.Customer>
            {
                Position = 9,
                Name = "Customer",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)this.CustomerAddress,
                PropertyType = this.Customer,
                Getter = static (ref global::Shared.Common.Entities.CustomerAddress obj) => obj.Customer,
                Setter = static (ref global::Shared.Common.Entities.CustomerAddress obj, global::Shared.Common.Entities.Customer value) => obj.Customer = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("Customer", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Customer), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, global::Shared.Common.Entities.Country>
            {
                Position = 10,
                Name = "Country",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)this.CustomerAddress,
                PropertyType = this.Country,
                Getter = static (ref global::Shared.Common.Entities.CustomerAddress obj) => obj.Country,
                Setter = static (ref global::Shared.Common.Entities.CustomerAddress obj, global::Shared.Common.Entities.Country value) => obj.Country = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("Country", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Country), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, global::System.Nullable<global::System.Guid>>
            {
                Position = 11,
                Name = "Id",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)this.CustomerAddress,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.CustomerAddress obj) => obj.Id,
                Setter = static (ref global::Shared.Common.Entities.CustomerAddress obj, global::System.Nullable<global::System.Guid> value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, global::System.Nullable<global::System.Guid>>
            {
                Position = 12,
                Name = "CreatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)this.CustomerAddress,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.CustomerAddress obj) => obj.CreatedByUserId,
                Setter = static (ref global::Shared.Common.Entities.CustomerAddress obj, global::System.Nullable<global::System.Guid> value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, global::System.Nullable<global::System.Guid>>
            {
                Position = 13,
                Name = "UpdatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)this.CustomerAddress,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.CustomerAddress obj) => obj.UpdatedByUserId,
                Setter = static (ref global::Shared.Common.Entities.CustomerAddress obj, global::System.Nullable<global::System.Guid> value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, global::System.DateTime>
            {
                Position = 14,
                Name = "CreatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)this.CustomerAddress,
                PropertyType = this.DateTime,
                Getter = static (ref global::Shared.Common.Entities.CustomerAddress obj) => obj.CreatedAt,
                Setter = static (ref global::Shared.Common.Entities.CustomerAddress obj, global::System.DateTime value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, global::System.DateTime>
            {
                Position = 15,
                Name = "UpdatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)this.CustomerAddress,
                PropertyType = this.DateTime,
                Getter = static (ref global::Shared.Common.Entities.CustomerAddress obj) => obj.UpdatedAt,
                Setter = static (ref global::Shared.Common.Entities.CustomerAddress obj, global::System.DateTime value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, bool>
            {
                Position = 16,
                Name = "IsDeleted",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)this.CustomerAddress,
                PropertyType = this.Boolean,
                Getter = static (ref global::Shared.Common.Entities.CustomerAddress obj) => obj.IsDeleted,
                Setter = static (ref global::Shared.Common.Entities.CustomerAddress obj, bool value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        };

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_CustomerAddress() =>
            new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.CustomerAddress, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)this.CustomerAddress,
                DefaultConstructor = static () => new global::Shared.Common.Entities.CustomerAddress(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };

        /// <summary>
        /// Gets the Shared.Common.Enums.CustomerAddressTypeCode type shape.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Enums.CustomerAddressTypeCode> CustomerAddressTypeCode => __CustomerAddressTypeCode ?? this.__Init_Singleton<global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Enums.CustomerAddressTypeCode>>(ref __CustomerAddressTypeCode, __Create_CustomerAddressTypeCode());

        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Enums.CustomerAddressTypeCode> __Create_CustomerAddressTypeCode()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Shared.Common.Enums.CustomerAddressTypeCode, int> { UnderlyingTypeFactory = () => this.Int32, Members = __CreateMemberDictionary_CustomerAddressTypeCode() };
            ((global::PolyType.SourceGenModel.SourceGenTypeShape<global::Shared.Common.Enums.CustomerAddressTypeCode>)result).Provider = this;
            return result;
        }

        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_CustomerAddressTypeCode() => new global::System.Collections.Generic.Dictionary<string, int>
        {
            ["Fiscal"] = 0,
            ["Shipping"] = 1,
        };

        /// <summary>
        /// Gets the System.DateTime type shape.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::System.DateTime> DateTime => __DateTime ?? this.__Init_Singleton<global::PolyType.Abstractions.ITypeShape<global::System.DateTime>>(ref __DateTime, __Create_DateTime());

        private global::PolyType.Abstractions.ITypeShape<global::System.DateTime> __Create_DateTime()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::System.DateTime>();
            ((global::PolyType.SourceGenModel.SourceGenTypeShape<global::System.DateTime>)result).Provider = this;
            return result;
        }

        /// <summary>
        /// Gets the System.Decimal type shape.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<decimal> Decimal => __Decimal ?? this.__Init_Singleton<global::PolyType.Abstractions.ITypeShape<decimal>>(ref __Decimal, __Create_Decimal());

        private global::PolyType.Abstractions.ITypeShape<decimal> __Create_Decimal()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<decimal>();
            ((global::PolyType.SourceGenModel.SourceGenTypeShape<decimal>)result).Provider = this;
            return result;
        }

        /// <summary>
        /// Gets the Shared.Common.Entities.Document type shape.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.Document> Document => __Document ?? this.__Init_Singleton<global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.Document>>(ref __Document, __Create_Document());
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.Document> __Create_Document()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.Document>
            {
                PropertiesFactory = __CreateProperties_Document,
                ConstructorFactory = __CreateConstructor_Document,
            };
            ((global::PolyType.SourceGenModel.SourceGenTypeShape<global::Shared.Common.Entities.Document>)result).Provider = this;
            return result;
        }
    }
}
#pragma warning restore
