/*
 * Builds composable, untracked EF queries that turn document line allocations into signed stock
 * movements and sum them per product, or per product and packaging. BuildMovementQuery projects
 * each qualifying allocation into up to two Movement rows, adds the filter's optional conditions,
 * and returns the query without running it. Both stock queries group that same query, so every
 * filter option applies to them too, and nothing reaches the database until the caller enumerates
 * the result.
 */
using Data.Entities.Enums;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Data.DbContexts;

namespace Shared.DB.Util;

/// <summary>
/// Stock as queries over document line allocations. An allocation moves stock out of its origin
/// when the document's current status maps MovesStockOut, and into its destination when it maps
/// MovesStockIn; out without in leaves the stock in the in-transit location. Quantities are in the
/// product's own unit: main quantity times the main unit factor over the product unit factor.
/// </summary>
public static class InventoryQueryUtil
{
    /// <summary>
    /// One signed stock change at one location: an out row has a negative quantity at the origin,
    /// and an in row has a positive quantity at the destination or in transit.
    /// </summary>
    public class Movement
    {
        /// <summary>
        /// The allocation's Id, shared by the out row and the in row of the same allocation.
        /// </summary>
        public Guid MovementId { get; set; }
        public Guid DocumentId { get; set; }
        public Guid ProductId { get; set; }
        public Guid? ProductPackagingId { get; set; }
        public Guid LocationId { get; set; }
        /// <summary>
        /// The other end of the move: the destination, or the in-transit location, on an out row,
        /// and the origin on an in row.
        /// </summary>
        public Guid? CounterpartLocationId { get; set; }
        public Guid? HandlingUnitId { get; set; }
        public Guid? LotId { get; set; }
        public Guid? OutputLotId { get; set; }
        public Guid? ProductionBatchId { get; set; }
        public Guid ProductUOMId { get; set; }
        public DateTime Date { get; set; }
        public decimal ProductUOMQuantity { get; set; }
        /// <summary>
        /// Always Available in the rows built here.
        /// </summary>
        public StockStatus Status { get; set; }
        public MovementDirection Direction { get; set; }
    }

    /// <summary>
    /// When grouping by product only, ProductPackagingId stays null.
    /// </summary>
    public class ProductStock
    {
        public Guid ProductId { get; set; }
        public Guid? ProductPackagingId { get; set; }
        public decimal TotalStock { get; set; }
    }

    public static IQueryable<Movement> BuildMovementQuery(AppDbContext dbContext, InventoryFilter? filter = null)
    {
        // A null filter is treated as a new InventoryFilter with its default values, including its
        // IncludeTransit and IncludeVirtual settings.
        filter ??= new InventoryFilter();

        // Keeps allocations with a document, a product that has a unit, and a main unit, and pairs
        // each with the mapping for its document's current type and status. Allocations with no
        // mapping, or with one that moves stock neither way, drop out. Quantity converts main
        // quantity to the product's unit: 36 of a factor-1 unit for a product whose unit has
        // factor 12 gives 36 * 1 / 12 = 3.
        var moving = dbContext.DocumentLineAllocations.AsNoTracking()
            .Where(a => a.Document != null && a.Product != null && a.Product.UOMId != null && a.MainUOM != null)
            .Select(a => new
            {
                Allocation = a,
                Mapping = dbContext.DocumentTypeDocumentStatusMappings
                    .FirstOrDefault(m => m.DocumentTypeId == a.Document!.DocumentTypeId && m.DocumentStatusId == a.Document.DocumentStatusId),
                Quantity = a.MainUOMQuantity * a.MainUOM!.Factor / a.Product!.UOM!.Factor,
            })
            .Where(x => x.Mapping != null && (x.Mapping.MovesStockOut || x.Mapping.MovesStockIn));

        // An out row needs MovesStockOut and an origin location; its counterpart is the
        // destination when the status also moves stock in, and the in-transit location otherwise.
        var outgoing = moving
            .Where(x => x.Mapping!.MovesStockOut && x.Allocation.OriginLocationId != null)
            .Select(x => new Movement
            {
                MovementId = x.Allocation.Id!.Value,
                DocumentId = x.Allocation.Document!.Id!.Value,
                ProductId = x.Allocation.ProductId!.Value,
                ProductPackagingId = x.Allocation.ProductPackagingId,
                LocationId = x.Allocation.OriginLocationId!.Value,
                CounterpartLocationId = x.Mapping!.MovesStockIn ? x.Allocation.DestinationLocationId : Location.InTransitId,
                HandlingUnitId = x.Allocation.OriginHandlingUnitId,
                LotId = x.Allocation.LotId,
                OutputLotId = x.Allocation.OutputLotId,
                ProductionBatchId = x.Allocation.ProductionBatchId,
                ProductUOMId = x.Allocation.Product!.UOMId!.Value,
                Date = x.Allocation.Document.Date,
                ProductUOMQuantity = -x.Quantity,
                Status = StockStatus.Available,
                Direction = MovementDirection.Out,
            });

        // An in row goes to the destination when the status moves stock in. When it moves stock
        // out only, the row goes to the in-transit location, where the stock that left the origin
        // is held. For example, 10 shipped but not received gives -10 at the origin and +10 in
        // transit; once received it gives -10 at the origin and +10 at the destination.
        var incoming = moving
            .Where(x => (x.Mapping!.MovesStockIn && x.Allocation.DestinationLocationId != null)
                        || (!x.Mapping!.MovesStockIn && x.Allocation.OriginLocationId != null))
            .Select(x => new Movement
            {
                MovementId = x.Allocation.Id!.Value,
                DocumentId = x.Allocation.Document!.Id!.Value,
                ProductId = x.Allocation.ProductId!.Value,
                ProductPackagingId = x.Allocation.ProductPackagingId,
                LocationId = x.Mapping!.MovesStockIn ? x.Allocation.DestinationLocationId!.Value : Location.InTransitId,
                CounterpartLocationId = x.Allocation.OriginLocationId,
                HandlingUnitId = x.Allocation.DestinationHandlingUnitId,
                LotId = x.Allocation.LotId,
                OutputLotId = x.Allocation.OutputLotId,
                ProductionBatchId = x.Allocation.ProductionBatchId,
                ProductUOMId = x.Allocation.Product!.UOMId!.Value,
                Date = x.Allocation.Document.Date,
                ProductUOMQuantity = x.Quantity,
                Status = StockStatus.Available,
                Direction = MovementDirection.In,
            });

        // Both rows of one allocation stay in the result, and the filters below test each row
        // separately, so a location filter can keep one side and drop the other.
        var query = outgoing.Concat(incoming);

        if (filter.EndDate != null)
        {
            // EndDate covers its whole day: the bound is the following midnight, compared with <.
            var end = filter.EndDate.Value.Date.AddDays(1);
            query = query.Where(m => m.Date < end);
        }
        if (filter.DocumentId != null)
            query = query.Where(m => m.DocumentId == filter.DocumentId);
        // A null id list adds no condition, but an empty list matches nothing; the two exclusion
        // lists are applied only when they are non-empty.
        if (filter.ProductIds != null)
            query = query.Where(m => filter.ProductIds.Contains(m.ProductId));
        if (filter.ProductPackagingIds != null)
            query = query.Where(m => m.ProductPackagingId != null && filter.ProductPackagingIds.Contains(m.ProductPackagingId.Value));
        if (filter.LocationIds != null)
            query = query.Where(m => filter.LocationIds.Contains(m.LocationId));
        // Matches the building itself and its direct children only, not locations nested further
        // down.
        if (filter.BuildingId != null)
            query = query.Where(m => m.LocationId == filter.BuildingId
                                     || dbContext.Locations.Any(l => l.Id == m.LocationId && l.ParentId == filter.BuildingId));
        if (filter.ExcludedLocationIds?.Count > 0)
            query = query.Where(m => !filter.ExcludedLocationIds.Contains(m.LocationId));
        if (filter.ExcludedIds?.Count > 0)
            query = query.Where(m => !filter.ExcludedIds.Contains(m.MovementId));
        // HandlingUnitId is the origin unit on an out row and the destination unit on an in row,
        // so this filter and HasHandlingUnit test each side's own unit.
        if (filter.HandlingUnitId != null)
            query = query.Where(m => m.HandlingUnitId == filter.HandlingUnitId);
        if (filter.HasHandlingUnit != null)
            query = query.Where(m => (m.HandlingUnitId != null) == filter.HasHandlingUnit);
        if (filter.LotId != null)
            query = query.Where(m => m.LotId == filter.LotId);
        if (filter.OutputLotId != null)
            query = query.Where(m => m.OutputLotId == filter.OutputLotId);
        // Lot conditions go through the row's LotId, so rows without a lot fail all of them;
        // LotCode must match exactly, while LotCodeSearch is a substring match.
        if (!string.IsNullOrWhiteSpace(filter.LotCode))
            query = query.Where(m => dbContext.Lots.Any(l => l.Id == m.LotId && l.Code == filter.LotCode));
        if (!string.IsNullOrWhiteSpace(filter.LotCodeSearch))
            query = query.Where(m => dbContext.Lots.Any(l => l.Id == m.LotId && l.Code.Contains(filter.LotCodeSearch)));
        if (!string.IsNullOrWhiteSpace(filter.EggProducerCode))
            query = query.Where(m => dbContext.Lots.Any(l => l.Id == m.LotId && l.EggProducerCode == filter.EggProducerCode));
        // Keeps lots laid on or after MinLayingDate.
        if (filter.MinLayingDate != null)
            query = query.Where(m => dbContext.Lots.Any(l => l.Id == m.LotId && l.LayDate >= filter.MinLayingDate));
        // Product conditions look up the product by ProductId; HasDefect and HasOperationalUom
        // only test whether EggDefectId or OperationalUOMId is set.
        if (filter.ProductTypeIds != null)
            query = query.Where(m => dbContext.Products.Any(p => p.Id == m.ProductId && p.ProductTypeId != null && filter.ProductTypeIds.Contains(p.ProductTypeId.Value)));
        if (filter.EggDefectIds != null)
            query = query.Where(m => dbContext.Products.Any(p => p.Id == m.ProductId && p.EggDefectId != null && filter.EggDefectIds.Contains(p.EggDefectId.Value)));
        if (filter.HasDefect != null)
            query = query.Where(m => dbContext.Products.Any(p => p.Id == m.ProductId && (p.EggDefectId != null) == filter.HasDefect));
        if (filter.HasOperationalUom != null)
            query = query.Where(m => dbContext.Products.Any(p => p.Id == m.ProductId && (p.OperationalUOMId != null) == filter.HasOperationalUom));
        // In-transit rows are removed unless IncludeTransit is set, which leaves only the origin
        // side of a shipment that has not been received.
        if (!filter.IncludeTransit)
            query = query.Where(m => m.LocationId != Location.InTransitId);
        // Rows at virtual locations are removed unless IncludeVirtual is set.
        if (!filter.IncludeVirtual)
            query = query.Where(m => !dbContext.Locations.Any(l => l.Id == m.LocationId && l.IsVirtual));

        return query;
    }

    public static IQueryable<ProductStock> CurrentStockByProductQuery(AppDbContext dbContext, InventoryFilter? filter = null)
    {
        // Sums the signed quantities per product over the filtered movements, so a product whose
        // ins and outs cancel gets a total of 0 rather than no row.
        return BuildMovementQuery(dbContext, filter)
            .GroupBy(m => m.ProductId)
            .Select(g => new ProductStock { ProductId = g.Key, TotalStock = g.Sum(m => m.ProductUOMQuantity) });
    }

    public static IQueryable<ProductStock> CurrentStockByProductAndPackagingQuery(AppDbContext dbContext, InventoryFilter? filter = null)
    {
        // Same sum split by packaging as well; movements without packaging form their own group
        // with a null ProductPackagingId.
        return BuildMovementQuery(dbContext, filter)
            .GroupBy(m => new { m.ProductId, m.ProductPackagingId })
            .Select(g => new ProductStock { ProductId = g.Key.ProductId, ProductPackagingId = g.Key.ProductPackagingId, TotalStock = g.Sum(m => m.ProductUOMQuantity) });
    }
}
