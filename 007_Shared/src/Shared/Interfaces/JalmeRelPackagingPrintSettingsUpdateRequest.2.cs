using Shared.Common.Entities;

namespace Shared.Interfaces;

/// <summary>
/// Request model for batch-updating ZenviTix Packaging Print settings.
/// Three collections: BOMs, Locations, Terminals.
/// </summary>
public sealed record JalmeRelPackagingPrintSettingsUpdateRequest
{
    /// <summary>
    /// An unset collection stays an empty list rather than null, so consumers can enumerate all
    /// three without null checks.
    /// </summary>
    public List<BomPatch> Boms { get; init; } = new();
    public List<LocationPatch> Locations { get; init; } = new();
    public List<TerminalPatch> Terminals { get; init; } = new();

    public static JalmeRelPackagingPrintSettingsUpdateRequest Make(
        List<BOM> boms,
        List<Location> locations,
        List<Terminal> terminals)
    {
        // ToList copies each projection into a new list, so later changes to the input lists do
        // not alter the request. A null argument makes Select throw ArgumentNullException.
        return new JalmeRelPackagingPrintSettingsUpdateRequest
        {
            Boms = boms.Select(b => new BomPatch
            {
                BomId = b.Id.Value,
                JalmeRelPackagingTemplateCode = b.JalmeRelPackagingTemplateCode,
                JalmeRelUseAltPackingCenterCode = b.JalmeRelUseAltPackingCenterCode
            }).ToList(),

            Locations = locations.Select(l => new LocationPatch
            {
                LocationId = l.Id.Value,
                PackingCentreAltCode = l.PackingCentreAltCode
            }).ToList(),

            Terminals = terminals.Select(t => new TerminalPatch
            {
                TerminalId = t.Id.Value,
                IsJalmeRelPackagingPrintActive = t.IsJalmeRelPackagingPrintActive,
                FreedotFolder = t.FreedotFolder
            }).ToList()
        };
    }

    /// <summary>
    /// All members are required, so each patch must carry every field. Nothing can be left unset to
    /// mean "leave unchanged".
    /// </summary>
    public sealed record BomPatch
    {
        /// <summary>
        /// BOM Id (Guid)
        /// </summary>
        public required Guid BomId { get; init; }

        /// <summary>
        /// Template code for ZenviTix packaging print
        /// </summary>
        public required string JalmeRelPackagingTemplateCode { get; init; }

        /// <summary>
        /// Whether to use alternative packing center code
        /// </summary>
        public required bool JalmeRelUseAltPackingCenterCode { get; init; }
    }

    public sealed record LocationPatch
    {
        /// <summary>
        /// Location Id (Guid)
        /// </summary>
        public required Guid LocationId { get; init; }

        /// <summary>
        /// Alternative packing centre code for ZenviTix
        /// </summary>
        public required string PackingCentreAltCode { get; init; }
    }

    public sealed record TerminalPatch
    {
        /// <summary>
        /// Terminal Id (Guid)
        /// </summary>
        public required Guid TerminalId { get; init; }

        /// <summary>
        /// Whether ZenviTix packaging print is active on this terminal
        /// </summary>
        public required bool IsJalmeRelPackagingPrintActive { get; init; }

        /// <summary>
        /// Freedot folder path
        /// </summary>
        public required string FreedotFolder { get; init; }
    }
}
