/*
 * Holds a stock row for a product, location and unit of measure, with quantity and available
 * amounts, a Children collection of StockLevel entries that starts empty, and optional packaging,
 * lot and handling unit.
 */
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using System.Collections.ObjectModel;

namespace Backoffice.UI.Partials
{
    public class GroupedStockLevel
    {
        public required Product Product { get; set; }
        public required Location Location { get; set; }
        public required UOM UOM { get; set; }
        public ObservableCollection<StockLevel> Children { get; set; } = [];
        public required decimal Quantity { get; set; }
        public required decimal Available { get; set; }
        public ProductPackaging? ProductPackaging { get; set; }
        public Lot? Lot { get; set; }
        public HandlingUnit? HandlingUnit { get; set; }
    }
}
