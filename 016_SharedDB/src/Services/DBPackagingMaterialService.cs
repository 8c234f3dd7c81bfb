using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.DB.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

/// <summary>
/// Packaging material a pack spec needs against the stock at a location. The materials of a pack
/// spec's levels make up one handling unit of the pack spec product's total quantity, so they are
/// scaled by the share of that total asked for (or taken once when no total is set).
/// </summary>
public class DBPackagingMaterialService : IPackagingMaterialService
{
    private readonly IPackSpecLevelRepository _packSpecLevelRepository;
    private readonly IInventoryRepository _inventoryRepository;

    public DBPackagingMaterialService(IPackSpecLevelRepository packSpecLevelRepository, IInventoryRepository inventoryRepository)
    {
        _packSpecLevelRepository = packSpecLevelRepository;
        _inventoryRepository = inventoryRepository;
    }

    public async Task<List<PackagingMaterialStockModel>> GetPackagingMaterialStockAsync(PackSpecProduct packSpecProduct, decimal quantity, Guid locationId)
    {
        if (packSpecProduct.PackSpecId is null) return [];

        decimal factor = packSpecProduct.TotalQuantity > 0 ? quantity / packSpecProduct.TotalQuantity : 1;
        var levels = await _packSpecLevelRepository.GetByAsync(l => l.PackSpecId, packSpecProduct.PackSpecId,
            ["PackSpecMaterials", "PackSpecMaterials.Product", "PackSpecMaterials.UOM", "PackSpecMaterials.SeparatorProduct", "PackSpecMaterials.SeparatorUOM"]);

        var required = levels
            .SelectMany(l => l.PackSpecMaterials ?? [])
            .SelectMany(m => new[]
            {
                (Product: m.Product, UOM: m.UOM, Quantity: m.Quantity),
                (Product: m.SeparatorProduct, UOM: m.SeparatorUOM, Quantity: m.SeparatorQuantityPerLayer),
            })
            .Where(x => x.Product != null && x.UOM != null && x.Quantity > 0)
            .GroupBy(x => (x.Product!.Id, x.UOM!.Id))
            .Select(g => (g.First().Product!, g.First().UOM!, Quantity: g.Sum(x => x.Quantity) * factor))
            .ToList();
        if (required.Count == 0) return [];

        var stock = await _inventoryRepository.GetCurrentStockForProductsAsync(new InventoryFilter
        {
            ProductIds = required.Select(r => r.Item1.Id!.Value).ToList(),
            LocationIds = [locationId]
        });

        return required.Select(r => new PackagingMaterialStockModel
        {
            Product = r.Item1,
            UOM = r.Item2,
            RequiredQuantity = r.Quantity,
            AvailableQuantity = stock.GetValueOrDefault(r.Item1.Id!.Value)
        }).ToList();
    }
}
