/*
 * Describes the Supplier entity to the PolyType shape system, as one part of the partial provider
 * class TypeShapeProvider_QR. One method builds an array of property shapes, each pairing a name
 * and a position with a strongly typed getter and setter and a lazy reflection lookup. The other
 * builds a constructor shape that creates a Supplier through its parameterless constructor. Both
 * methods link to other shapes held by the same provider, such as Supplier, String, Nullable_Guid
 * and List_EggProducerSite. Those members must therefore be readable whenever either method runs.
 */
#pragma warning disable CA1067 // Member overrides object.Equals(object) but does not override IEquatable<T>.Equals(T)
#pragma warning disable CS0162 // Unreachable code detected
#pragma warning disable CS0618 // Using obsolete members
#pragma warning disable CS0649 // Field is never assigned to, and will always have its default value
#pragma warning disable CS8974 // Converting method group to non-delegate type
#pragma warning disable IDE0059 // Unnecessary assignment of a value
#pragma warning disable RCS1021 // Convert lambda expression body to expression-bodied lambda
#pragma warning disable RS0005 // Symbol is part of the obsolete Public API
#pragma warning disable SA1129 // Do not use default value type constructor
#pragma warning disable SA1312 // Variable names should begin with lower-case letter

namespace PolyType.SourceGenerator
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Diagnostics.CodeAnalysis;
    using System.Formats.Asn1;
    using System.IO.Compression;
    using System.Linq.Expressions;
    using System.Numerics;
    using System.Reflection;
    using System.Reflection.Metadata;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Text.Json;
    using System.Text.Json.Nodes;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using Nerdbank.MessagePack;
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;

    using global::Shared.Common.Entities;

    internal sealed partial class TypeShapeProvider_QR : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Returns a new array of 22 property shapes on each call, with positions 0 to 21. Every
        /// entry's DeclaringType reads the provider's Supplier member and casts it to
        /// IObjectTypeShape&lt;Supplier&gt;. If that member holds any other kind of shape, the cast
        /// throws an InvalidCastException while the array is being built, before anything is
        /// returned. Each PropertyType likewise reads another shape member of this provider, so
        /// those members must be usable at that moment.
        /// </summary>
        private IPropertyShape[] __CreateProperties_Supplier()
        {
            // Each Position equals the element's index in this array: Code is element 0, Id is
            // element 16 and IsDeleted is element 21. Moving, adding or removing an entry without
            // renumbering the rest would break that match. Positions 16 to 21 describe members
            // declared on BaseDbEntity. Their MemberInfoFactory therefore looks them up on
            // BaseDbEntity, while their DeclaringType is still the Supplier shape, so inherited
            // members appear as part of Supplier.
            return new IPropertyShape[]
            {
                new SourceGenPropertyShape<Supplier, string>
                {
                    // Every entry uses the same pattern. Getter and Setter are static lambdas that
                    // take the instance by ref and read or write the property directly, with no
                    // reflection. For reference-typed values the setter adds "value!", which
                    // silences the nullable warning but checks nothing at runtime.
                    // MemberInfoFactory calls GetProperty only when invoked, matching by name,
                    // exact return type and an empty index list, and yields null if nothing
                    // matches. Only the string, bool and DateTime entries set both non-nullable
                    // flags; the Guid?, Country and List entries leave them at their defaults.
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (IObjectTypeShape<Supplier>)Supplier,
                    PropertyType = String,
                    Getter = static (ref arg) => arg.Code,
                    Setter = static (ref arg, value) => arg.Code = value!,
                    MemberInfoFactory = static() => typeof(global::Shared.Common.Entities.Supplier).GetProperty("Code", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<Supplier, string>
                {
                    Position = 1,
                    Name = "VatNumber",
                    DeclaringType = (IObjectTypeShape<Supplier>)Supplier,
                    PropertyType = String,
                    Getter = static (ref arg) => arg.VatNumber,
                    Setter = static (ref arg, value) => arg.VatNumber = value!,
                    MemberInfoFactory = static() => typeof(global::Shared.Common.Entities.Supplier).GetProperty("VatNumber", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<Supplier, string>
                {
                    Position = 2,
                    Name = "Name",
                    DeclaringType = (IObjectTypeShape<Supplier>)Supplier,
                    PropertyType = String,
                    Getter = static (ref arg) => arg.Name,
                    Setter = static (ref arg, value) => arg.Name = value!,
                    MemberInfoFactory = static() => typeof(global::Shared.Common.Entities.Supplier).GetProperty("Name", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<Supplier, string>
                {
                    Position = 3,
                    Name = "Address",
                    DeclaringType = (IObjectTypeShape<Supplier>)Supplier,
                    PropertyType = String,
                    Getter = static (ref arg) => arg.Address,
                    Setter = static (ref arg, value) => arg.Address = value!,
                    MemberInfoFactory = static() => typeof(global::Shared.Common.Entities.Supplier).GetProperty("Address", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<Supplier, string>
                {
                    Position = 4,
                    Name = "Address2",
                    DeclaringType = (IObjectTypeShape<Supplier>)Supplier,
                    PropertyType = String,
                    Getter = static (ref arg) => arg.Address2,
                    Setter = static (ref arg, value) => arg.Address2 = value!,
                    MemberInfoFactory = static() => typeof(global::Shared.Common.Entities.Supplier).GetProperty("Address2", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<Supplier, string>
                {
                    Position = 5,
                    Name = "City",
                    DeclaringType = (IObjectTypeShape<Supplier>)Supplier,
                    PropertyType = String,
                    Getter = static (ref arg) => arg.City,
                    Setter = static (ref arg, value) => arg.City = value!,
                    MemberInfoFactory = static() => typeof(global::Shared.Common.Entities.Supplier).GetProperty("City", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<Supplier, string>
                {
                    Position = 6,
                    Name = "PostalCode",
                    DeclaringType = (IObjectTypeShape<Supplier>)Supplier,
                    PropertyType = String,
                    Getter = static (ref arg) => arg.PostalCode,
                    Setter = static (ref arg, value) => arg.PostalCode = value!,
                    MemberInfoFactory = static() => typeof(global::Shared.Common.Entities.Supplier).GetProperty("PostalCode", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<Supplier, Guid?>
                {
                    Position = 7,
                    Name = "CountryId",
                    DeclaringType = (IObjectTypeShape<Supplier>)Supplier,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref arg) => arg.CountryId,
                    Setter = static (ref arg, value) => arg.CountryId = value,
                    MemberInfoFactory = static() => typeof(global::Shared.Common.Entities.Supplier).GetProperty("CountryId", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(Guid?), Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<Supplier, string>
                {
                    Position = 8,
                    Name = "Phone",
                    DeclaringType = (IObjectTypeShape<Supplier>)Supplier,
                    PropertyType = String,
                    Getter = static (ref arg) => arg.Phone,
                    Setter = static (ref arg, value) => arg.Phone = value!,
                    MemberInfoFactory = static() => typeof(global::Shared.Common.Entities.Supplier).GetProperty("Phone", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<Supplier, string>
                {
                    Position = 9,
                    Name = "Mobile",
                    DeclaringType = (IObjectTypeShape<Supplier>)Supplier,
                    PropertyType = String,
                    Getter = static (ref arg) => arg.Mobile,
                    Setter = static (ref arg, value) => arg.Mobile = value!,
                    MemberInfoFactory = static() => typeof(global::Shared.Common.Entities.Supplier).GetProperty("Mobile", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<Supplier, string>
                {
                    Position = 10,
                    Name = "Email",
                    DeclaringType = (IObjectTypeShape<Supplier>)Supplier,
                    PropertyType = String,
                    Getter = static (ref arg) => arg.Email,
                    Setter = static (ref arg, value) => arg.Email = value!,
                    MemberInfoFactory = static() => typeof(global::Shared.Common.Entities.Supplier).GetProperty("Email", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<Supplier, string>
                {
                    Position = 11,
                    Name = "CAE",
                    DeclaringType = (IObjectTypeShape<Supplier>)Supplier,
                    PropertyType = String,
                    Getter = static (ref arg) => arg.CAE,
                    Setter = static (ref arg, value) => arg.CAE = value!,
                    MemberInfoFactory = static() => typeof(global::Shared.Common.Entities.Supplier).GetProperty("CAE", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<Supplier, bool>
                {
                    Position = 12,
                    Name = "IsActive",
                    DeclaringType = (IObjectTypeShape<Supplier>)Supplier,
                    PropertyType = Boolean,
                    Getter = static (ref arg) => arg.IsActive,
                    Setter = static (ref arg, value) => arg.IsActive = value,
                    MemberInfoFactory = static() => typeof(global::Shared.Common.Entities.Supplier).GetProperty("IsActive", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<Supplier, Country>
                {
                    Position = 13,
                    Name = "Country",
                    DeclaringType = (IObjectTypeShape<Supplier>)Supplier,
                    PropertyType = Country,
                    Getter = static (ref arg) => arg.Country,
                    Setter = static (ref arg, value) => arg.Country = value!,
                    MemberInfoFactory = static() => typeof(global::Shared.Common.Entities.Supplier).GetProperty("Country", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(Country), Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<Supplier, List<EggProducerSite>>
                {
                    Position = 14,
                    Name = "EggProducerSites",
                    DeclaringType = (IObjectTypeShape<Supplier>)Supplier,
                    PropertyType = List_EggProducerSite,
                    Getter = static (ref arg) => arg.EggProducerSites,
                    Setter = static (ref arg, value) => arg.EggProducerSites = value!,
                    MemberInfoFactory = static() => typeof(global::Shared.Common.Entities.Supplier).GetProperty("EggProducerSites", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(List<EggProducerSite>), Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<Supplier, List<SupplierProductType>>
                {
                    Position = 15,
                    Name = "SupplierProductTypes",
                    DeclaringType = (IObjectTypeShape<Supplier>)Supplier,
                    PropertyType = List_SupplierProductType,
                    Getter = static (ref arg) => arg.SupplierProductTypes,
                    Setter = static (ref arg, value) => arg.SupplierProductTypes = value!,
                    MemberInfoFactory = static() => typeof(global::Shared.Common.Entities.Supplier).GetProperty("SupplierProductTypes", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(List<SupplierProductType>), Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<Supplier, Guid?>
                {
                    Position = 16,
                    Name = "Id",
                    DeclaringType = (IObjectTypeShape<Supplier>)Supplier,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref arg) => arg.Id,
                    Setter = static (ref arg, value) => arg.Id = value,
                    MemberInfoFactory = static() => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(Guid?), Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<Supplier, Guid?>
                {
                    Position = 17,
                    Name = "CreatedByUserId",
                    DeclaringType = (IObjectTypeShape<Supplier>)Supplier,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref arg) => arg.CreatedByUserId,
                    Setter = static (ref arg, value) => arg.CreatedByUserId = value,
                    MemberInfoFactory = static() => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(Guid?), Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<Supplier, Guid?>
                {
                    Position = 18,
                    Name = "UpdatedByUserId",
                    DeclaringType = (IObjectTypeShape<Supplier>)Supplier,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref arg) => arg.UpdatedByUserId,
                    Setter = static (ref arg, value) => arg.UpdatedByUserId = value,
                    MemberInfoFactory = static() => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(Guid?), Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<Supplier, DateTime>
                {
                    Position = 19,
                    Name = "CreatedAt",
                    DeclaringType = (IObjectTypeShape<Supplier>)Supplier,
                    PropertyType = DateTime,
                    Getter = static (ref arg) => arg.CreatedAt,
                    Setter = static (ref arg, value) => arg.CreatedAt = value,
                    MemberInfoFactory = static() => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(DateTime), Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<Supplier, DateTime>
                {
                    Position = 20,
                    Name = "UpdatedAt",
                    DeclaringType = (IObjectTypeShape<Supplier>)Supplier,
                    PropertyType = DateTime,
                    Getter = static (ref arg) => arg.UpdatedAt,
                    Setter = static (ref arg, value) => arg.UpdatedAt = value,
                    MemberInfoFactory = static() => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(DateTime), Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<Supplier, bool>
                {
                    Position = 21,
                    Name = "IsDeleted",
                    DeclaringType = (IObjectTypeShape<Supplier>)Supplier,
                    PropertyType = Boolean,
                    Getter = static (ref arg) => arg.IsDeleted,
                    Setter = static (ref arg, value) => arg.IsDeleted = value,
                    MemberInfoFactory = static() => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// Builds the single constructor shape for Supplier on each call. Like the property method,
        /// it reads the provider's Supplier member and casts it to
        /// IObjectTypeShape&lt;Supplier&gt;, so it shares the same rule on that member's type.
        /// EmptyArgumentState is used as the argument state type because the constructor takes no
        /// arguments. A consumer that creates a Supplier this way gets a new instance whose
        /// properties can then be filled one by one through the setters in the property array.
        /// </summary>
        private IConstructorShape __CreateConstructor_Supplier()
        {
            // DefaultConstructor calls new Supplier() directly, so creating an instance needs no
            // reflection. MethodBaseFactory is separate and runs only when invoked: it asks
            // reflection for an instance constructor with no parameters, public or not, and yields
            // null if none is found. IsPublic is fixed at true here and is not read back from that
            // lookup.
            return new SourceGenConstructorShape<Supplier, EmptyArgumentState>
            {
                DeclaringType = (IObjectTypeShape<Supplier>)Supplier,
                DefaultConstructor = () => new global::Shared.Common.Entities.Supplier(),
                MethodBaseFactory = static() => typeof(global::Shared.Common.Entities.Supplier).GetConstructor(BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
    }
}
