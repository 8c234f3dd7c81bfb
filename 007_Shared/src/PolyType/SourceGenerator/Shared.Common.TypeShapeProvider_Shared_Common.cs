/*
 * Defines the member accessors that this PolyType shape provider uses to reach the shared entity
 * types. Each property getter and setter takes its target by ref and performs one direct member
 * access, so it has the same effects as writing that access by hand. Country construction happens
 * in two steps: the argument setters write into a SmallArgumentState tuple and mark each slot, and
 * CreateCountry then turns that state into an entity. The dictionary helpers follow one pattern
 * for each key/value pair: create, insert under one of three duplicate policies, then expose the
 * dictionary as read-only.
 */
#nullable enable

using global::PolyType.Abstractions;
using global::PolyType.SourceGenModel;
using global::Shared.Common.Entities;
using global::Shared.Common.Enums;
using global::Shared.Common.Filters;
using global::Data.Entities.Enums;
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Diagnostics.CodeAnalysis;
using global::System.Linq;
using global::System.Reflection;
using global::System.Runtime.InteropServices;
using global::PolyType;

namespace PolyType.SourceGenerator
{
    /// <summary>
    /// Provides a map of all <see cref="TypeShape"/> instances defined in inputs.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        private sealed partial class MemberAccessors
        {
            /// <summary>
            /// Company getters and setters forward straight to the matching property with no
            /// validation or conversion, so whatever the property does on get or set is what
            /// callers get. Because obj is passed by ref, a setter writes to the caller's variable;
            /// this differs from passing by value only if the entity is a value type.
            /// </summary>
            internal string GetCompanyName(ref Company obj)
            {
                return obj.Name;
            }
            /// <summary>
            /// No trimming, length check or null check happens here; the value, null included, is
            /// handed to the property as is.
            /// </summary>
            internal void  SetCompanyName(ref Company obj, string value)
            {
                obj.Name = value;
            }
            internal string GetCompanyAddress(ref Company obj)
            {
                return obj.Address;
            }
            internal void  SetCompanyAddress(ref Company obj, string value)
            {
                obj.Address = value;
            }
            internal string GetCompanyCity(ref Company obj)
            {
                return obj.City;
            }
            internal void  SetCompanyCity(ref Company obj, string value)
            {
                obj.City = value;
            }
            internal string GetCompanyPostalCode(ref Company obj)
            {
                return obj.PostalCode;
            }
            internal void  SetCompanyPostalCode(ref Company obj, string value)
            {
                obj.PostalCode = value;
            }
            /// <summary>
            /// CountryId is a nullable Guid, so a missing key travels as null rather than
            /// Guid.Empty; this accessor and the Country navigation accessor below act
            /// independently, and setting one does not touch the other.
            /// </summary>
            internal Guid? GetCompanyCountryId(ref Company obj)
            {
                return obj.CountryId;
            }
            internal void  SetCompanyCountryId(ref Company obj, Guid? value)
            {
                obj.CountryId = value;
            }
            internal string GetCompanyPhone(ref Company obj)
            {
                return obj.Phone;
            }
            internal void  SetCompanyPhone(ref Company obj, string value)
            {
                obj.Phone = value;
            }
            internal string GetCompanyGS1Prefix(ref Company obj)
            {
                return obj.GS1Prefix;
            }
            internal void  SetCompanyGS1Prefix(ref Company obj, string value)
            {
                obj.GS1Prefix = value;
            }
            internal string GetCompanyGln(ref Company obj)
            {
                return obj.Gln;
            }
            internal void  SetCompanyGln(ref Company obj, string value)
            {
                obj.Gln = value;
            }
            /// <summary>
            /// Reads the Country navigation property as it stands; nothing here loads it or keeps
            /// it in step with CountryId.
            /// </summary>
            internal Country GetCompanyCountry(ref Company obj)
            {
                return obj.Country;
            }
            internal void  SetCompanyCountry(ref Company obj, Country value)
            {
                obj.Country = value;
            }
            /// <summary>
            /// The audit block that starts here (Id, CreatedByUserId, UpdatedByUserId, CreatedAt,
            /// UpdatedAt, IsDeleted) repeats with the same types on Country, Customer and
            /// CustomerAddress, so keep those accessor groups matching when one changes.
            /// </summary>
            internal Guid? GetCompanyId(ref Company obj)
            {
                return obj.Id;
            }
            internal void  SetCompanyId(ref Company obj, Guid? value)
            {
                obj.Id = value;
            }
            internal Guid? GetCompanyCreatedByUserId(ref Company obj)
            {
                return obj.CreatedByUserId;
            }
            internal void  SetCompanyCreatedByUserId(ref Company obj, Guid? value)
            {
                obj.CreatedByUserId = value;
            }
            internal Guid? GetCompanyUpdatedByUserId(ref Company obj)
            {
                return obj.UpdatedByUserId;
            }
            internal void  SetCompanyUpdatedByUserId(ref Company obj, Guid? value)
            {
                obj.UpdatedByUserId = value;
            }
            /// <summary>
            /// CreatedAt is a non-nullable DateTime, so an unset value reads as DateTime.MinValue
            /// unless the entity initialises it; the accessor adds no Kind or time-zone handling.
            /// </summary>
            internal DateTime GetCompanyCreatedAt(ref Company obj)
            {
                return obj.CreatedAt;
            }
            internal void  SetCompanyCreatedAt(ref Company obj, DateTime value)
            {
                obj.CreatedAt = value;
            }
            internal DateTime GetCompanyUpdatedAt(ref Company obj)
            {
                return obj.UpdatedAt;
            }
            internal void  SetCompanyUpdatedAt(ref Company obj, DateTime value)
            {
                obj.UpdatedAt = value;
            }
            /// <summary>
            /// IsDeleted is read and written as a plain flag; the accessor does no filtering on it,
            /// so deleted entities are handled like any others.
            /// </summary>
            internal bool GetCompanyIsDeleted(ref Company obj)
            {
                return obj.IsDeleted;
            }
            internal void  SetCompanyIsDeleted(ref Company obj, bool value)
            {
                obj.IsDeleted = value;
            }
            /// <summary>
            /// Country property accessors mirror the argument accessors used by CreateCountry, but
            /// these act on an existing instance, while the Argument variants act on the tuple
            /// before any instance exists.
            /// </summary>
            internal string GetCountryName(ref Country obj)
            {
                return obj.Name;
            }
            internal void  SetCountryName(ref Country obj, string value)
            {
                obj.Name = value;
            }
            internal string GetCountryIso2(ref Country obj)
            {
                return obj.Iso2;
            }
            internal void  SetCountryIso2(ref Country obj, string value)
            {
                obj.Iso2 = value;
            }
            internal string GetCountryIso3(ref Country obj)
            {
                return obj.Iso3;
            }
            internal void  SetCountryIso3(ref Country obj, string value)
            {
                obj.Iso3 = value;
            }
            /// <summary>
            /// IsoNum is a string rather than a number, so leading zeros survive a get/set round
            /// trip unchanged.
            /// </summary>
            internal string GetCountryIsoNum(ref Country obj)
            {
                return obj.IsoNum;
            }
            internal void  SetCountryIsoNum(ref Country obj, string value)
            {
                obj.IsoNum = value;
            }
            /// <summary>
            /// As on the other entities, Id is a nullable Guid, so null is a valid value here and
            /// is distinct from Guid.Empty.
            /// </summary>
            internal Guid? GetCountryId(ref Country obj)
            {
                return obj.Id;
            }
            internal void  SetCountryId(ref Country obj, Guid? value)
            {
                obj.Id = value;
            }
            internal Guid? GetCountryCreatedByUserId(ref Country obj)
            {
                return obj.CreatedByUserId;
            }
            internal void  SetCountryCreatedByUserId(ref Country obj, Guid? value)
            {
                obj.CreatedByUserId = value;
            }
            internal Guid? GetCountryUpdatedByUserId(ref Country obj)
            {
                return obj.UpdatedByUserId;
            }
            internal void  SetCountryUpdatedByUserId(ref Country obj, Guid? value)
            {
                obj.UpdatedByUserId = value;
            }
            internal DateTime GetCountryCreatedAt(ref Country obj)
            {
                return obj.CreatedAt;
            }
            internal void  SetCountryCreatedAt(ref Country obj, DateTime value)
            {
                obj.CreatedAt = value;
            }
            internal DateTime GetCountryUpdatedAt(ref Country obj)
            {
                return obj.UpdatedAt;
            }
            internal void  SetCountryUpdatedAt(ref Country obj, DateTime value)
            {
                obj.UpdatedAt = value;
            }
            internal bool GetCountryIsDeleted(ref Country obj)
            {
                return obj.IsDeleted;
            }
            internal void  SetCountryIsDeleted(ref Country obj, bool value)
            {
                obj.IsDeleted = value;
            }
            /// <summary>
            /// Builds a Country from the state filled by the SetCountryArgument methods. The tuple
            /// holds ten values: Item1 to Item7, plus a nested Rest tuple for the last three,
            /// because a ValueTuple has at most seven direct items before Rest. Slot indices 0 to 9
            /// run in that order, so index 7 is Rest.Item1, 8 is Rest.Item2 and 9 is Rest.Item3.
            /// Example: after setting only Name (0) and Id (4), the result takes Name and Id from
            /// the state, Iso2, Iso3 and IsoNum receive the tuple's null defaults, and the audit
            /// fields keep the values the new instance starts with.
            /// </summary>
            internal Country CreateCountry(ref SmallArgumentState<(string, string, string, string, Guid?, Guid?, Guid?, (DateTime, DateTime, bool))> state)
            {
                // Slots 0 to 3 go into the object initializer and are assigned without checking
                // IsArgumentSet. A slot that was never set therefore still writes the tuple
                // default (null for these strings) into the property.
                var country = new global::Shared.Common.Entities.Country
                {
                    Name = state.Arguments.Item1,
                    Iso2 = state.Arguments.Item2,
                    Iso3 = state.Arguments.Item3,
                    IsoNum = state.Arguments.Item4,
                };
                // Slots from index 4 on are copied only when marked. An unset slot leaves the
                // property at whatever the new Country holds after construction, instead of
                // overwriting it with the tuple default.
                if (state.IsArgumentSet(4))
                {
                    country.Id = state.Arguments.Item5;
                }
                if (state.IsArgumentSet(5))
                {
                    country.CreatedByUserId = state.Arguments.Item6;
                }
                if (state.IsArgumentSet(6))
                {
                    country.UpdatedByUserId = state.Arguments.Item7;
                }
                // Index 7 and above live in the nested Rest tuple. The index passed to
                // IsArgumentSet must stay aligned with the slot being read, or a set value would
                // be skipped or applied under the wrong flag.
                if (state.IsArgumentSet(7))
                {
                    country.CreatedAt = state.Arguments.Rest.Item1;
                }
                if (state.IsArgumentSet(8))
                {
                    country.UpdatedAt = state.Arguments.Rest.Item2;
                }
                // Without the flag check, an unset argument would write the bool default false
                // over whatever the new instance holds.
                if (state.IsArgumentSet(9))
                {
                    country.IsDeleted = state.Arguments.Rest.Item3;
                }
                // The returned instance has only the properties assigned above changed; nothing is
                // validated before it is returned.
                return country;
            }
            /// <summary>
            /// Argument getters read the tuple slot directly and ignore the set flag, so reading a
            /// slot that was never written returns the tuple default (null here) rather than
            /// failing.
            /// </summary>
            internal string GetCountryArgumentName(ref SmallArgumentState<(string, string, string, string, Guid?, Guid?, Guid?, (DateTime, DateTime, bool))> state)
            {
                return state.Arguments.Item1;
            }
            /// <summary>
            /// Each argument setter writes its slot and then marks it; setting the same argument
            /// twice leaves only the last value in the slot.
            /// </summary>
            internal void  SetCountryArgumentName(ref SmallArgumentState<(string, string, string, string, Guid?, Guid?, Guid?, (DateTime, DateTime, bool))> state, string value)
            {
                state.Arguments.Item1 = value;
                // Index 0 pairs with Item1. This mark does not change what CreateCountry copies,
                // because CreateCountry reads slots 0 to 3 without consulting their flags.
                state.MarkArgumentSet(0);
            }
            internal string GetCountryArgumentIso2(ref SmallArgumentState<(string, string, string, string, Guid?, Guid?, Guid?, (DateTime, DateTime, bool))> state)
            {
                return state.Arguments.Item2;
            }
            internal void  SetCountryArgumentIso2(ref SmallArgumentState<(string, string, string, string, Guid?, Guid?, Guid?, (DateTime, DateTime, bool))> state, string value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }
            internal string GetCountryArgumentIso3(ref SmallArgumentState<(string, string, string, string, Guid?, Guid?, Guid?, (DateTime, DateTime, bool))> state)
            {
                return state.Arguments.Item3;
            }
            internal void  SetCountryArgumentIso3(ref SmallArgumentState<(string, string, string, string, Guid?, Guid?, Guid?, (DateTime, DateTime, bool))> state, string value)
            {
                state.Arguments.Item3 = value;
                state.MarkArgumentSet(2);
            }
            internal string GetCountryArgumentIsoNum(ref SmallArgumentState<(string, string, string, string, Guid?, Guid?, Guid?, (DateTime, DateTime, bool))> state)
            {
                return state.Arguments.Item4;
            }
            internal void  SetCountryArgumentIsoNum(ref SmallArgumentState<(string, string, string, string, Guid?, Guid?, Guid?, (DateTime, DateTime, bool))> state, string value)
            {
                state.Arguments.Item4 = value;
                // Index 3 is the last slot that CreateCountry copies without a flag check.
                state.MarkArgumentSet(3);
            }
            internal Guid? GetCountryArgumentId(ref SmallArgumentState<(string, string, string, string, Guid?, Guid?, Guid?, (DateTime, DateTime, bool))> state)
            {
                return state.Arguments.Item5;
            }
            internal void  SetCountryArgumentId(ref SmallArgumentState<(string, string, string, string, Guid?, Guid?, Guid?, (DateTime, DateTime, bool))> state, Guid? value)
            {
                state.Arguments.Item5 = value;
                // Index 4 is the first flag that CreateCountry consults; without this mark, a
                // value written to Item5 would be ignored when the Country is built.
                state.MarkArgumentSet(4);
            }
            internal Guid? GetCountryArgumentCreatedByUserId(ref SmallArgumentState<(string, string, string, string, Guid?, Guid?, Guid?, (DateTime, DateTime, bool))> state)
            {
                return state.Arguments.Item6;
            }
            internal void  SetCountryArgumentCreatedByUserId(ref SmallArgumentState<(string, string, string, string, Guid?, Guid?, Guid?, (DateTime, DateTime, bool))> state, Guid? value)
            {
                state.Arguments.Item6 = value;
                state.MarkArgumentSet(5);
            }
            internal Guid? GetCountryArgumentUpdatedByUserId(ref SmallArgumentState<(string, string, string, string, Guid?, Guid?, Guid?, (DateTime, DateTime, bool))> state)
            {
                return state.Arguments.Item7;
            }
            internal void  SetCountryArgumentUpdatedByUserId(ref SmallArgumentState<(string, string, string, string, Guid?, Guid?, Guid?, (DateTime, DateTime, bool))> state, Guid? value)
            {
                state.Arguments.Item7 = value;
                state.MarkArgumentSet(6);
            }
            /// <summary>
            /// CreatedAt lives in Rest.Item1 rather than in an eighth direct item; its matching
            /// flag index is 7.
            /// </summary>
            internal DateTime GetCountryArgumentCreatedAt(ref SmallArgumentState<(string, string, string, string, Guid?, Guid?, Guid?, (DateTime, DateTime, bool))> state)
            {
                return state.Arguments.Rest.Item1;
            }
            internal void  SetCountryArgumentCreatedAt(ref SmallArgumentState<(string, string, string, string, Guid?, Guid?, Guid?, (DateTime, DateTime, bool))> state, DateTime value)
            {
                state.Arguments.Rest.Item1 = value;
                // Index 7 is counted across the flattened tuple, so it addresses Rest.Item1 even
                // though that is the first element of the nested tuple.
                state.MarkArgumentSet(7);
            }
            internal DateTime GetCountryArgumentUpdatedAt(ref SmallArgumentState<(string, string, string, string, Guid?, Guid?, Guid?, (DateTime, DateTime, bool))> state)
            {
                return state.Arguments.Rest.Item2;
            }
            internal void  SetCountryArgumentUpdatedAt(ref SmallArgumentState<(string, string, string, string, Guid?, Guid?, Guid?, (DateTime, DateTime, bool))> state, DateTime value)
            {
                state.Arguments.Rest.Item2 = value;
                state.MarkArgumentSet(8);
            }
            internal bool GetCountryArgumentIsDeleted(ref SmallArgumentState<(string, string, string, string, Guid?, Guid?, Guid?, (DateTime, DateTime, bool))> state)
            {
                return state.Arguments.Rest.Item3;
            }
            internal void  SetCountryArgumentIsDeleted(ref SmallArgumentState<(string, string, string, string, Guid?, Guid?, Guid?, (DateTime, DateTime, bool))> state, bool value)
            {
                state.Arguments.Rest.Item3 = value;
                // Index 9 is the highest slot; it must match the IsArgumentSet(9) check in
                // CreateCountry for IsDeleted to be applied.
                state.MarkArgumentSet(9);
            }
            /// <summary>
            /// Customer accessors follow the same direct get/set pattern; Code, VatNumber, CAE and
            /// Gln pass through as strings with no format check in this layer.
            /// </summary>
            internal string GetCustomerCode(ref Customer obj)
            {
                return obj.Code;
            }
            internal void  SetCustomerCode(ref Customer obj, string value)
            {
                obj.Code = value;
            }
            internal string GetCustomerVatNumber(ref Customer obj)
            {
                return obj.VatNumber;
            }
            internal void  SetCustomerVatNumber(ref Customer obj, string value)
            {
                obj.VatNumber = value;
            }
            internal string GetCustomerName(ref Customer obj)
            {
                return obj.Name;
            }
            internal void  SetCustomerName(ref Customer obj, string value)
            {
                obj.Name = value;
            }
            internal Guid? GetCustomerCountryId(ref Customer obj)
            {
                return obj.CountryId;
            }
            internal void  SetCustomerCountryId(ref Customer obj, Guid? value)
            {
                obj.CountryId = value;
            }
            internal string GetCustomerPhone(ref Customer obj)
            {
                return obj.Phone;
            }
            internal void  SetCustomerPhone(ref Customer obj, string value)
            {
                obj.Phone = value;
            }
            internal string GetCustomerMobile(ref Customer obj)
            {
                return obj.Mobile;
            }
            internal void  SetCustomerMobile(ref Customer obj, string value)
            {
                obj.Mobile = value;
            }
            internal string GetCustomerEmail(ref Customer obj)
            {
                return obj.Email;
            }
            internal void  SetCustomerEmail(ref Customer obj, string value)
            {
                obj.Email = value;
            }
            internal string GetCustomerCAE(ref Customer obj)
            {
                return obj.CAE;
            }
            internal void  SetCustomerCAE(ref Customer obj, string value)
            {
                obj.CAE = value;
            }
            internal string GetCustomerGln(ref Customer obj)
            {
                return obj.Gln;
            }
            internal void  SetCustomerGln(ref Customer obj, string value)
            {
                obj.Gln = value;
            }
            /// <summary>
            /// IsActive here is a plain bool on the entity, unlike CustomerFilter.IsActive, which
            /// is bool? and can therefore also be null.
            /// </summary>
            internal bool GetCustomerIsActive(ref Customer obj)
            {
                return obj.IsActive;
            }
            internal void  SetCustomerIsActive(ref Customer obj, bool value)
            {
                obj.IsActive = value;
            }
            internal Country GetCustomerCountry(ref Customer obj)
            {
                return obj.Country;
            }
            internal void  SetCustomerCountry(ref Customer obj, Country value)
            {
                obj.Country = value;
            }
            /// <summary>
            /// Returns the list instance the entity holds, so adding to or removing from the result
            /// changes the Customer's addresses; a null list comes back as null.
            /// </summary>
            internal List<CustomerAddress> GetCustomerAddresses(ref Customer obj)
            {
                return obj.CustomerAddresses;
            }
            /// <summary>
            /// Replaces the whole list reference rather than merging into the existing list;
            /// addresses held only by the old list are no longer reachable from this Customer.
            /// </summary>
            internal void  SetCustomerAddresses(ref Customer obj, List<CustomerAddress> value)
            {
                obj.CustomerAddresses = value;
            }
            internal Guid? GetCustomerId(ref Customer obj)
            {
                return obj.Id;
            }
            internal void  SetCustomerId(ref Customer obj, Guid? value)
            {
                obj.Id = value;
            }
            internal Guid? GetCustomerCreatedByUserId(ref Customer obj)
            {
                return obj.CreatedByUserId;
            }
            internal void  SetCustomerCreatedByUserId(ref Customer obj, Guid? value)
            {
                obj.CreatedByUserId = value;
            }
            internal Guid? GetCustomerUpdatedByUserId(ref Customer obj)
            {
                return obj.UpdatedByUserId;
            }
            internal void  SetCustomerUpdatedByUserId(ref Customer obj, Guid? value)
            {
                obj.UpdatedByUserId = value;
            }
            internal DateTime GetCustomerCreatedAt(ref Customer obj)
            {
                return obj.CreatedAt;
            }
            internal void  SetCustomerCreatedAt(ref Customer obj, DateTime value)
            {
                obj.CreatedAt = value;
            }
            internal DateTime GetCustomerUpdatedAt(ref Customer obj)
            {
                return obj.UpdatedAt;
            }
            internal void  SetCustomerUpdatedAt(ref Customer obj, DateTime value)
            {
                obj.UpdatedAt = value;
            }
            internal bool GetCustomerIsDeleted(ref Customer obj)
            {
                return obj.IsDeleted;
            }
            internal void  SetCustomerIsDeleted(ref Customer obj, bool value)
            {
                obj.IsDeleted = value;
            }
            /// <summary>
            /// CustomerAddress carries both the CustomerId key and a nullable Customer navigation.
            /// These accessors set each one independently, so nothing here keeps them consistent.
            /// </summary>
            internal Guid? GetCustomerAddressCustomerId(ref CustomerAddress obj)
            {
                return obj.CustomerId;
            }
            internal void  SetCustomerAddressCustomerId(ref CustomerAddress obj, Guid? value)
            {
                obj.CustomerId = value;
            }
            /// <summary>
            /// The method name drops "Customer" twice but reads the CustomerAddressTypeCode
            /// property. Enum values pass through without range checks, so an undefined numeric
            /// value is stored as is.
            /// </summary>
            internal CustomerAddressTypeCode GetCustomerAddressTypeCode(ref CustomerAddress obj)
            {
                return obj.CustomerAddressTypeCode;
            }
            internal void  SetCustomerAddressTypeCode(ref CustomerAddress obj, CustomerAddressTypeCode value)
            {
                obj.CustomerAddressTypeCode = value;
            }
            internal string GetCustomerAddressName(ref CustomerAddress obj)
            {
                return obj.Name;
            }
            internal void  SetCustomerAddressName(ref CustomerAddress obj, string value)
            {
                obj.Name = value;
            }
            internal string GetCustomerAddressAddress(ref CustomerAddress obj)
            {
                return obj.Address;
            }
            internal void  SetCustomerAddressAddress(ref CustomerAddress obj, string value)
            {
                obj.Address = value;
            }
            internal string GetCustomerAddressAddress2(ref CustomerAddress obj)
            {
                return obj.Address2;
            }
            internal void  SetCustomerAddressAddress2(ref CustomerAddress obj, string value)
            {
                obj.Address2 = value;
            }
            internal string GetCustomerAddressCity(ref CustomerAddress obj)
            {
                return obj.City;
            }
            internal void  SetCustomerAddressCity(ref CustomerAddress obj, string value)
            {
                obj.City = value;
            }
            internal string GetCustomerAddressPostalCode(ref CustomerAddress obj)
            {
                return obj.PostalCode;
            }
            internal void  SetCustomerAddressPostalCode(ref CustomerAddress obj, string value)
            {
                obj.PostalCode = value;
            }
            internal Guid? GetCustomerAddressCountryId(ref CustomerAddress obj)
            {
                return obj.CountryId;
            }
            internal void  SetCustomerAddressCountryId(ref CustomerAddress obj, Guid? value)
            {
                obj.CountryId = value;
            }
            internal string GetCustomerAddressGln(ref CustomerAddress obj)
            {
                return obj.Gln;
            }
            internal void  SetCustomerAddressGln(ref CustomerAddress obj, string value)
            {
                obj.Gln = value;
            }
            /// <summary>
            /// Customer is declared nullable, so this getter can return null even under the
            /// nullable context, and callers must handle a missing back-reference.
            /// </summary>
            internal Customer? GetCustomerAddressCustomer(ref CustomerAddress obj)
            {
                return obj.Customer;
            }
            internal void  SetCustomerAddressCustomer(ref CustomerAddress obj, Customer? value)
            {
                obj.Customer = value;
            }
            internal Country GetCustomerAddressCountry(ref CustomerAddress obj)
            {
                return obj.Country;
            }
            internal void  SetCustomerAddressCountry(ref CustomerAddress obj, Country value)
            {
                obj.Country = value;
            }
            internal Guid? GetCustomerAddressId(ref CustomerAddress obj)
            {
                return obj.Id;
            }
            internal void  SetCustomerAddressId(ref CustomerAddress obj, Guid? value)
            {
                obj.Id = value;
            }
            internal Guid? GetCustomerAddressCreatedByUserId(ref CustomerAddress obj)
            {
                return obj.CreatedByUserId;
            }
            internal void  SetCustomerAddressCreatedByUserId(ref CustomerAddress obj, Guid? value)
            {
                obj.CreatedByUserId = value;
            }
            internal Guid? GetCustomerAddressUpdatedByUserId(ref CustomerAddress obj)
            {
                return obj.UpdatedByUserId;
            }
            internal void  SetCustomerAddressUpdatedByUserId(ref CustomerAddress obj, Guid? value)
            {
                obj.UpdatedByUserId = value;
            }
            internal DateTime GetCustomerAddressCreatedAt(ref CustomerAddress obj)
            {
                return obj.CreatedAt;
            }
            internal void  SetCustomerAddressCreatedAt(ref CustomerAddress obj, DateTime value)
            {
                obj.CreatedAt = value;
            }
            internal DateTime GetCustomerAddressUpdatedAt(ref CustomerAddress obj)
            {
                return obj.UpdatedAt;
            }
            internal void  SetCustomerAddressUpdatedAt(ref CustomerAddress obj, DateTime value)
            {
                obj.UpdatedAt = value;
            }
            internal bool GetCustomerAddressIsDeleted(ref CustomerAddress obj)
            {
                return obj.IsDeleted;
            }
            internal void  SetCustomerAddressIsDeleted(ref CustomerAddress obj, bool value)
            {
                obj.IsDeleted = value;
            }
            /// <summary>
            /// Filter flags are bool?, so they have three states (true, false and null), and null
            /// is read back exactly as stored.
            /// </summary>
            internal bool? GetCustomerFilterIsActive(ref CustomerFilter obj)
            {
                return obj.IsActive;
            }
            internal void  SetCustomerFilterIsActive(ref CustomerFilter obj, bool? value)
            {
                obj.IsActive = value;
            }
            internal bool? GetCustomerFilterHasPendingOrders(ref CustomerFilter obj)
            {
                return obj.HasPendingOrders;
            }
            internal void  SetCustomerFilterHasPendingOrders(ref CustomerFilter obj, bool? value)
            {
                obj.HasPendingOrders = value;
            }
            /// <summary>
            /// Returns the same dictionary typed as IReadOnlyDictionary. This is a reference
            /// conversion, not a copy, so later writes to obj remain visible through the result.
            /// </summary>
            internal IReadOnlyDictionary<Guid, decimal> AsReadOnlyGuidDecimalDictionary(Dictionary<Guid, decimal> obj)
            {
                return obj;
            }
            /// <summary>
            /// Creates an empty dictionary whose initial size and key comparer come from the
            /// construction options.
            /// </summary>
            internal Dictionary<Guid, decimal> CreateGuidDecimalDictionary(in CollectionConstructionOptions<Guid> options)
            {
                // A null Capacity becomes 0 through GetValueOrDefault, so there is no
                // preallocation and the dictionary grows as entries arrive. A null
                // EqualityComparer makes Dictionary use the default comparer for Guid. A negative
                // capacity would make the constructor throw ArgumentOutOfRangeException.
                return new Dictionary<Guid, decimal>(options.Capacity.GetValueOrDefault(), options.EqualityComparer);
            }
            /// <summary>
            /// Overwrite policy: the indexer replaces an existing value, so the last of several
            /// duplicate keys wins, and the method always reports success. Example: setting key K
            /// to 1.5 and then to 2.0 leaves a single entry, K mapped to 2.0.
            /// </summary>
            internal bool SetGuidDecimalEntry(ref Dictionary<Guid, decimal> dict, Guid key, decimal value)
            {
                dict[key] = value;
                return true;
            }
            /// <summary>
            /// First-wins policy: TryAdd returns false and keeps the existing value when the key is
            /// already present.
            /// </summary>
            internal bool TryAddGuidDecimalEntry(ref Dictionary<Guid, decimal> dict, Guid key, decimal value)
            {
                return dict.TryAdd(key, value);
            }
            /// <summary>
            /// Strict policy: Add throws ArgumentException on a duplicate key, so this method
            /// returns true only after adding a new key.
            /// </summary>
            internal bool AddGuidDecimalEntry(ref Dictionary<Guid, decimal> dict, Guid key, decimal value)
            {
                dict.Add(key, value);
                return true;
            }
            /// <summary>
            /// Same create, insert and read-only pattern for FulfillmentState values; the three
            /// insert methods differ only in how a repeated Guid key is treated (overwrite, keep
            /// first, or throw).
            /// </summary>
            internal IReadOnlyDictionary<Guid, FulfillmentState> AsReadOnlyGuidFulfillmentStateDictionary(Dictionary<Guid, FulfillmentState> obj)
            {
                return obj;
            }
            internal Dictionary<Guid, FulfillmentState> CreateGuidFulfillmentStateDictionary(in CollectionConstructionOptions<Guid> options)
            {
                return new Dictionary<Guid, FulfillmentState>(options.Capacity.GetValueOrDefault(), options.EqualityComparer);
            }
            internal bool SetGuidFulfillmentStateEntry(ref Dictionary<Guid, FulfillmentState> dict, Guid key, FulfillmentState value)
            {
                dict[key] = value;
                return true;
            }
            internal bool TryAddGuidFulfillmentStateEntry(ref Dictionary<Guid, FulfillmentState> dict, Guid key, FulfillmentState value)
            {
                return dict.TryAdd(key, value);
            }
            internal bool AddGuidFulfillmentStateEntry(ref Dictionary<Guid, FulfillmentState> dict, Guid key, FulfillmentState value)
            {
                dict.Add(key, value);
                return true;
            }
            /// <summary>
            /// String-keyed variant of the same pattern. Unlike a Guid key, a string key can be
            /// null, and Dictionary rejects a null key with ArgumentNullException in all three
            /// insert methods below.
            /// </summary>
            internal IReadOnlyDictionary<string, string> AsReadOnlyStringStringDictionary(Dictionary<string, string> obj)
            {
                return obj;
            }
            internal Dictionary<string, string> CreateStringStringDictionary(in CollectionConstructionOptions<string> options)
            {
                // Passing the options' comparer matters for strings: with a case-insensitive
                // comparer, "a" and "A" count as the same key, which changes when the insert
                // methods below meet a duplicate.
                return new Dictionary<string, string>(options.Capacity.GetValueOrDefault(), options.EqualityComparer);
            }
            internal bool SetStringStringEntry(ref Dictionary<string, string> dict, string key, string value)
            {
                dict[key] = value;
                return true;
            }
            /// <summary>
            /// Under a case-insensitive comparer, a second key that differs only in case makes this
            /// return false, and the first key and value are kept.
            /// </summary>
            internal bool TryAddStringStringEntry(ref Dictionary<string, string> dict, string key, string value)
            {
                return dict.TryAdd(key, value);
            }
            internal bool AddStringStringEntry(ref Dictionary<string, string> dict, string key, string value)
            {
                dict.Add(key, value);
                return true;
            }
            /// <summary>
            /// Document accessors come in triples: a getter, a setter, and a Member method that
            /// looks up the matching property by reflection. Unlike the other entities, these
            /// property types are nullable (Guid? and string?).
            /// </summary>
            internal Guid? GetDocumentTypeId(ref Document obj)
            {
                return obj.DocumentTypeId;
            }
            internal void  SetDocumentTypeId(ref Document obj, Guid? value)
            {
                obj.DocumentTypeId = value;
            }
            /// <summary>
            /// Looks the property up on every call; nothing is cached, so repeated calls repeat the
            /// reflection search.
            /// </summary>
            internal MemberInfo GetDocumentTypeIdMember()
            {
                // The flags include NonPublic and Instance, so a non-public instance property with
                // this name is found as well as a public one, while static properties are
                // excluded. The return type argument and the empty parameter-type array narrow the
                // match to a non-indexed property of that type; GetProperty returns null when
                // nothing matches.
                return typeof(global::Shared.Common.Entities.Document).GetProperty("DocumentTypeId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), [], null);
            }
            internal string? GetDocumentTypeCode(ref Document obj)
            {
                return obj.DocumentTypeCode;
            }
            internal void  SetDocumentTypeCode(ref Document obj, string? value)
            {
                obj.DocumentTypeCode = value;
            }
            /// <summary>
            /// The accessor is declared string?, but the lookup passes typeof(String), because
            /// nullable reference annotations do not change the runtime type.
            /// </summary>
            internal MemberInfo GetDocumentTypeCodeMember()
            {
                return typeof(global::Shared.Common.Entities.Document).GetProperty("DocumentTypeCode", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), [], null);
            }
            internal string? GetDocumentTypeDescription(ref Document obj)
            {
                return obj.DocumentTypeDescription;
            }
            internal void  SetDocumentTypeDescription(ref Document obj, string? value)
            {
                obj.DocumentTypeDescription = value;
            }
            internal MemberInfo GetDocumentTypeDescriptionMember()
            {
                return typeof(global::Shared.Common.Entities.Document).GetProperty("DocumentTypeDescription", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), [], null);
            }
            internal Guid? GetDocumentCreatedByEmployeeId(ref Document obj)
            {
                return obj.CreatedByEmployeeId;
            }
            internal void  SetDocumentCreatedByEmployeeId(ref Document obj, Guid? value)
            {
                obj.CreatedByEmployeeId = value;
            }
            /// <summary>
            /// Here Guid? is the runtime type Nullable&lt;Guid&gt;, unlike string? above, whose
            /// annotation disappears at runtime.
            /// </summary>
            internal MemberInfo GetDocumentCreatedByEmployeeIdMember()
            {
                return typeof(global::Shared.Common.Entities.Document).GetProperty("CreatedByEmployeeId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), [], null);
            }
            internal string? GetDocumentCreatedByEmployeeName(ref Document obj)
            {
                return obj.CreatedByEmployeeName;
            }
            internal void  SetDocumentCreatedByEmployeeName(ref Document obj, string? value)
            {
                obj.CreatedByEmployeeName = value;
            }
            internal MemberInfo GetDocumentCreatedByEmployeeNameMember()
            {
                return typeof(global::Shared.Common.Entities.Document).GetProperty("CreatedByEmployeeName", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), [], null);
            }
            /// <summary>
            /// Like CreatedByEmployeeId, this is a Guid? pair passed straight through, and null
            /// means no employee id is held.
            /// </summary>
            internal Guid? GetDocumentUpdatedByEmployeeId(ref Document obj)
            {
                return obj.UpdatedByEmployeeId;
            }
            internal void  SetDocumentUpdatedByEmployeeId(ref Document obj, Guid? value)
            {
                obj.UpdatedByEmployeeId = value;
            }
        }
    }
}
