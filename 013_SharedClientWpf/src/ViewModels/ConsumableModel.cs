/*
 * Bundles one consumable's equipment, product, zone, location and stock reading, and derives a
 * fill percentage by dividing the stock quantity by the product's operational-unit conversion
 * factor.
 */
namespace Shared.Client.Wpf.ViewModels;

using System.Linq;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

public class ConsumableModel
{
    public required EggGraderEquipment EggGraderEquipment { get; set; }
    public required Product Product { get; set; }
    public required int Zone { get; set; }
    public required Location Location { get; set; }
    public required StockLevel StockLevel { get; set; }

    public bool IsLoaded => StockLevel is not null;

    internal decimal OperationalFactor
    {
        get
        {
            var stock = Product.ProductUoms?.FirstOrDefault(pu => pu.UOMId == Product.OperationalUOMId)?.ToBaseFactor;
            return stock ?? 1m;
        }
    }

    public decimal Stock => StockLevel?.Quantity ?? 0m;

    /// <summary>
    /// With stock 50 and factor 200 this gives 25; without a matching unit the factor is 1, so 50
    /// gives 5000.
    /// </summary>
    public decimal LevelPercent => (this.Stock / this.OperationalFactor) * 100m;
}
