/*
 * Bundles optional inventory query criteria (dates, products, locations, lots, defects, handling
 * units) into one immutable record.
 */
using System;
using System.Collections.Generic;

namespace Shared.Common.Filters;

/// <summary>
/// Every parameter has a default, so callers name only the criteria they need. Being a record
/// class, it compares by value and supports with-expressions for altered copies.
/// </summary>
public record class InventoryFilter(DateTime? StartDate = default, DateTime? EndDate = default, Guid? DocumentId = default, List<Guid>? ProductIds = default, List<Guid>? ProductPackagingIds = default, Guid? BuildingId = default, List<Guid>? LocationIds = default, Guid? HandlingUnitId = default, string? LotCodeSearch = default, Guid? LotId = default, string? LotCode = default, Guid? OutputLotId = default, List<Guid>? ExcludedLocationIds = default, string EggProducerCode = default!, List<Guid>? ExcludedIds = default, List<Guid>? ProductTypeIds = default, List<Guid>? EggDefectIds = default, bool? HasDefect = default, bool? HasOperationalUom = default, bool? HasHandlingUnit = default, bool IncludeVirtual = default, bool IncludeTransit = default, DateTime? MinLayingDate = default);
