namespace PolyType.SourceGenerator
{
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Numerics;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using global::QR.Pages.LotLabels;
    using global::QR.Pages.Management.CompanyConfigs;
    using global::QR.Pages.Management.Currencies;
    using global::QR.Pages.Management.FiscalYear;
    using global::QR.Pages.Management.Lots;
    using global::QR.Pages.Management.ProductCategories;
    using global::QR.Pages.Management.ProductPackagings;
    using global::QR.Pages.Practice;
    using global::QR.Pages.Profile;
    using global::Shared.Common.Dtos;
    using global::Shared.Common.Dtos.ProcessFlow;
    using global::Shared.Common.Dtos.Reports;
    using global::Shared.Common.Entities;
    using global::Shared.Common.Models;
    using global::Shared.Common.Models.Auth;

    internal sealed partial class TypeShapeProvider_QR : SourceGenTypeShapeProvider
    {
        private IPropertyShape[] __CreateProperties_DocumentLineAllocation()
        {
            return
            [
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::System.Nullable<global::System.Guid>>
                {
                    Position = 0,
                    Name = "DocumentId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).DocumentId,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).DocumentId = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("DocumentId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::System.Nullable<global::System.Guid>>
                {
                    Position = 1,
                    Name = "DocumentLineId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).DocumentLineId,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).DocumentLineId = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("DocumentLineId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::System.Nullable<global::System.Guid>>
                {
                    Position = 2,
                    Name = "ProductionBatchId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).ProductionBatchId,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).ProductionBatchId = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("ProductionBatchId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::System.Nullable<global::System.Guid>>
                {
                    Position = 3,
                    Name = "ProductId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).ProductId,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).ProductId = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::System.Nullable<global::System.Guid>>
                {
                    Position = 4,
                    Name = "ProductPackagingId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).ProductPackagingId,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).ProductPackagingId = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("ProductPackagingId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, decimal>
                {
                    Position = 5,
                    Name = "UnitsPerPackage",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Decimal,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).UnitsPerPackage,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).UnitsPerPackage = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("UnitsPerPackage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, decimal>
                {
                    Position = 6,
                    Name = "Quantity",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Decimal,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).Quantity,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).Quantity = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("Quantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::System.Nullable<global::System.Guid>>
                {
                    Position = 7,
                    Name = "UOMId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).UOMId,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).UOMId = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("UOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, string>
                {
                    Position = 8,
                    Name = "UOMName",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = String,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).UOMName,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).UOMName = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("UOMName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, string>
                {
                    Position = 9,
                    Name = "UOMAbbreviation",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = String,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).UOMAbbreviation,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).UOMAbbreviation = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("UOMAbbreviation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::System.Nullable<global::System.Guid>>
                {
                    Position = 10,
                    Name = "MainUOMId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).MainUOMId,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).MainUOMId = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("MainUOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, decimal>
                {
                    Position = 11,
                    Name = "MainUOMQuantity",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Decimal,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).MainUOMQuantity,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).MainUOMQuantity = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("MainUOMQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, long>
                {
                    Position = 12,
                    Name = "UOMToMainNumerator",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Int64,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).UOMToMainNumerator,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).UOMToMainNumerator = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("UOMToMainNumerator", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, long>
                {
                    Position = 13,
                    Name = "UOMToMainDenominator",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Int64,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).UOMToMainDenominator,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).UOMToMainDenominator = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("UOMToMainDenominator", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::System.Nullable<global::System.Guid>>
                {
                    Position = 14,
                    Name = "OriginLocationId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).OriginLocationId,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).OriginLocationId = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("OriginLocationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::System.Nullable<global::System.Guid>>
                {
                    Position = 15,
                    Name = "DestinationLocationId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).DestinationLocationId,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).DestinationLocationId = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("DestinationLocationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::System.Nullable<global::System.Guid>>
                {
                    Position = 16,
                    Name = "LotId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).LotId,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).LotId = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("LotId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::System.Nullable<global::System.Guid>>
                {
                    Position = 17,
                    Name = "OriginHandlingUnitId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).OriginHandlingUnitId,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).OriginHandlingUnitId = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("OriginHandlingUnitId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::System.Nullable<global::System.Guid>>
                {
                    Position = 18,
                    Name = "DestinationHandlingUnitId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).DestinationHandlingUnitId,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).DestinationHandlingUnitId = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("DestinationHandlingUnitId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::System.Nullable<global::System.Guid>>
                {
                    Position = 19,
                    Name = "OutputLotId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).OutputLotId,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).OutputLotId = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("OutputLotId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::System.Nullable<global::System.Guid>>
                {
                    Position = 20,
                    Name = "EggSizeId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).EggSizeId,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).EggSizeId = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("EggSizeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::Shared.Common.Entities.Product>
                {
                    Position = 21,
                    Name = "Product",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Product,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).Product,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).Product = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("Product", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::Shared.Common.Entities.ProductPackaging>
                {
                    Position = 22,
                    Name = "ProductPackaging",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = ProductPackaging,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).ProductPackaging,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).ProductPackaging = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("ProductPackaging", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::Shared.Common.Entities.UOM>
                {
                    Position = 23,
                    Name = "UOM",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = UOM,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).UOM,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).UOM = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("UOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::Shared.Common.Entities.UOM>
                {
                    Position = 24,
                    Name = "MainUOM",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = UOM,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).MainUOM,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).MainUOM = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("MainUOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::Shared.Common.Entities.Document>
                {
                    Position = 25,
                    Name = "Document",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Document,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).Document,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).Document = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("Document", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::Shared.Common.Entities.DocumentLine>
                {
                    Position = 26,
                    Name = "DocumentLine",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = DocumentLine,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).DocumentLine,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).DocumentLine = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("DocumentLine", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::Shared.Common.Entities.ProductionBatch>
                {
                    Position = 27,
                    Name = "ProductionBatch",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = ProductionBatch,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).ProductionBatch,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).ProductionBatch = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("ProductionBatch", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::Shared.Common.Entities.Location>
                {
                    Position = 28,
                    Name = "OriginLocation",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Location,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).OriginLocation,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).OriginLocation = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("OriginLocation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::Shared.Common.Entities.Location>
                {
                    Position = 29,
                    Name = "DestinationLocation",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Location,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).DestinationLocation,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).DestinationLocation = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("DestinationLocation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::Shared.Common.Entities.Lot>
                {
                    Position = 30,
                    Name = "Lot",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Lot,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).Lot,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).Lot = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("Lot", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::Shared.Common.Entities.HandlingUnit>
                {
                    Position = 31,
                    Name = "OriginHandlingUnit",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = HandlingUnit,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).OriginHandlingUnit,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).OriginHandlingUnit = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("OriginHandlingUnit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::Shared.Common.Entities.HandlingUnit>
                {
                    Position = 32,
                    Name = "DestinationHandlingUnit",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = HandlingUnit,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).DestinationHandlingUnit,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).DestinationHandlingUnit = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("DestinationHandlingUnit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::Shared.Common.Entities.Lot>
                {
                    Position = 33,
                    Name = "OutputLot",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Lot,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).OutputLot,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).OutputLot = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("OutputLot", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::Shared.Common.Entities.EggSize>
                {
                    Position = 34,
                    Name = "EggSize",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = EggSize,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).EggSize,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).EggSize = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("EggSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::System.Nullable<global::System.Guid>>
                {
                    Position = 35,
                    Name = "Id",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).Id,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).Id = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::System.Nullable<global::System.Guid>>
                {
                    Position = 36,
                    Name = "CreatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).CreatedByUserId,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).CreatedByUserId = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::System.Nullable<global::System.Guid>>
                {
                    Position = 37,
                    Name = "UpdatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).UpdatedByUserId,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).UpdatedByUserId = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::System.DateTime>
                {
                    Position = 38,
                    Name = "CreatedAt",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = DateTime,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).CreatedAt,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).CreatedAt = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, global::System.DateTime>
                {
                    Position = 39,
                    Name = "UpdatedAt",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = DateTime,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).UpdatedAt,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).UpdatedAt = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLineAllocation, bool>
                {
                    Position = 40,
                    Name = "IsDeleted",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                    PropertyType = Boolean,
                    Getter = static (ref __obj) => ((global::Shared.Common.Entities.DocumentLineAllocation)__obj).IsDeleted,
                    Setter = static (ref __value, __x) => ((global::Shared.Common.Entities.DocumentLineAllocation)__value).IsDeleted = __x,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            ];
        }
    }
}
