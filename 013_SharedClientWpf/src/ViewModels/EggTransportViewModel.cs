using Shared.Common.Entities;
using Shared.Common.Filters;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// Terminal screen "eggTransport": sends pallets of eggs from this building to a location that receives eggs with a
/// transport guide (GT) left in transit; the printed guide carries the QR code the receiving terminal reads.
/// </summary>
public partial class EggTransportViewModel : StockTransferViewModelBase
{
    protected override string DocumentTypeCode => "GT";
    protected override string DocumentStatusCode => DocumentStatus.InTransitCode;
    protected override bool PrintQR => true;

    protected override async Task<List<Location>> GetDestinationsAsync()
    {
        var locations = await _locationService.GetAllAsync(filter: new LocationFilter { CanReceiveEggs = true, IsActive = true }, includes: ["Parent"]);
        return locations.Where(l => l.ParentId != _terminalBuilding.Id && l.Id != _terminalBuilding.Id).OrderBy(l => l.Name).ToList();
    }
}
