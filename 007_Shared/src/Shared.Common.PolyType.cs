using System;
using PolyType;
using Microsoft.Extensions.Logging;
using Velopack;
using System.Globalization;
using UUIDNext;
using CheckDigits.Net;
using NuGet.Versioning;
using Shared.Common.Entities;
using Shared.Interfaces;
using Velopack.Locators;

namespace Shared.Common.MessagePack;

[GenerateShapeFor<bool>]
[GenerateShapeFor<ulong>]
[GenerateShapeFor<Int128>]
[GenerateShapeFor<UInt128>]
[GenerateShapeFor<System.Globalization.CultureInfo>]
[GenerateShapeFor<VelopackApp>]
[GenerateShapeFor<System.Collections.Immutable.ImmutableArray<VelopackAsset>>]
[GenerateShapeFor<VelopackAsset>]
[GenerateShapeFor<System.Type>]
[GenerateShapeFor<DateTime>]
[GenerateShapeFor<Guid>]
[GenerateShapeFor<Nullable<Guid>>]
[GenerateShapeFor<PackagingMaterialType>]
[GenerateShapeFor<PackSpec>]
[GenerateShapeFor(typeof(LogLevel))]
[GenerateShapeFor(typeof(VelopackAssetFeed))]
[GenerateShapeFor(typeof(VelopackLocator))]
#if APPINSTALLER
    [GenerateShapeFor(typeof(Version))]
#endif
#if APPUPDATER
    [GenerateShapeFor(typeof(SemanticVersion))]
#endif
[GenerateShapeFor<IApiHub>(IncludeMethods = MethodShapeFlags.PublicInstance)]
[GenerateShapeFor<IApiHubClient>(IncludeMethods = MethodShapeFlags.PublicInstance)]
// 
// Shape provider for everything that crosses the hub: the parameters and results of the
// IApiHub and IApiHubClient methods, plus the types listed above.

public partial class MessagePackWitness;
