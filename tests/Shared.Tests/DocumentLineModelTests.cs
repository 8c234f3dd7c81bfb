/*
 * Checks how DocumentLineModel converts between a product's base unit and a selling unit. Eggs
 * builds a product whose base unit is Unit and adds one extra unit, Box, worth the given number of
 * base units. LineInBoxes selects the Box entry from the line's UomOptions, so the line's quantity
 * is expressed in boxes.
 */
using Shared.Common.Entities;
using Shared.Common.Models;
using Xunit;

namespace Shared.Tests;

public class DocumentLineModelTests
{
    /// <summary>
    /// Both units have Factor 1, so a box's size comes only from the product's ToBaseFactor.
    /// </summary>
    private static readonly UOM Unit = new() { Id = Guid.NewGuid(), Name = "Ovo", Abbreviation = "UN", Factor = 1 };
    private static readonly UOM Box = new() { Id = Guid.NewGuid(), Name = "Caixa", Abbreviation = "CX", Factor = 1 };

    private static ProductModel Eggs(decimal eggsPerBox) => new(new Product
    {
        Id = Guid.NewGuid(), Name = "Ovos", Reference = "OV", UOM = Unit,
        ProductUoms = [new ProductUom { UOM = Box, ToBaseFactor = eggsPerBox, UseInSales = true }],
    });

    private static DocumentLineModel LineInBoxes(ProductModel product)
    {
        var line = new DocumentLineModel { Product = product };
        line.SelectedUomOption = line.UomOptions.First(o => o.Uom == Box);
        return line;
    }

    [Fact]
    public void Boxes_of_one_and_a_half_count_allocated_units_exactly()
    {
        // An allocation of 3 base units at a 1/1 ratio, at 1.5 units per box, gives exactly 2
        // boxes.
        var line = LineInBoxes(Eggs(1.5m));
        line.DocumentLineAllocations.Add(new DocumentLineAllocationModel(new DocumentLineAllocation { Quantity = 3, UOMToMainNumerator = 1, UOMToMainDenominator = 1 }));

        line.RecalculateQuantity();

        Assert.Equal(2, line.Quantity);
    }

    [Fact]
    public void Line_without_a_unit_recalculates_without_crashing()
    {
        // No unit option is selected, so recalculation leaves Quantity at 0 instead of throwing.
        var line = new DocumentLineModel { Product = Eggs(12) };
        line.DocumentLineAllocations.Add(new DocumentLineAllocationModel(new DocumentLineAllocation { Quantity = 3, UOMToMainNumerator = 1, UOMToMainDenominator = 1 }));

        line.RecalculateQuantity();

        Assert.Equal(0, line.Quantity);
    }

    [Fact]
    public void Changing_the_product_takes_the_new_products_box_size()
    {
        var line = LineInBoxes(Eggs(12));
        line.Quantity = 2;

        // 2 boxes of the new product hold 6 each, giving 12 base units; the old size of 12 would
        // have given 24.
        line.Product = Eggs(6);

        Assert.Equal(12, line.CalculatedBaseQuantity);
    }
}
