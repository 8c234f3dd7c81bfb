/*
 * Nests a location patch whose two required members must be set on creation.
 */
namespace Shared.Interfaces;

public class JalmeRelPackagingPrintSettingsUpdateRequest
{
    public record LocationPatch
    {
        public required Guid LocationId { get; init; }
        public required string PackingCentreAltCode { get; init; }
    }
}
