using Shared.Common.Entities;
using Shared.Common.Filters;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// Terminal screen "internalMovement": moves pallets between the stock locations of this building with a finished
/// internal movement document (MS).
/// </summary>
public partial class InternalMovementViewModel : StockTransferViewModelBase
{
    protected override string DocumentTypeCode => "MS";
    protected override string DocumentStatusCode => DocumentStatus.FinishedCode;
    protected override bool PrintQR => false;

    protected override async Task<List<Location>> GetDestinationsAsync()
    {
        var locations = await _locationService.GetAllAsync(filter: new LocationFilter { ParentId = _terminalBuilding.Id, HasStock = true });
        return locations.OrderBy(l => l.Name).ToList();
    }
}
