/*
 * Describes every listed property of the Location entity as an array of property shapes, so
 * consumers can read and write each one through static delegates instead of reflection.
 * __CreateProperties_Location builds all entries in one array initializer. Each entry pairs a name
 * and a zero-based Position with this provider's shape for the property's type. It also holds a
 * getter and setter delegate, a reflection lookup that runs only when invoked, and flags for
 * accessibility and nullability. Entries 28 to 33 resolve through BaseDbEntity, and Parent and
 * Children point back at the Location shape, so the shape graph loops.
 */
using PolyType.Abstractions;
using PolyType.ReflectionProvider;
using PolyType.SourceGenModel;
using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_QR : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds a new array on every call, holding 34 shapes ordered by Position from 0 to 33,
        /// and nothing in this method caches the result. It reads this provider's shape properties
        /// Location, String, Boolean, Nullable_Guid, Nullable_Int32, DateTime, LocationType,
        /// EggProducerSite, Country, List_Location and List_Terminal while building the elements.
        /// Each of those must already be readable when this runs, because every entry stores the
        /// shape object it gets back.
        /// </summary>
        private IPropertyShape[] __CreateProperties_Location()
        {
            // Element order is the order consumers see, and each entry's Position equals its index
            // in this array, from 0 up to 33. If an entry is inserted, removed or moved, renumber
            // every later Position so the two keep agreeing. Every entry uses Location as its
            // DeclaringType, including the six that resolve their reflection lookup through
            // BaseDbEntity.
            return new IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, string>
                {
                    // Sets the pattern every later entry repeats. Getter and Setter are static
                    // lambdas, so they capture nothing, and they take the instance by ref as the
                    // delegate signature requires. MemberInfoFactory runs no reflection until it
                    // is invoked. It calls the GetProperty overload with a null binder, an exact
                    // return type of string, Type.EmptyTypes so only a property without index
                    // parameters matches, and null modifiers. That overload returns null when
                    // nothing matches. Both non-nullable flags are true because string is declared
                    // here without a question mark.
                    Position = 0,
                    Name = @"Name",
                    DeclaringType = Location,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.Name,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, string value) => obj.Name = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, string>
                {
                    // Same form as Name, at index 1. Renaming the Code property on Location would
                    // break the Getter and Setter at compile time. The "Code" string inside
                    // MemberInfoFactory would still compile, and the lookup would then find no
                    // match only when it is invoked, so that string has to be changed by hand.
                    Position = 1,
                    Name = @"Code",
                    DeclaringType = Location,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.Code,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, string value) => obj.Code = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::System.Guid?>
                {
                    // First Guid? entry: PropertyType is the provider's Nullable_Guid shape, and
                    // both non-nullable flags are left unset because the declared type admits
                    // null. The reflection lookup filters on typeof(Nullable<Guid>). A property
                    // whose return type is plain Guid would therefore not match, and the factory
                    // would yield null.
                    Position = 2,
                    Name = @"ParentId",
                    DeclaringType = Location,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.ParentId,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, global::System.Guid? value) => obj.ParentId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("ParentId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::System.Guid?>
                {
                    // Same Guid? form as ParentId. TypeId here and the Type entry at Position 23
                    // are separate shapes with separate delegates. Writing one through its Setter
                    // does nothing to the other in this code, so callers that set both must do so
                    // themselves.
                    Position = 3,
                    Name = @"TypeId",
                    DeclaringType = Location,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.TypeId,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, global::System.Guid? value) => obj.TypeId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("TypeId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, bool>
                {
                    // First of four consecutive bool entries, Positions 4 to 7, all using the
                    // provider's Boolean shape. Because bool is a value type it cannot hold null,
                    // so both non-nullable flags are true. The Setter assigns the passed value
                    // unchanged.
                    Position = 4,
                    Name = @"IsActive",
                    DeclaringType = Location,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.IsActive,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, bool value) => obj.IsActive = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("IsActive", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, bool>
                {
                    // Bool entry at index 5, built exactly like IsActive. Only the Name, the
                    // member accessed in the lambdas and the string given to GetProperty differ;
                    // these three must name the same property.
                    Position = 5,
                    Name = @"CanReceiveEggs",
                    DeclaringType = Location,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.CanReceiveEggs,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, bool value) => obj.CanReceiveEggs = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("CanReceiveEggs", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, bool>
                {
                    // Bool entry at index 6. The reflection filter typeof(bool) matches the
                    // declared return type exactly; changing the property to bool? would need
                    // PropertyType, the generic argument, the filter and the flags changed
                    // together.
                    Position = 6,
                    Name = @"CanStoreFinishedProducts",
                    DeclaringType = Location,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.CanStoreFinishedProducts,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, bool value) => obj.CanStoreFinishedProducts = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("CanStoreFinishedProducts", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, bool>
                {
                    // Last of the bool group that starts at IsActive. The next entry switches back
                    // to a Guid? shape with unset nullability flags.
                    Position = 7,
                    Name = @"CanSupplyProductionComponents",
                    DeclaringType = Location,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.CanSupplyProductionComponents,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, bool value) => obj.CanSupplyProductionComponents = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("CanSupplyProductionComponents", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::System.Guid?>
                {
                    // Guid? entry at index 8. It shares the Nullable_Guid shape instance with
                    // ParentId, TypeId, CountryId, EggGraderId and the BaseDbEntity ids. The
                    // related EggProducerSite navigation appears separately at index 24, with its
                    // own delegates.
                    Position = 8,
                    Name = @"EggProducerSiteId",
                    DeclaringType = Location,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.EggProducerSiteId,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, global::System.Guid? value) => obj.EggProducerSiteId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("EggProducerSiteId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, string>
                {
                    // String entry at index 9 with both non-nullable flags true, matching the
                    // unannotated string in its generic argument. The flags describe the declared
                    // annotation; the Setter itself does not check the value it is given.
                    Position = 9,
                    Name = @"EggProducerCode",
                    DeclaringType = Location,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.EggProducerCode,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, string value) => obj.EggProducerCode = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("EggProducerCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, string>
                {
                    // String entry at index 10, in the same form as EggProducerCode. It is the
                    // first of two consecutive packing centre codes that are kept as independent
                    // shapes.
                    Position = 10,
                    Name = @"PackingCentreCode",
                    DeclaringType = Location,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.PackingCentreCode,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, string value) => obj.PackingCentreCode = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("PackingCentreCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, string>
                {
                    // String entry at index 11. Its generic argument, PropertyType String and
                    // reflection filter typeof(string) agree with each other, as every string
                    // entry in this array does.
                    Position = 11,
                    Name = @"PackingCentreAltCode",
                    DeclaringType = Location,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.PackingCentreAltCode,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, string value) => obj.PackingCentreAltCode = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("PackingCentreAltCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, string>
                {
                    // Start of three consecutive string entries, at indexes 12 to 14, each marked
                    // non-nullable on both getter and setter because string is declared without a
                    // question mark.
                    Position = 12,
                    Name = @"Address",
                    DeclaringType = Location,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.Address,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, string value) => obj.Address = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("Address", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, string>
                {
                    // String entry at index 13, identical in form to Address apart from the member
                    // it reads and writes.
                    Position = 13,
                    Name = @"City",
                    DeclaringType = Location,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.City,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, string value) => obj.City = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("City", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, string>
                {
                    // String entry at index 14, the last of the address strings. CountryId
                    // follows, so the next entry goes back to a nullable Guid with its flags
                    // unset.
                    Position = 14,
                    Name = @"PostalCode",
                    DeclaringType = Location,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.PostalCode,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, string value) => obj.PostalCode = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("PostalCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::System.Guid?>
                {
                    // Guid? entry at index 15. The Country navigation sits later at index 25. As
                    // with the other id and navigation pairs here, each has its own independent
                    // Getter and Setter.
                    Position = 15,
                    Name = @"CountryId",
                    DeclaringType = Location,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.CountryId,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, global::System.Guid? value) => obj.CountryId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("CountryId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, bool>
                {
                    // Start of three consecutive bool entries, indexes 16 to 18, all sharing the
                    // provider's single Boolean shape instance with the four earlier flags and
                    // IsDeleted.
                    Position = 16,
                    Name = @"IsVirtual",
                    DeclaringType = Location,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.IsVirtual,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, bool value) => obj.IsVirtual = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("IsVirtual", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, bool>
                {
                    // Bool entry at index 17, built like IsVirtual. Value types never need the
                    // nullability flags left unset.
                    Position = 17,
                    Name = @"IsProduction",
                    DeclaringType = Location,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.IsProduction,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, bool value) => obj.IsProduction = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("IsProduction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, bool>
                {
                    // Bool entry at index 18, the last of this bool group before the Gln string.
                    Position = 18,
                    Name = @"IsTransit",
                    DeclaringType = Location,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.IsTransit,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, bool value) => obj.IsTransit = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("IsTransit", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, string>
                {
                    // String entry at index 19. The name is used as it stands in three places: the
                    // Name value, the member access in both lambdas, and the string given to
                    // GetProperty.
                    Position = 19,
                    Name = @"Gln",
                    DeclaringType = Location,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.Gln,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, string value) => obj.Gln = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("Gln", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::System.Guid?>
                {
                    // Guid? entry at index 20, with its non-nullable flags left unset like every
                    // other Guid? entry in this array.
                    Position = 20,
                    Name = @"EggGraderId",
                    DeclaringType = Location,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.EggGraderId,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, global::System.Guid? value) => obj.EggGraderId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("EggGraderId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, int?>
                {
                    // The only int? entry. It uses the Nullable_Int32 shape and filters reflection
                    // on typeof(Nullable<int>), so a property declared as plain int would not
                    // match the lookup. Both nullability flags stay unset because null is a legal
                    // value.
                    Position = 21,
                    Name = @"EggGraderTrackNum",
                    DeclaringType = Location,
                    PropertyType = Nullable_Int32,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.EggGraderTrackNum,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, int? value) => obj.EggGraderTrackNum = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("EggGraderTrackNum", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<int>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::Shared.Common.Entities.Location?>
                {
                    // PropertyType is the Location shape itself, which closes a loop in the shape
                    // graph. Anything that walks PropertyType recursively reaches Location again
                    // from here and from Children. The generic argument says Location? while the
                    // reflection filter uses typeof(Location), because a nullable reference
                    // annotation does not change the runtime type. The flags stay unset since the
                    // property is annotated as nullable.
                    Position = 22,
                    Name = @"Parent",
                    DeclaringType = Location,
                    PropertyType = Location,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.Parent,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, global::Shared.Common.Entities.Location? value) => obj.Parent = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("Parent", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::Shared.Common.Entities.LocationType?>
                {
                    // Nullable reference to LocationType, described by the provider's LocationType
                    // shape. The property named Type is reached through obj.Type and the string
                    // "Type", so it is not confused with System.Type, which appears here only as
                    // the fully qualified global::System.Type.EmptyTypes.
                    Position = 23,
                    Name = @"Type",
                    DeclaringType = Location,
                    PropertyType = LocationType,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.Type,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, global::Shared.Common.Entities.LocationType? value) => obj.Type = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("Type", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.LocationType), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::Shared.Common.Entities.EggProducerSite?>
                {
                    // Nullable reference entry whose PropertyType is the provider's
                    // EggProducerSite shape. Both nullability flags stay unset because the
                    // declared type carries a question mark.
                    Position = 24,
                    Name = @"EggProducerSite",
                    DeclaringType = Location,
                    PropertyType = EggProducerSite,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.EggProducerSite,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, global::Shared.Common.Entities.EggProducerSite? value) => obj.EggProducerSite = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("EggProducerSite", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.EggProducerSite), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::Shared.Common.Entities.Country?>
                {
                    // Nullable reference entry using the provider's Country shape, with the same
                    // reflection form as the other navigation properties: exact type filter, no
                    // index parameters, instance members of either visibility.
                    Position = 25,
                    Name = @"Country",
                    DeclaringType = Location,
                    PropertyType = Country,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.Country,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, global::Shared.Common.Entities.Country? value) => obj.Country = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("Country", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Country), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>?>
                {
                    // List of Location described by the List_Location shape, which leads back to
                    // Location and so forms a second loop in the graph. The Setter replaces the
                    // whole list reference, and this entry has no per-item access of its own. Both
                    // flags stay unset because the list is declared nullable.
                    Position = 26,
                    Name = @"Children",
                    DeclaringType = Location,
                    PropertyType = List_Location,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.Children,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>? value) => obj.Children = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("Children", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>?>
                {
                    // Nullable list of Terminal described by the List_Terminal shape. As with
                    // Children, the delegates move only the list reference and never touch its
                    // items.
                    Position = 27,
                    Name = @"Terminals",
                    DeclaringType = Location,
                    PropertyType = List_Terminal,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.Terminals,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>? value) => obj.Terminals = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("Terminals", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::System.Guid?>
                {
                    // First of six entries, indexes 28 to 33, whose MemberInfoFactory searches
                    // typeof(BaseDbEntity) rather than Location, while DeclaringType stays
                    // Location and the lambdas still go through a Location instance. They come
                    // after all of Location's own properties. A property moved out of BaseDbEntity
                    // would need its factory changed to the type that now declares it.
                    Position = 28,
                    Name = @"Id",
                    DeclaringType = Location,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.Id,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, global::System.Guid? value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::System.Guid?>
                {
                    // Guid? entry at index 29, resolved through BaseDbEntity like Id. Its
                    // nullability flags are left unset.
                    Position = 29,
                    Name = @"CreatedByUserId",
                    DeclaringType = Location,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, global::System.Guid? value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::System.Guid?>
                {
                    // Guid? entry at index 30, built the same way as CreatedByUserId, including
                    // the BaseDbEntity lookup.
                    Position = 30,
                    Name = @"UpdatedByUserId",
                    DeclaringType = Location,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, global::System.Guid? value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::System.DateTime>
                {
                    // DateTime is a value type, so both non-nullable flags are true, unlike the
                    // Guid? entries beside it. The delegates pass the value through unchanged,
                    // with no conversion of its Kind, and reflection filters on typeof(DateTime).
                    Position = 31,
                    Name = @"CreatedAt",
                    DeclaringType = Location,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.CreatedAt,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, global::System.DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::System.DateTime>
                {
                    // DateTime entry at index 32, identical in form to CreatedAt, including the
                    // lookup through BaseDbEntity.
                    Position = 32,
                    Name = @"UpdatedAt",
                    DeclaringType = Location,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.UpdatedAt,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Location, bool>
                {
                    // Last element, Position 33, so the array holds 34 shapes. A new entry
                    // appended after it would take Position 34. This bool, like the rest, resolves
                    // its reflection lookup through BaseDbEntity.
                    Position = 33,
                    Name = @"IsDeleted",
                    DeclaringType = Location,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.Location obj) => obj.IsDeleted,
                    Setter = static (ref global::Shared.Common.Entities.Location obj, bool value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }
    }
}
