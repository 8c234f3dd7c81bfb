/*
 * Groups one product's replenishment figures with candidate stock lines and the production run
 * supply and product ids it relates to; the sets drop duplicate ids.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class ProductionReplenishmentModel
{
    public required Product Product { get; set; }
    public required string EggProducerCode { get; set; }
    public required decimal Quantity { get; set; }
    public required decimal Stock { get; set; }
    public required UOM Uom { get; set; }
    public required bool IsRequired { get; set; }
    public required bool IsAutoConsumable { get; set; }
    public required bool IsRunningLow { get; set; }

    /// <summary>
    /// Lines are scanned in list order, so lines without a stock level are skipped; returns null
    /// when no line has one.
    /// </summary>
    public ProductionReplenishmentLineModel? FirstLineInQueue =>
        Lines.FirstOrDefault(x => x.StockLevel != null);

    public List<ProductionReplenishmentLineModel> Lines = new();

    public HashSet<Guid> ProductionRunSupplyIds = new();
    public HashSet<Guid> ProductionRunProductIds = new();

    public string Name
    {
        get
        {
            if (Product == null) return string.Empty;
            var name = Product.Name;
            // Appends the producer code only when it has visible characters, so product "Eggs"
            // with code "A1" gives "Eggs - A1".
            if (!string.IsNullOrWhiteSpace(EggProducerCode))
                name += $" - {EggProducerCode}";
            return name;
        }
    }
}
