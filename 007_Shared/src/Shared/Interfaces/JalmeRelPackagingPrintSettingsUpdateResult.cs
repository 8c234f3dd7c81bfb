/*
 * Holds three lists of ids, for products, locations and terminals, returned by an update.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public record JalmeRelPackagingPrintSettingsUpdateResult(
    List<Guid> UpdatedProductIds,
    List<Guid> UpdatedLocationIds,
    List<Guid> UpdatedTerminalIds
);
