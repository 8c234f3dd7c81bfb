using System;
using PolyType;
using Microsoft.Extensions.Logging;
using Velopack;
using System.Globalization;
using UUIDNext;
using CheckDigits.Net;
using NuGet.Versioning;
using Shared.Common.Entities;
using Shared.Common.Helpers;

[assembly: GenerateShapeFor<bool>]
[assembly: GenerateShapeFor<ulong>]
[assembly: GenerateShapeFor<Uuid>]
[assembly: GenerateShapeFor<Int128>]
[assembly: GenerateShapeFor<UInt128>]
[assembly: GenerateShapeFor<System.Globalization.CultureInfo>]
[assembly: GenerateShapeFor<VelopackApp>]
[assembly: GenerateShapeFor<System.Collections.Immutable.ImmutableArray<VelopackAsset>>]
[assembly: GenerateShapeFor<VelopackAsset>]
[assembly: GenerateShapeFor<System.Type>]
[assembly: GenerateShapeFor<DateTime>]
[assembly: GenerateShapeFor<Guid>]
[assembly: GenerateShapeFor<Nullable<Guid>>]
[assembly: GenerateShapeFor<PackagingMaterialType>]
[assembly: GenerateShapeFor<ElectricCircuitsGeometry>]
[assembly: GenerateShapeFor<PackSpec>]
[assembly: GenerateShapeFor(typeof(LogLevel))]
[assembly: GenerateShapeFor(typeof(VelopackAssetFeed))]
[assembly: GenerateShapeFor(typeof(VelopackLocator))]
#if APPINSTALLER
    [assembly: GenerateShapeFor(typeof(Version))]
#endif
#if APPUPDATER
    [assembly: GenerateShapeFor(typeof(SemanticVersion))]
#endif
