/*
 * Exposes, as small instance methods, the get, set, construct and enumerate operations that the
 * enclosing type shape provider needs for the Shared entities, value objects, filters and
 * request/result types, so that each member can be reached through a strongly typed delegate.
 * Property accessors take the target by ref and touch exactly one property. Constructor-based
 * types use a SmallArgumentState tuple: argument setters fill a tuple slot and mark its index, and
 * the matching Construct method then builds the object from the tuple. Array types pair a
 * Construct that copies a span into a new array with an Enumerate that returns the array itself.
 * One shared instance, all, is the target that these methods are bound to.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using PolyType;
using PolyType.Abstractions;
using PolyType.SourceGenModel;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Interfaces;
using System.Collections.Generic;
using System.Collections.Frozen;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        private sealed partial class Accessors
        {
            /// <summary>
            /// Single shared instance that the provider binds its accessor delegates to; the class
            /// holds no fields, so every caller can share it without any per-call state.
            /// </summary>
            public static readonly TypeShapeProvider_Shared_Common.Accessors all = new TypeShapeProvider_Shared_Common.Accessors();
            /// <summary>
            /// Public parameterless constructor; because the class has no instance state, an
            /// instance built here behaves exactly like all.
            /// </summary>
            public Accessors() { }
            /// <summary>
            /// Each getter takes the object by ref so every property delegate has the same shape
            /// whatever the declaring type is; for a reference type the ref changes nothing, and
            /// for a value type it avoids copying it.
            /// </summary>
            internal string Address_Street_Get(ref global::Shared.Common.Entities.Address obj) => obj.Street;
            /// <summary>
            /// Setters also take the object by ref, so a write lands in the caller's own variable;
            /// if the declaring type were a value type, a by-value parameter would update only a
            /// throwaway copy and the assignment would be lost.
            /// </summary>
            internal void Address_Street_Set(ref global::Shared.Common.Entities.Address obj, string value) => obj.Street = value;
            internal string Address_Street2_Get(ref global::Shared.Common.Entities.Address obj) => obj.Street2;
            internal void Address_Street2_Set(ref global::Shared.Common.Entities.Address obj, string value) => obj.Street2 = value;
            internal string Address_City_Get(ref global::Shared.Common.Entities.Address obj) => obj.City;
            internal void Address_City_Set(ref global::Shared.Common.Entities.Address obj, string value) => obj.City = value;
            internal string Address_PostalCode_Get(ref global::Shared.Common.Entities.Address obj) => obj.PostalCode;
            internal void Address_PostalCode_Set(ref global::Shared.Common.Entities.Address obj, string value) => obj.PostalCode = value;
            /// <summary>
            /// CountryId and Country have separate accessors, and neither accessor touches the
            /// other property, so a reader filling an Address sets the key and the navigation
            /// object independently and may leave them holding different countries.
            /// </summary>
            internal global::System.Guid? Address_CountryId_Get(ref global::Shared.Common.Entities.Address obj) => obj.CountryId;
            internal void Address_CountryId_Set(ref global::Shared.Common.Entities.Address obj, global::System.Guid? value) => obj.CountryId = value;
            /// <summary>
            /// Returns the Country object held on the Address as it is; when nothing was assigned
            /// the result is whatever the property currently holds, possibly null, and the caller
            /// has to allow for that.
            /// </summary>
            internal global::Shared.Common.Entities.Country Address_Country_Get(ref global::Shared.Common.Entities.Address obj) => obj.Country;
            internal void Address_Country_Set(ref global::Shared.Common.Entities.Address obj, global::Shared.Common.Entities.Country value) => obj.Country = value;
            /// <summary>
            /// Id, CreatedByUserId, UpdatedByUserId, CreatedAt, UpdatedAt and IsDeleted repeat with
            /// the same types on Address, BOM, BOMLine and Carrier, so a change to any of those
            /// shared properties needs the matching accessor pair updated for every one of these
            /// types.
            /// </summary>
            internal global::System.Guid? Address_Id_Get(ref global::Shared.Common.Entities.Address obj) => obj.Id;
            internal void Address_Id_Set(ref global::Shared.Common.Entities.Address obj, global::System.Guid? value) => obj.Id = value;
            /// <summary>
            /// The user-id audit fields are nullable Guids, so null passes through both directions
            /// unchanged and is never replaced with a default identifier.
            /// </summary>
            internal global::System.Guid? Address_CreatedByUserId_Get(ref global::Shared.Common.Entities.Address obj) => obj.CreatedByUserId;
            internal void Address_CreatedByUserId_Set(ref global::Shared.Common.Entities.Address obj, global::System.Guid? value) => obj.CreatedByUserId = value;
            internal global::System.Guid? Address_UpdatedByUserId_Get(ref global::Shared.Common.Entities.Address obj) => obj.UpdatedByUserId;
            internal void Address_UpdatedByUserId_Set(ref global::Shared.Common.Entities.Address obj, global::System.Guid? value) => obj.UpdatedByUserId = value;
            /// <summary>
            /// CreatedAt and UpdatedAt are non-nullable DateTime values, so a reader that never
            /// sets them leaves whatever value the object already held; these accessors assign no
            /// timestamp themselves.
            /// </summary>
            internal global::System.DateTime Address_CreatedAt_Get(ref global::Shared.Common.Entities.Address obj) => obj.CreatedAt;
            internal void Address_CreatedAt_Set(ref global::Shared.Common.Entities.Address obj, global::System.DateTime value) => obj.CreatedAt = value;
            internal global::System.DateTime Address_UpdatedAt_Get(ref global::Shared.Common.Entities.Address obj) => obj.UpdatedAt;
            internal void Address_UpdatedAt_Set(ref global::Shared.Common.Entities.Address obj, global::System.DateTime value) => obj.UpdatedAt = value;
            /// <summary>
            /// IsDeleted is an ordinary bool that is read and written directly; these accessors
            /// apply no filtering or other behaviour based on it.
            /// </summary>
            internal bool Address_IsDeleted_Get(ref global::Shared.Common.Entities.Address obj) => obj.IsDeleted;
            internal void Address_IsDeleted_Set(ref global::Shared.Common.Entities.Address obj, bool value) => obj.IsDeleted = value;
            /// <summary>
            /// Builds the array by copying the span, so the result never shares memory with the
            /// caller's buffer; options is ignored, and an empty span gives an empty array of
            /// length zero.
            /// </summary>
            internal byte[] ByteArray_Construct(global::System.ReadOnlySpan<byte> values, in global::PolyType.Abstractions.CollectionConstructionOptions<byte> options) => values.ToArray();
            /// <summary>
            /// Hands back the array itself as IEnumerable&lt;byte&gt; without copying, so
            /// enumeration sees later changes made to that array.
            /// </summary>
            internal global::System.Collections.Generic.IEnumerable<byte> ByteArray_Enumerate(byte[] obj) => obj;
            /// <summary>
            /// Same copy-from-span construction for object arrays: values.ToArray allocates a new
            /// array of the span's length and copies each element reference in order, leaving
            /// options unused.
            /// </summary>
            internal object[] ObjectArray_Construct(global::System.ReadOnlySpan<object> values, in global::PolyType.Abstractions.CollectionConstructionOptions<object> options) => values.ToArray();
            /// <summary>
            /// Returns the same array instance for enumeration; elements come back in index order
            /// and may be of any runtime type.
            /// </summary>
            internal global::System.Collections.Generic.IEnumerable<object> ObjectArray_Enumerate(object[] obj) => obj;
            /// <summary>
            /// Copies the span of strings into a new array; null elements are kept as they are, and
            /// a span of three items yields an array of length three.
            /// </summary>
            internal string[] StringArray_Construct(global::System.ReadOnlySpan<string> values, in global::PolyType.Abstractions.CollectionConstructionOptions<string> options) => values.ToArray();
            /// <summary>
            /// Enumerates the given string array directly, with no copy and no null filtering.
            /// </summary>
            internal global::System.Collections.Generic.IEnumerable<string> StringArray_Enumerate(string[] obj) => obj;
            /// <summary>
            /// AuthLoginResult offers getters only, because the shape builds it through its
            /// two-argument constructor rather than by setting properties.
            /// </summary>
            internal global::Shared.Common.Entities.User AuthLoginResult_User_Get(ref global::Shared.Interfaces.AuthLoginResult obj) => obj.User;
            internal string AuthLoginResult_Token_Get(ref global::Shared.Interfaces.AuthLoginResult obj) => obj.Token;
            /// <summary>
            /// Passes Item1 and Item2 to the constructor without checking which were marked set, so
            /// an argument that was never supplied reaches the constructor as its tuple default,
            /// null for both User and the string.
            /// </summary>
            internal global::Shared.Interfaces.AuthLoginResult AuthLoginResult_Construct(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.User, string)> state) => new global::Shared.Interfaces.AuthLoginResult(state.Arguments.Item1, state.Arguments.Item2);
            /// <summary>
            /// Argument getters read back the value held in the state tuple, not from a built
            /// object, which lets a reader inspect a constructor argument before Construct is
            /// called.
            /// </summary>
            internal global::Shared.Common.Entities.User AuthLoginResult_UserArgument_Get(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.User, string)> state) => state.Arguments.Item1;
            /// <summary>
            /// Stores the User in tuple slot Item1 and marks argument index 0; the index passed to
            /// MarkArgumentSet has to match the tuple position, otherwise the set/unset bookkeeping
            /// points at the wrong argument.
            /// </summary>
            internal void AuthLoginResult_UserArgument_Set(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.User, string)> state, global::Shared.Common.Entities.User value) { state.Arguments.Item1 = value; state.MarkArgumentSet(0); }
            internal string AuthLoginResult_TokenArgument_Get(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.User, string)> state) => state.Arguments.Item2;
            /// <summary>
            /// Stores the token in Item2 and marks index 1, matching the second constructor
            /// parameter.
            /// </summary>
            internal void AuthLoginResult_TokenArgument_Set(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.User, string)> state, string value) { state.Arguments.Item2 = value; state.MarkArgumentSet(1); }
            /// <summary>
            /// BOM properties are read and written one at a time through these pairs; no accessor
            /// checks a value against another property.
            /// </summary>
            internal string BOM_Name_Get(ref global::Shared.Common.Entities.BOM obj) => obj.Name;
            internal void BOM_Name_Set(ref global::Shared.Common.Entities.BOM obj, string value) => obj.Name = value;
            /// <summary>
            /// BaseQuantity and FreshEggQuantity are plain ints copied through with no range check,
            /// so zero or negative values are accepted as given.
            /// </summary>
            internal int BOM_BaseQuantity_Get(ref global::Shared.Common.Entities.BOM obj) => obj.BaseQuantity;
            internal void BOM_BaseQuantity_Set(ref global::Shared.Common.Entities.BOM obj, int value) => obj.BaseQuantity = value;
            internal int BOM_FreshEggQuantity_Get(ref global::Shared.Common.Entities.BOM obj) => obj.FreshEggQuantity;
            internal void BOM_FreshEggQuantity_Set(ref global::Shared.Common.Entities.BOM obj, int value) => obj.FreshEggQuantity = value;
            internal bool BOM_IsActive_Get(ref global::Shared.Common.Entities.BOM obj) => obj.IsActive;
            internal void BOM_IsActive_Set(ref global::Shared.Common.Entities.BOM obj, bool value) => obj.IsActive = value;
            internal global::System.Guid BOM_ProductId_Get(ref global::Shared.Common.Entities.BOM obj) => obj.ProductId;
            internal void BOM_ProductId_Set(ref global::Shared.Common.Entities.BOM obj, global::System.Guid value) => obj.ProductId = value;
            /// <summary>
            /// The JalmeRel template code and the alternate packing-centre flag have the same names
            /// on BomPatch, but these accessors only move values on a BOM and never read a
            /// BomPatch.
            /// </summary>
            internal string BOM_JalmeRelPackagingTemplateCode_Get(ref global::Shared.Common.Entities.BOM obj) => obj.JalmeRelPackagingTemplateCode;
            internal void BOM_JalmeRelPackagingTemplateCode_Set(ref global::Shared.Common.Entities.BOM obj, string value) => obj.JalmeRelPackagingTemplateCode = value;
            internal bool BOM_JalmeRelUseAltPackingCenterCode_Get(ref global::Shared.Common.Entities.BOM obj) => obj.JalmeRelUseAltPackingCenterCode;
            internal void BOM_JalmeRelUseAltPackingCenterCode_Set(ref global::Shared.Common.Entities.BOM obj, bool value) => obj.JalmeRelUseAltPackingCenterCode = value;
            /// <summary>
            /// Returns the List object held by the BOM, not a copy, so adding or removing BOMLine
            /// items through the result changes the BOM's own list.
            /// </summary>
            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.BOMLine> BOM_Lines_Get(ref global::Shared.Common.Entities.BOM obj) => obj.Lines;
            /// <summary>
            /// Replaces the whole Lines list reference with value, including null; the earlier list
            /// is not merged into the new one.
            /// </summary>
            internal void BOM_Lines_Set(ref global::Shared.Common.Entities.BOM obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.BOMLine> value) => obj.Lines = value;
            internal global::System.Guid? BOM_Id_Get(ref global::Shared.Common.Entities.BOM obj) => obj.Id;
            internal void BOM_Id_Set(ref global::Shared.Common.Entities.BOM obj, global::System.Guid? value) => obj.Id = value;
            internal global::System.Guid? BOM_CreatedByUserId_Get(ref global::Shared.Common.Entities.BOM obj) => obj.CreatedByUserId;
            internal void BOM_CreatedByUserId_Set(ref global::Shared.Common.Entities.BOM obj, global::System.Guid? value) => obj.CreatedByUserId = value;
            internal global::System.Guid? BOM_UpdatedByUserId_Get(ref global::Shared.Common.Entities.BOM obj) => obj.UpdatedByUserId;
            internal void BOM_UpdatedByUserId_Set(ref global::Shared.Common.Entities.BOM obj, global::System.Guid? value) => obj.UpdatedByUserId = value;
            internal global::System.DateTime BOM_CreatedAt_Get(ref global::Shared.Common.Entities.BOM obj) => obj.CreatedAt;
            internal void BOM_CreatedAt_Set(ref global::Shared.Common.Entities.BOM obj, global::System.DateTime value) => obj.CreatedAt = value;
            internal global::System.DateTime BOM_UpdatedAt_Get(ref global::Shared.Common.Entities.BOM obj) => obj.UpdatedAt;
            internal void BOM_UpdatedAt_Set(ref global::Shared.Common.Entities.BOM obj, global::System.DateTime value) => obj.UpdatedAt = value;
            internal bool BOM_IsDeleted_Get(ref global::Shared.Common.Entities.BOM obj) => obj.IsDeleted;
            internal void BOM_IsDeleted_Set(ref global::Shared.Common.Entities.BOM obj, bool value) => obj.IsDeleted = value;
            /// <summary>
            /// BOMId on a line is a nullable Guid and is set independently of the BOM's own Lines
            /// list, so an accessor keeps neither side in step with the other.
            /// </summary>
            internal global::System.Guid? BOMLine_BOMId_Get(ref global::Shared.Common.Entities.BOMLine obj) => obj.BOMId;
            internal void BOMLine_BOMId_Set(ref global::Shared.Common.Entities.BOMLine obj, global::System.Guid? value) => obj.BOMId = value;
            internal int BOMLine_LineNumber_Get(ref global::Shared.Common.Entities.BOMLine obj) => obj.LineNumber;
            internal void BOMLine_LineNumber_Set(ref global::Shared.Common.Entities.BOMLine obj, int value) => obj.LineNumber = value;
            /// <summary>
            /// ProductId and the Product navigation on a line are separate properties; writing one
            /// through these accessors leaves the other as it was.
            /// </summary>
            internal global::System.Guid? BOMLine_ProductId_Get(ref global::Shared.Common.Entities.BOMLine obj) => obj.ProductId;
            internal void BOMLine_ProductId_Set(ref global::Shared.Common.Entities.BOMLine obj, global::System.Guid? value) => obj.ProductId = value;
            /// <summary>
            /// ProductQuantity is a decimal, so fractional quantities such as 2.5 are kept exactly
            /// rather than rounded through a floating type.
            /// </summary>
            internal decimal BOMLine_ProductQuantity_Get(ref global::Shared.Common.Entities.BOMLine obj) => obj.ProductQuantity;
            internal void BOMLine_ProductQuantity_Set(ref global::Shared.Common.Entities.BOMLine obj, decimal value) => obj.ProductQuantity = value;
            internal global::System.Guid? BOMLine_UOMId_Get(ref global::Shared.Common.Entities.BOMLine obj) => obj.UOMId;
            internal void BOMLine_UOMId_Set(ref global::Shared.Common.Entities.BOMLine obj, global::System.Guid? value) => obj.UOMId = value;
            /// <summary>
            /// Product and UOM on a line are object references that pass through unchanged, null
            /// included.
            /// </summary>
            internal global::Shared.Common.Entities.Product BOMLine_Product_Get(ref global::Shared.Common.Entities.BOMLine obj) => obj.Product;
            internal void BOMLine_Product_Set(ref global::Shared.Common.Entities.BOMLine obj, global::Shared.Common.Entities.Product value) => obj.Product = value;
            internal global::Shared.Common.Entities.UOM BOMLine_UOM_Get(ref global::Shared.Common.Entities.BOMLine obj) => obj.UOM;
            internal void BOMLine_UOM_Set(ref global::Shared.Common.Entities.BOMLine obj, global::Shared.Common.Entities.UOM value) => obj.UOM = value;
            internal global::System.Guid? BOMLine_Id_Get(ref global::Shared.Common.Entities.BOMLine obj) => obj.Id;
            internal void BOMLine_Id_Set(ref global::Shared.Common.Entities.BOMLine obj, global::System.Guid? value) => obj.Id = value;
            internal global::System.Guid? BOMLine_CreatedByUserId_Get(ref global::Shared.Common.Entities.BOMLine obj) => obj.CreatedByUserId;
            internal void BOMLine_CreatedByUserId_Set(ref global::Shared.Common.Entities.BOMLine obj, global::System.Guid? value) => obj.CreatedByUserId = value;
            internal global::System.Guid? BOMLine_UpdatedByUserId_Get(ref global::Shared.Common.Entities.BOMLine obj) => obj.UpdatedByUserId;
            internal void BOMLine_UpdatedByUserId_Set(ref global::Shared.Common.Entities.BOMLine obj, global::System.Guid? value) => obj.UpdatedByUserId = value;
            internal global::System.DateTime BOMLine_CreatedAt_Get(ref global::Shared.Common.Entities.BOMLine obj) => obj.CreatedAt;
            internal void BOMLine_CreatedAt_Set(ref global::Shared.Common.Entities.BOMLine obj, global::System.DateTime value) => obj.CreatedAt = value;
            internal global::System.DateTime BOMLine_UpdatedAt_Get(ref global::Shared.Common.Entities.BOMLine obj) => obj.UpdatedAt;
            internal void BOMLine_UpdatedAt_Set(ref global::Shared.Common.Entities.BOMLine obj, global::System.DateTime value) => obj.UpdatedAt = value;
            internal bool BOMLine_IsDeleted_Get(ref global::Shared.Common.Entities.BOMLine obj) => obj.IsDeleted;
            internal void BOMLine_IsDeleted_Set(ref global::Shared.Common.Entities.BOMLine obj, bool value) => obj.IsDeleted = value;
            /// <summary>
            /// BomPatch exposes getters only; its values are supplied through the argument state
            /// and applied when Construct runs.
            /// </summary>
            internal global::System.Guid BomPatch_BomId_Get(ref global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch obj) => obj.BomId;
            internal string BomPatch_JalmeRelPackagingTemplateCode_Get(ref global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch obj) => obj.JalmeRelPackagingTemplateCode;
            internal bool BomPatch_JalmeRelUseAltPackingCenterCode_Get(ref global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch obj) => obj.JalmeRelUseAltPackingCenterCode;
            /// <summary>
            /// Builds a BomPatch with the parameterless constructor and an object initializer that
            /// assigns all three tuple items, so any argument never set still overwrites the
            /// property with its tuple default: false for the bool and null for the string.
            /// </summary>
            internal global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch BomPatch_Construct(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string, bool)> state) => new global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch() { BomId = state.Arguments.Item1, JalmeRelPackagingTemplateCode = state.Arguments.Item2, JalmeRelUseAltPackingCenterCode = state.Arguments.Item3 };
            internal global::System.Guid BomPatch_BomIdArgument_Get(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string, bool)> state) => state.Arguments.Item1;
            /// <summary>
            /// Writes BomId into Item1 and marks index 0, matching the first position used by
            /// BomPatch_Construct.
            /// </summary>
            internal void BomPatch_BomIdArgument_Set(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string, bool)> state, global::System.Guid value) { state.Arguments.Item1 = value; state.MarkArgumentSet(0); }
            internal string BomPatch_TemplateCodeArgument_Get(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string, bool)> state) => state.Arguments.Item2;
            /// <summary>
            /// The argument is named TemplateCode while the property it feeds is
            /// JalmeRelPackagingTemplateCode; it occupies Item2 and index 1.
            /// </summary>
            internal void BomPatch_TemplateCodeArgument_Set(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string, bool)> state, string value) { state.Arguments.Item2 = value; state.MarkArgumentSet(1); }
            internal bool BomPatch_UseAltPackingCenterCodeArgument_Get(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string, bool)> state) => state.Arguments.Item3;
            /// <summary>
            /// The alternate packing-centre flag goes into Item3 and marks index 2, the last slot
            /// of the three-item tuple.
            /// </summary>
            internal void BomPatch_UseAltPackingCenterCodeArgument_Set(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string, bool)> state, bool value) { state.Arguments.Item3 = value; state.MarkArgumentSet(2); }
            /// <summary>
            /// Carrier accessors cover each stored field; as with Address, the accessors treat each
            /// string as an opaque value with no format check.
            /// </summary>
            internal string Carrier_Code_Get(ref global::Shared.Common.Entities.Carrier obj) => obj.Code;
            internal void Carrier_Code_Set(ref global::Shared.Common.Entities.Carrier obj, string value) => obj.Code = value;
            internal global::System.Guid? Carrier_CountryId_Get(ref global::Shared.Common.Entities.Carrier obj) => obj.CountryId;
            internal void Carrier_CountryId_Set(ref global::Shared.Common.Entities.Carrier obj, global::System.Guid? value) => obj.CountryId = value;
            internal string Carrier_VatNumber_Get(ref global::Shared.Common.Entities.Carrier obj) => obj.VatNumber;
            internal void Carrier_VatNumber_Set(ref global::Shared.Common.Entities.Carrier obj, string value) => obj.VatNumber = value;
            internal string Carrier_Name_Get(ref global::Shared.Common.Entities.Carrier obj) => obj.Name;
            internal void Carrier_Name_Set(ref global::Shared.Common.Entities.Carrier obj, string value) => obj.Name = value;
            /// <summary>
            /// CarrierTypeCode is an enum stored directly, so any numeric value of the enum's type
            /// passes through unchecked, including values that match no named member.
            /// </summary>
            internal global::Shared.Common.Enums.CarrierTypeCode Carrier_CarrierTypeCode_Get(ref global::Shared.Common.Entities.Carrier obj) => obj.CarrierTypeCode;
            internal void Carrier_CarrierTypeCode_Set(ref global::Shared.Common.Entities.Carrier obj, global::Shared.Common.Enums.CarrierTypeCode value) => obj.CarrierTypeCode = value;
            internal string Carrier_Address_Get(ref global::Shared.Common.Entities.Carrier obj) => obj.Address;
            internal void Carrier_Address_Set(ref global::Shared.Common.Entities.Carrier obj, string value) => obj.Address = value;
            internal string Carrier_Address2_Get(ref global::Shared.Common.Entities.Carrier obj) => obj.Address2;
            internal void Carrier_Address2_Set(ref global::Shared.Common.Entities.Carrier obj, string value) => obj.Address2 = value;
            internal string Carrier_City_Get(ref global::Shared.Common.Entities.Carrier obj) => obj.City;
            internal void Carrier_City_Set(ref global::Shared.Common.Entities.Carrier obj, string value) => obj.City = value;
            internal string Carrier_PostalCode_Get(ref global::Shared.Common.Entities.Carrier obj) => obj.PostalCode;
            internal void Carrier_PostalCode_Set(ref global::Shared.Common.Entities.Carrier obj, string value) => obj.PostalCode = value;
            /// <summary>
            /// Carrier has two country keys, CountryId and AddressCountryId, each paired with its
            /// own navigation property; every accessor touches only its own property.
            /// </summary>
            internal global::System.Guid? Carrier_AddressCountryId_Get(ref global::Shared.Common.Entities.Carrier obj) => obj.AddressCountryId;
            internal void Carrier_AddressCountryId_Set(ref global::Shared.Common.Entities.Carrier obj, global::System.Guid? value) => obj.AddressCountryId = value;
            internal string Carrier_Phone_Get(ref global::Shared.Common.Entities.Carrier obj) => obj.Phone;
            internal void Carrier_Phone_Set(ref global::Shared.Common.Entities.Carrier obj, string value) => obj.Phone = value;
            internal string Carrier_Email_Get(ref global::Shared.Common.Entities.Carrier obj) => obj.Email;
            internal void Carrier_Email_Set(ref global::Shared.Common.Entities.Carrier obj, string value) => obj.Email = value;
            internal string Carrier_Gln_Get(ref global::Shared.Common.Entities.Carrier obj) => obj.Gln;
            internal void Carrier_Gln_Set(ref global::Shared.Common.Entities.Carrier obj, string value) => obj.Gln = value;
            internal bool Carrier_IsActive_Get(ref global::Shared.Common.Entities.Carrier obj) => obj.IsActive;
            internal void Carrier_IsActive_Set(ref global::Shared.Common.Entities.Carrier obj, bool value) => obj.IsActive = value;
            /// <summary>
            /// Country and AddressCountry are separate references and may point to different
            /// Country objects or to the same one.
            /// </summary>
            internal global::Shared.Common.Entities.Country Carrier_Country_Get(ref global::Shared.Common.Entities.Carrier obj) => obj.Country;
            internal void Carrier_Country_Set(ref global::Shared.Common.Entities.Carrier obj, global::Shared.Common.Entities.Country value) => obj.Country = value;
            /// <summary>
            /// Writing AddressCountry does not change AddressCountryId or Country through this
            /// accessor.
            /// </summary>
            internal global::Shared.Common.Entities.Country Carrier_AddressCountry_Get(ref global::Shared.Common.Entities.Carrier obj) => obj.AddressCountry;
            internal void Carrier_AddressCountry_Set(ref global::Shared.Common.Entities.Carrier obj, global::Shared.Common.Entities.Country value) => obj.AddressCountry = value;
            /// <summary>
            /// CarrierType has a getter but no setter, so a reader rebuilding a Carrier cannot
            /// assign it through this class; only CarrierTypeCode is writable.
            /// </summary>
            internal global::Shared.Common.ValueObjects.CarrierType Carrier_CarrierType_Get(ref global::Shared.Common.Entities.Carrier obj) => obj.CarrierType;
            internal global::System.Guid? Carrier_Id_Get(ref global::Shared.Common.Entities.Carrier obj) => obj.Id;
            internal void Carrier_Id_Set(ref global::Shared.Common.Entities.Carrier obj, global::System.Guid? value) => obj.Id = value;
            internal global::System.Guid? Carrier_CreatedByUserId_Get(ref global::Shared.Common.Entities.Carrier obj) => obj.CreatedByUserId;
            internal void Carrier_CreatedByUserId_Set(ref global::Shared.Common.Entities.Carrier obj, global::System.Guid? value) => obj.CreatedByUserId = value;
            internal global::System.Guid? Carrier_UpdatedByUserId_Get(ref global::Shared.Common.Entities.Carrier obj) => obj.UpdatedByUserId;
            internal void Carrier_UpdatedByUserId_Set(ref global::Shared.Common.Entities.Carrier obj, global::System.Guid? value) => obj.UpdatedByUserId = value;
            internal global::System.DateTime Carrier_CreatedAt_Get(ref global::Shared.Common.Entities.Carrier obj) => obj.CreatedAt;
            internal void Carrier_CreatedAt_Set(ref global::Shared.Common.Entities.Carrier obj, global::System.DateTime value) => obj.CreatedAt = value;
            internal global::System.DateTime Carrier_UpdatedAt_Get(ref global::Shared.Common.Entities.Carrier obj) => obj.UpdatedAt;
            internal void Carrier_UpdatedAt_Set(ref global::Shared.Common.Entities.Carrier obj, global::System.DateTime value) => obj.UpdatedAt = value;
            internal bool Carrier_IsDeleted_Get(ref global::Shared.Common.Entities.Carrier obj) => obj.IsDeleted;
            internal void Carrier_IsDeleted_Set(ref global::Shared.Common.Entities.Carrier obj, bool value) => obj.IsDeleted = value;
            /// <summary>
            /// IsActive on the filter is a nullable bool, so three states pass through: true, false
            /// and null, and null is kept rather than turned into false.
            /// </summary>
            internal global::System.Nullable<bool> CarrierFilter_IsActive_Get(ref global::Shared.Common.Filters.CarrierFilter obj) => obj.IsActive;
            internal void CarrierFilter_IsActive_Set(ref global::Shared.Common.Filters.CarrierFilter obj, global::System.Nullable<bool> value) => obj.IsActive = value;
            /// <summary>
            /// CarrierType is exposed read-only, with getters for Code and Name and no setters or
            /// Construct method anywhere in this class.
            /// </summary>
            internal global::Shared.Common.Enums.CarrierTypeCode CarrierType_Code_Get(ref global::Shared.Common.ValueObjects.CarrierType obj) => obj.Code;
            internal string CarrierType_Name_Get(ref global::Shared.Common.ValueObjects.CarrierType obj) => obj.Name;
            /// <summary>
            /// The three request lists are exposed as getters that return the live List instances,
            /// so changes made through them affect the request itself.
            /// </summary>
            internal global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch> PrintSettingsUpdateRequest_Boms_Get(ref global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest obj) => obj.Boms;
            internal global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch> PrintSettingsUpdateRequest_Locations_Get(ref global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest obj) => obj.Locations;
            internal global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch> PrintSettingsUpdateRequest_Terminals_Get(ref global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest obj) => obj.Terminals;
            /// <summary>
            /// Creates the request with its parameterless constructor, then assigns only the lists
            /// whose argument index was marked set, through the provider's static setter helpers.
            /// For example, if only Boms was supplied, IsArgumentSet(0) is true and indexes 1 and 2
            /// are false, so Locations and Terminals keep the values the constructor gave them.
            /// </summary>
            internal global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest PrintSettingsUpdateRequest_Construct(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>)> state) { global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest obj = new global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest(); if (state.IsArgumentSet(0)) { TypeShapeProvider_Shared_Common.__SetAccessor_JalmeRelPackagingPrintSettingsUpdateRequest_Boms(obj, state.Arguments.Item1); } if (state.IsArgumentSet(1)) { TypeShapeProvider_Shared_Common.__SetAccessor_JalmeRelPackagingPrintSettingsUpdateRequest_Locations(obj, state.Arguments.Item2); } if (state.IsArgumentSet(2)) { TypeShapeProvider_Shared_Common.__SetAccessor_JalmeRelPackagingPrintSettingsUpdateRequest_Terminals(obj, state.Arguments.Item3); } return obj; }
            internal global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch> PrintSettingsUpdateRequest_BomsArgument_Get(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>)> state) => state.Arguments.Item1;
            /// <summary>
            /// Setting an argument stores the list and marks its index; without the mark, Construct
            /// skips the slot even when Item1 holds a list.
            /// </summary>
            internal void PrintSettingsUpdateRequest_BomsArgument_Set(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>)> state, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch> value) { state.Arguments.Item1 = value; state.MarkArgumentSet(0); }
            internal global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch> PrintSettingsUpdateRequest_LocationsArgument_Get(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>)> state) => state.Arguments.Item2;
            internal void PrintSettingsUpdateRequest_LocationsArgument_Set(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>)> state, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch> value) { state.Arguments.Item2 = value; state.MarkArgumentSet(1); }
            internal global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch> PrintSettingsUpdateRequest_TerminalsArgument_Get(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>)> state) => state.Arguments.Item3;
            /// <summary>
            /// Terminals uses Item3 and index 2; each of the three argument setters marks the index
            /// that Construct checks for its slot.
            /// </summary>
            internal void PrintSettingsUpdateRequest_TerminalsArgument_Set(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>)> state, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch> value) { state.Arguments.Item3 = value; state.MarkArgumentSet(2); }
            /// <summary>
            /// The result type offers getters only; its three id lists are returned as stored, not
            /// copied.
            /// </summary>
            internal global::System.Collections.Generic.List<global::System.Guid> PrintSettingsUpdateResult_UpdatedProductIds_Get(ref global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult obj) => obj.UpdatedProductIds;
            internal global::System.Collections.Generic.List<global::System.Guid> PrintSettingsUpdateResult_UpdatedLocationIds_Get(ref global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult obj) => obj.UpdatedLocationIds;
            internal global::System.Collections.Generic.List<global::System.Guid> PrintSettingsUpdateResult_UpdatedTerminalIds_Get(ref global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult obj) => obj.UpdatedTerminalIds;
            /// <summary>
            /// Unlike the request, the result is built through its three-argument constructor, with
            /// every tuple item passed whether or not it was marked set, so an unsupplied list
            /// arrives as null.
            /// </summary>
            internal global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult PrintSettingsUpdateResult_Construct(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::System.Guid> UpdatedProductIds, global::System.Collections.Generic.List<global::System.Guid> UpdatedLocationIds, global::System.Collections.Generic.List<global::System.Guid> UpdatedTerminalIds)> state) => new global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3);
            internal global::System.Collections.Generic.List<global::System.Guid> PrintSettingsUpdateResult_UpdatedProductIdsArgument_Get(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::System.Guid> UpdatedProductIds, global::System.Collections.Generic.List<global::System.Guid> UpdatedLocationIds, global::System.Collections.Generic.List<global::System.Guid> UpdatedTerminalIds)> state) => state.Arguments.Item1;
            /// <summary>
            /// The tuple elements are named, but the code addresses them as Item1 to Item3; the
            /// updated-product list is slot 0.
            /// </summary>
            internal void PrintSettingsUpdateResult_UpdatedProductIdsArgument_Set(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::System.Guid> UpdatedProductIds, global::System.Collections.Generic.List<global::System.Guid> UpdatedLocationIds, global::System.Collections.Generic.List<global::System.Guid> UpdatedTerminalIds)> state, global::System.Collections.Generic.List<global::System.Guid> value) { state.Arguments.Item1 = value; state.MarkArgumentSet(0); }
            internal global::System.Collections.Generic.List<global::System.Guid> PrintSettingsUpdateResult_UpdatedLocationIdsArgument_Get(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::System.Guid> UpdatedProductIds, global::System.Collections.Generic.List<global::System.Guid> UpdatedLocationIds, global::System.Collections.Generic.List<global::System.Guid> UpdatedTerminalIds)> state) => state.Arguments.Item2;
            internal void PrintSettingsUpdateResult_UpdatedLocationIdsArgument_Set(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::System.Guid> UpdatedProductIds, global::System.Collections.Generic.List<global::System.Guid> UpdatedLocationIds, global::System.Collections.Generic.List<global::System.Guid> UpdatedTerminalIds)> state, global::System.Collections.Generic.List<global::System.Guid> value) { state.Arguments.Item2 = value; state.MarkArgumentSet(1); }
            internal global::System.Collections.Generic.List<global::System.Guid> PrintSettingsUpdateResult_UpdatedTerminalIdsArgument_Get(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::System.Guid> UpdatedProductIds, global::System.Collections.Generic.List<global::System.Guid> UpdatedLocationIds, global::System.Collections.Generic.List<global::System.Guid> UpdatedTerminalIds)> state) => state.Arguments.Item3;
            internal void PrintSettingsUpdateResult_UpdatedTerminalIdsArgument_Set(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::System.Guid> UpdatedProductIds, global::System.Collections.Generic.List<global::System.Guid> UpdatedLocationIds, global::System.Collections.Generic.List<global::System.Guid> UpdatedTerminalIds)> state, global::System.Collections.Generic.List<global::System.Guid> value) { state.Arguments.Item3 = value; state.MarkArgumentSet(2); }
            /// <summary>
            /// Company's VatNumber has a plain get/set pair, passing the string through as given,
            /// null included.
            /// </summary>
            internal string Company_VatNumber_Get(ref global::Shared.Common.Entities.Company obj) => obj.VatNumber;
            internal void Company_VatNumber_Set(ref global::Shared.Common.Entities.Company obj, string value) => obj.VatNumber = value;
        }
    }
}
