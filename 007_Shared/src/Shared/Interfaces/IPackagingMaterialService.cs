/*
 * Declares one query returning packaging material stock models for a pack spec product, a decimal
 * quantity and a location id.
 */
using Shared.Common.Models;
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IPackagingMaterialService
{
    Task<List<PackagingMaterialStockModel>> GetPackagingMaterialStockAsync(PackSpecProduct packSpecProduct, decimal quantity, Guid locationId);
}
