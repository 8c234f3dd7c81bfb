/*
 * Checks that a StockLevelReference built from stock counted in boxes keeps the level's unit while
 * taking its base unit from the product.
 */
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Xunit;

namespace Shared.Tests;

public class StockLevelTests
{
    [Fact]
    public void Reference_from_a_stock_level_in_boxes_keeps_the_products_base_unit()
    {
        var unit = new UOM { Id = Guid.NewGuid(), Name = "Ovo", Abbreviation = "UN", Factor = 1 };
        // Both units have Factor 1, so the two ids are the only thing that tells them apart.
        var box = new UOM { Id = Guid.NewGuid(), Name = "Caixa", Abbreviation = "CX", Factor = 1 };
        var stockLevel = new StockLevel
        {
            Product = new Product { Id = Guid.NewGuid(), Name = "Ovos", UOMId = unit.Id, UOM = unit },
            ProductPackaging = null, Location = new Location { Id = Guid.NewGuid() }, HandlingUnit = null, Lot = null,
            UOM = box, Quantity = 10, Available = 10, LastEnteredAt = null,
        };

        // The stock level is in boxes, so UOMId is the box, while BaseUOMId comes from the
        // product's UOMId.
        var reference = StockLevelReference.FromStockLevel(stockLevel);

        Assert.Equal(box.Id, reference.UOMId);
        Assert.Equal(unit.Id, reference.BaseUOMId);
    }
}
