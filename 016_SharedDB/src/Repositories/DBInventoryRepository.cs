/*
 * Builds inventory views from the stock movement rows that InventoryQueryUtil produces: stock
 * levels per product, packaging, handling unit, lot, location and unit; handling units present at
 * a location; movement history with running balances; and a per-product balance of on-hand,
 * incoming, outgoing and in-transit quantities. Aggregation and filtering run in SQL. Unit
 * conversion, running totals and start-date trimming run in memory after materialization.
 * Navigation properties are then filled in one batched pass by EfNoTrackingGraphLoader.
 * GetHandlingUnitsInLocationAsync builds on GetStockLevelsAsync, and GetStockBalanceAsync builds
 * on GetCurrentStockForProductsAsync.
 */
using Shared.Data.DbContexts;
using Data.Entities.Enums;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.DB.Util;
using Microsoft.EntityFrameworkCore;
using System.Diagnostics;

namespace Shared.DB.Repositories;

public class DBInventoryRepository(
     AppDbContext dbContext,
     IEggProductionSystemRepository eggProductionSystemRepository,
     ILocationRepository locationRepository,
     IProductRepository productRepository,
     IProductTypeRepository productTypeRepository,
     IStockTrackingTypeRepository stockTrackingTypeRepository
 ) : IInventoryRepository
{
    protected readonly AppDbContext _dbContext = dbContext;
    protected readonly IEggProductionSystemRepository _eggProductionSystemRepository = eggProductionSystemRepository;
    protected readonly ILocationRepository _locationRepository = locationRepository;
    protected readonly IProductRepository _productRepository = productRepository;
    protected readonly IProductTypeRepository _productTypeRepository = productTypeRepository;
    protected readonly IStockTrackingTypeRepository _stockTrackingTypeRepository = stockTrackingTypeRepository;

    /// <summary>
    /// Returns one row per distinct product, packaging, handling unit, lot, location and unit
    /// combination whose net quantity is non-zero. Quantities are in the movement unit, or in the
    /// product's operational unit when useOperationalUom is true and the product has one. A null
    /// filter means an empty InventoryFilter.
    /// </summary>
    public async Task<List<StockLevel>> GetStockLevelsAsync(
    InventoryFilter? filter = null,
    bool includeNegative = true,
    bool useOperationalUom = true
)
    {
        // EF-translatable expression: nunca usar métodos do domínio aqui

        // 1) Base query (SQL)
        var query = InventoryQueryUtil.BuildMovementQuery(_dbContext, filter ?? new InventoryFilter());
        // Quantity is a plain sum of ProductUOMQuantity, so it nets inbound and outbound rows only
        // if they carry opposite signs. Available counts only Available-status rows. LastEnteredAt
        // is the latest date of an Available inbound movement, or null when the group has none.
        var grouped = query.GroupBy(m => new
        {
            m.ProductId,
            m.ProductPackagingId,
            m.HandlingUnitId,
            m.LotId,
            m.LocationId,
            m.ProductUOMId
        })
        .Select(g => new StockLevelProjection
        {
            ProductId = g.Key.ProductId,
            ProductPackagingId = g.Key.ProductPackagingId,
            LocationId = g.Key.LocationId,
            HandlingUnitId = g.Key.HandlingUnitId,
            LotId = g.Key.LotId,
            UOMId = g.Key.ProductUOMId,

            // Base unit quantities
            Quantity = g.Sum(x => x.ProductUOMQuantity),
            Available = g.Where(x => x.Status == StockStatus.Available).Sum(x => x.ProductUOMQuantity),
            LastEnteredAt = g.Where(x => x.Status == StockStatus.Available && x.Direction == MovementDirection.In)
                         .Select(x => (DateTime?)x.Date)
                         .Max()
        })
        .Where(x => x.Quantity != 0);

        // 3) Materializa o agregado antes de qualquer conversão em memória
        var aggregated = await grouped.ToListAsync();

        // From here projections stays a lazy in-memory sequence, so the conversion and sign
        // filters below run only when seed is materialized.
        IEnumerable<StockLevelProjection> projections = aggregated.AsEnumerable();

        // 4) Aplicar conversão OU/operacional (em memória, pois requer lookup de Product/ProductUom)
        if (useOperationalUom)
        {

            // Only products that appear in the aggregate and have an operational unit are fetched.
            // Products left out keep their base quantities unchanged in the conversion below.
            var productIds = aggregated.Select(x => x.ProductId).Distinct();
            var productFilter = new ProductFilter
            {
                Ids = productIds.ToList(),
                HasOperationalUOM = true
            };

            var products = await _productRepository.GetAllAsync(
               includes: new[] { "ProductUoms", "ProductUoms.UOM" }
               , filter: productFilter);

            var productUomByProduct = new Dictionary<Guid, ProductUom>();
            foreach (var product in products)
            {
                // First throws if a product's ProductUoms has no entry whose UOMId equals
                // OperationalUOMId, which is why the ProductUoms include above is required.
                var productUom = product.ProductUoms.First(x => x.UOMId == product.OperationalUOMId);
                // Product ids are assumed non-null here, and a repeated product would simply
                // overwrite its entry.
                productUomByProduct[product.Id!.Value] = productUom;
            }

            // The key matches the SQL grouping exactly, so each group holds the single aggregated
            // row for that key. The Sum and Max calls therefore just carry that row's values
            // through the conversion.
            projections = projections
                .GroupBy(sl => new { sl.ProductId, sl.ProductPackagingId, sl.HandlingUnitId, sl.LotId, sl.LocationId, sl.UOMId })
                .Select(g =>
                {
                    var appliedUomId = g.Key.UOMId;
                    decimal quantity = g.Sum(x => x.Quantity);
                    decimal available = g.Sum(x => x.Available);

                    if (productUomByProduct.TryGetValue(g.Key.ProductId, out var productUom))
                    {
                        appliedUomId = productUom.UOMId!.Value;
                        // Example: 360 base units with a ToBaseFactor of 12 become 30 in the
                        // operational unit, and UOMId switches to that unit. A factor of zero
                        // would make decimal division throw.
                        quantity /= productUom.ToBaseFactor;
                        available /= productUom.ToBaseFactor;
                    }
                    return new StockLevelProjection
                    {
                        ProductId = g.Key.ProductId,
                        ProductPackagingId = g.Key.ProductPackagingId,
                        LocationId = g.Key.LocationId,
                        HandlingUnitId = g.Key.HandlingUnitId,
                        LotId = g.Key.LotId,
                        UOMId = appliedUomId,
                        Quantity = quantity,
                        Available = available,
                        LastEnteredAt = g.Max(x => x.LastEnteredAt),
                    };
                })
                .Where(x => x.Quantity != 0);
        }

        // With includeNegative false, only positive stock remains, because zero rows were already
        // removed in both SQL and the conversion step.
        if (!includeNegative)
            projections = projections.Where(x => x.Quantity > 0);

        // 5) Materializa o seed
        var seed = projections.ToList();

        // 6) Carrega todos os grafos necessários UMA única vez (IDs em lote)
        await EfNoTrackingGraphLoader.LoadAsync(
            _dbContext,
            seed,
            [
                "HandlingUnit",
                "Location",
                "Lot",
                "Lot.LotType",
                "Lot.Series",
                "Lot.Product",
                "Lot.EggProductionSystem",
                "Product.UOM",
                "Product.ProductType",
                "Product.StockTrackingType",
                "ProductPackaging",
                "UOM"
            ]
        );

        // 7) Monta o resultado com objetos já materializados (sem .Include dentro da projeção, evitando N+1)
        var result = seed.Select(x => new StockLevel
        {
            Product = x.Product,
            ProductPackaging = x.ProductPackaging,
            Location = x.Location,
            HandlingUnit = x.HandlingUnit,
            Lot = x.Lot,
            UOM = x.UOM,
            Quantity = x.Quantity,
            Available = x.Available,
            LastEnteredAt = x.LastEnteredAt,
        }).ToList();

        return result;
    }

    /// <summary>
    /// Lists the handling units that currently hold stock at the location, optionally limited to
    /// one product type. It uses GetStockLevelsAsync defaults (negatives included, operational
    /// units), then loads the units untracked with the caller's include paths, ordered by
    /// HandlingUnitIdentifier.
    /// </summary>
    public async Task<List<HandlingUnit>> GetHandlingUnitsInLocationAsync(Guid locationId, Guid? productTypeId = null, string[]? includes = null)
    {
        var filter = new InventoryFilter
        {
            LocationIds = [locationId],
            ProductTypeIds = productTypeId.HasValue ?
                [productTypeId.Value]
                 : null
        };

        var stockLevels = await GetStockLevelsAsync(filter);
        // HandlingUnit comes from the graph loader inside GetStockLevelsAsync. Rows with no
        // handling unit add a null id, which matches no entity in the query below.
        var handlingUnitIds = stockLevels.Select(sl => sl.HandlingUnit?.Id).Distinct().ToList();

        IQueryable<HandlingUnit> query = _dbContext.HandlingUnits.AsNoTracking();
        query = query.Where(entity => handlingUnitIds.Contains(entity.Id!.Value));

        if (includes != null)
        {
            foreach (var item in includes)
            {
                query = query.Include(item);
            }
        }

        query = query.OrderBy(entity => entity.HandlingUnitIdentifier);

        return await query.ToListAsync();
    }

    /// <summary>
    /// Returns matching movements in date order, each carrying running Total and Available
    /// balances. Totals accumulate over every row the query returns before the StartDate trim, so
    /// earlier rows still feed the balance shown on the first kept row.
    /// </summary>
    public async Task<List<StockMovement>> GetStockHistoryAsync(InventoryFilter? filter = null)
    {
        var historySw = Stopwatch.StartNew();
        filter ??= new InventoryFilter();

        // Movements on the same timestamp are ordered: outbound from a real location (0), inbound
        // to transit (1), outbound from transit (2), then everything else (3). A transfer
        // therefore reads source out, transit in, transit out, destination in.
        var query = InventoryQueryUtil.BuildMovementQuery(_dbContext, filter)
            .OrderBy(movement => movement.Date)
            .ThenBy(movement =>
                movement.LocationId != Location.InTransitId && movement.Direction == MovementDirection.Out ? 0
                : movement.LocationId == Location.InTransitId && movement.Direction == MovementDirection.In ? 1
                : movement.LocationId == Location.InTransitId && movement.Direction == MovementDirection.Out ? 2
                : 3
            )
            .Select(movement => new StockMovement
            {
                MovementId = movement.MovementId,
                DocumentId = movement.DocumentId,
                ProductId = movement.ProductId,
                ProductPackagingId = movement.ProductPackagingId,
                LocationId = movement.LocationId,
                CounterpartLocationId = movement.CounterpartLocationId,
                HandlingUnitId = movement.HandlingUnitId,
                LotId = movement.LotId,
                OutputLotId = movement.OutputLotId,
                ProductionBatchId = movement.ProductionBatchId,
                UOMId = movement.ProductUOMId,
                Date = movement.Date,
                Quantity = movement.ProductUOMQuantity,
                Status = movement.Status,
                Direction = (StockMovementDirection)movement.Direction,

            });


        // Navigation paths that the graph loader fills on the materialized StockMovement objects.
        string[] includes = [
            //Documento
            "Document",
            "Document.Customer",
            "Document.Supplier",

            //Produto+ProductPackaging
            "Product.UOM",
            "ProductPackaging",

            "Location",
            "CounterpartLocation",

             "UOM",

            "HandlingUnit",
            "Lot",
            "Lot.PackingCenterLocation",
            "Lot.EggProductionSystem",
            "OutputLot",
            "ProductionBatch"
        ];

        // The rows must be materialized first because the loader works on the in-memory list, not
        // on the query.
        var stockHistoryList = await query.ToListAsync();

        // Carrega todas as navegações uma vez
        await EfNoTrackingGraphLoader.LoadAsync(
            _dbContext,
            stockHistoryList,
            includes
        );

        // Running balances. Example: +10 Available, -3 Available, +5 Blocked gives Totals 10, 7,
        // 12 and Available 10, 7, 7. Only Blocked rows are kept out of Available.
        decimal total = 0;
        decimal available = 0;

        foreach (var historyItem in stockHistoryList)
        {
            total += historyItem.Quantity;
            if (historyItem.Status != StockStatus.Blocked)
            {
                available += historyItem.Quantity;
            }
            historyItem.Total = total;
            historyItem.Available = available;
        }

        // Encontra o primeiro índice que atende ao startDate
        if (filter.StartDate != null)
        {
            // The binary search relies on the list already being sorted by Date ascending. If
            // every row is earlier than StartDate, startIndex equals Count and the result is
            // empty.
            int startIndex = FindStartIndex(stockHistoryList, filter.StartDate.Value);
            stockHistoryList = stockHistoryList.GetRange(startIndex, stockHistoryList.Count - startIndex);
        }

        return stockHistoryList;
    }

    /// <summary>
    /// Lower-bound search that compares calendar dates only, ignoring time of day. It returns the
    /// first index whose date is on or after startDate. Example: dates 1, 2, 2, 3 with start 2
    /// return index 1.
    /// </summary>
    private int FindStartIndex(List<StockMovement> list, DateTime startDate)
    {
        int left = 0;
        int right = list.Count - 1;

        while (left <= right)
        {
            int mid = (left + right) / 2;

            if (list[mid].Date.Date < startDate.Date)
            {
                left = mid + 1;
            }
            else
            {
                right = mid - 1;
            }
        }

        return left; // Mesmo que left == right, usamos "left" pois é onde começa a lista válida
    }

    /// <summary>
    /// Combines on-hand stock (0 when the product has no current stock row) with three sums over
    /// non-deleted lines of non-deleted documents for the product. The document's current status
    /// must map, for that document type, to the matching movement flag. Each line is converted to
    /// the product's unit as MainUOMQuantity × MainUOM.Factor ÷ Product.UOM.Factor. Example: 5
    /// lines units of factor 12 against a product unit of factor 1 count as 60.
    /// </summary>
    public async Task<StockBalance> GetStockBalanceAsync(Guid productId)
    {
        var onHand = (await GetCurrentStockForProductsAsync(
            new() { ProductIds = [productId] }
            )).TryGetValue(productId, out var currentStock) ? currentStock : 0;

        // The three sums are awaited one after another because a single DbContext does not support
        // concurrent queries.
        decimal outgoing = await _dbContext.DocumentLines
                .AsNoTracking()
                .Where(dl => dl.IsDeleted == false && dl.Document.IsDeleted == false)
                .Where(dl =>
                    dl.ProductId == productId)
                .Where(dl => dl.Document != null && dl.Document.DocumentStatus != null && dl.Document.DocumentType != null)
                .Where(dla =>
                                    //pendente, não concluído
                                    dla.Document.DocumentType!.DocumentTypeDocumentStatusMappings
                                .Any(mapping =>
                                        mapping.DocumentStatusId == dla.Document.DocumentStatus!.Id
                                        && mapping.MovesOutgoing)
                )
                .SumAsync(dl => (dl.MainUOMQuantity * dl.MainUOM.Factor) / dl.Product.UOM.Factor);

        decimal incoming = await _dbContext.DocumentLines
                .AsNoTracking()
                .Where(dl => dl.IsDeleted == false && dl.Document.IsDeleted == false)
                .Where(dl =>
                    dl.ProductId == productId)
                .Where(dl => dl.Document != null && dl.Document.DocumentStatus != null && dl.Document.DocumentType != null)
                .Where(dla =>
                                    //pendente, não concluído
                                    dla.Document.DocumentType!.DocumentTypeDocumentStatusMappings
                                .Any(mapping =>
                                        mapping.DocumentStatusId == dla.Document.DocumentStatus!.Id
                                        && mapping.MovesIncoming)
                )
                .SumAsync(dl => (dl.MainUOMQuantity * dl.MainUOM.Factor) / dl.Product.UOM.Factor);

        // In transit additionally requires the document status code "in_transit", and the status
        // mapping must have MovesStockOut rather than the incoming or outgoing flags.
        decimal inTransit = await _dbContext.DocumentLines
            .AsNoTracking()
            .Where(dl => dl.IsDeleted == false && dl.Document.IsDeleted == false)
            .Where(dl =>
                dl.ProductId == productId)
            .Where(dl => dl.Document != null && dl.Document.DocumentStatus != null && dl.Document.DocumentStatus.Code == "in_transit" && dl.Document.DocumentType != null)
            .Where(dla =>
                                //pendente (depois do fluxo ser modificado, ex: conferido), mas nao concluido
                                dla.Document.DocumentType!.DocumentTypeDocumentStatusMappings
                            .Any(mapping =>
                                    mapping.DocumentStatusId == dla.Document.DocumentStatus!.Id
                                    && mapping.MovesStockOut)
            )
            .SumAsync(dl => (dl.MainUOMQuantity * dl.MainUOM.Factor) / dl.Product.UOM.Factor);


        return new StockBalance()
        {
            OnHand = onHand,
            Incoming = incoming,
            InTransit = inTransit,
            Outgoing = outgoing
        };
    }

    /// <summary>
    /// Current stock per product and packaging pair, taken directly from the TotalStock values
    /// computed by InventoryQueryUtil. No unit conversion is applied.
    /// </summary>
    public async Task<List<ProductQuantity>> GetCurrentStockForProductsAndPackagingsAsync(InventoryFilter? filter = null)
    {
        var query = InventoryQueryUtil.CurrentStockByProductAndPackagingQuery(_dbContext, filter ?? new InventoryFilter());
        var list = await query.ToListAsync();

        return list.Select(x => new ProductQuantity
        {
            ProductId = x.ProductId,
            ProductPackagingId = x.ProductPackagingId,
            Quantity = x.TotalStock
        })
        .ToList();
    }

    public async Task<Dictionary<Guid, decimal>> GetCurrentStockForProductsAsync(InventoryFilter? filter = null)
    {
        var query = InventoryQueryUtil.CurrentStockByProductQuery(_dbContext, filter ?? new InventoryFilter());
        var list = await query.ToListAsync();


        // ToDictionary throws on a repeated ProductId, so this depends on the query returning one
        // row per product.
        return list.ToDictionary(
            x => x.ProductId,
            x => x.TotalStock
        );
    }
}
