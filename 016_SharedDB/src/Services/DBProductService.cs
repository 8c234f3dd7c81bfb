/*
 * Saves a product and its dependent rows (suppliers, units of measure, BOMs with their lines,
 * handling-unit-type mappings, egg-size mappings, packagings with their lines, pack-spec links) in
 * one database transaction, and offers lookups that go straight to the product repository.
 * AddAsync and UpdateAsync both call InternalSaveAsync. That method swaps each loaded related
 * object for its foreign key, detaches the child collections, saves the product row, then passes
 * each collection to a Sync method. Each Sync method deletes stored rows whose Id is missing from
 * the incoming list and saves the rest through a Save method, which clears navigations and checks
 * required keys. BOMs and packagings are saved before their own lines so their Id exists first,
 * and events are raised only after the commit.
 */
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

/// <summary>
/// Builds on the generic entity service with the product repository as its main store; the other
/// repositories write the child tables during a save, and _dbContext and _entityEventStore come
/// from the base class.
/// </summary>
public class DBProductService : DBBaseEntityService<Product, ProductFilter>, IProductService {
    /// <summary>
    /// The child-table repositories are used only from the Sync and Save methods, which run inside
    /// the transaction opened in InternalSaveAsync.
    /// </summary>
    private readonly IBOMRepository _bomRepository;
    private readonly IBOMLineRepository _bomLineRepository;
    private readonly IPackSpecProductRepository _packSpecProductRepository;
    /// <summary>
    /// The same product repository instance is also given to the base constructor, so it serves
    /// both the inherited operations and the lookups below.
    /// </summary>
    private readonly IProductRepository _productRepository;
    private readonly IProductEggSizeMappingRepository _productEggSizeMappingRepository;
    private readonly IProductHandlingUnitTypeMappingRepository _productHandlingUnitTypeMappingRepository;
    private readonly IProductPackagingRepository _productPackagingRepository;
    private readonly IProductPackagingLineRepository _productPackagingLineRepository;
    private readonly IProductSupplierRepository _productSupplierRepository;
    private readonly IProductUomRepository _productUomRepository;

    public DBProductService(
        AppDbContext dbContext,
        IBOMRepository bomRepository,
        IBOMLineRepository bomLineRepository,
        IPackSpecProductRepository packSpecProductRepository,
        IProductRepository productRepository,
        IProductEggSizeMappingRepository productEggSizeMappingRepository,
        IProductHandlingUnitTypeMappingRepository productHandlingUnitTypeMappingRepository,
        IProductPackagingRepository productPackagingRepository,
        IProductPackagingLineRepository productPackagingLineRepository,
        IProductSupplierRepository productSupplierRepository,
        IProductUomRepository productUomRepository,
        IEntityEventStore entityEventStore) : base(dbContext, productRepository, entityEventStore) {
        _bomRepository = bomRepository;
        _bomLineRepository = bomLineRepository;
        _packSpecProductRepository = packSpecProductRepository;
        _productRepository = productRepository;
        _productEggSizeMappingRepository = productEggSizeMappingRepository;
        _productHandlingUnitTypeMappingRepository = productHandlingUnitTypeMappingRepository;
        _productPackagingRepository = productPackagingRepository;
        _productPackagingLineRepository = productPackagingLineRepository;
        _productSupplierRepository = productSupplierRepository;
        _productUomRepository = productUomRepository;
    }

    /// <summary>
    /// Matches Reference through the repository's generic key lookup; the result when nothing
    /// matches is whatever that lookup returns.
    /// </summary>
    public async Task<Product> FindByReferenceAsync( string reference, string[]? includes = null ) {
        return await _productRepository.FindByAsync( x => x.Reference, reference, includes );
    }

    public async Task<Product> FindByBarcodeAsync( string barcode, string[]? includes = null ) {
        return await _productRepository.FindByAsync( x => x.Barcode, barcode, includes );
    }

    /// <summary>
    /// The supplier-scoped and packaging-GTIN lookups are implemented in the repository; these
    /// methods only forward the arguments and includes.
    /// </summary>
    public async Task<Product> FindBySupplierReferenceAsync( Guid supplierId, string reference, string[]? includes = null ) {
        return await _productRepository.FindBySupplierReferenceAsync( supplierId, reference, includes );
    }

    public async Task<Product> FindBySupplierGTINAsync( Guid supplierId, string gtin, string[]? includes = null ) {
        return await _productRepository.FindBySupplierGTINAsync( supplierId, gtin, includes );
    }

    public async Task<Product> FindByPackagingGTINAsync( string gtin, string[]? includes = null ) {
        return await _productRepository.FindByPackagingGTINAsync( gtin, includes );
    }

    /// <summary>
    /// The type argument is Guid? because ProductTypeId is nullable, and the Guid argument converts
    /// to it implicitly.
    /// </summary>
    public async Task<List<Product>> GetOfTypeAsync( Guid productTypeId, string[]? includes = null ) {
        return await _productRepository.GetByAsync<Guid?>( x => x.ProductTypeId, productTypeId, includes );
    }

    /// <summary>
    /// The created event carries only the Id and is raised after InternalSaveAsync has committed,
    /// so a save that throws raises no event.
    /// </summary>
    public override async Task<Guid> AddAsync( Product product ) {
        Guid result = await InternalSaveAsync( product );

        await _entityEventStore.Raise( new EntityCreatedEvent<Product, Guid>( result ) );

        return result;
    }

    /// <summary>
    /// Mirrors AddAsync but raises the updated event, again only after the commit.
    /// </summary>
    public override async Task<Guid> UpdateAsync( Product product ) {
        Guid result = await InternalSaveAsync( product );

        await _entityEventStore.Raise( new EntityUpdatedEvent<Product, Guid>( result ) );

        return result;
    }

    /// <summary>
    /// Mutates the object passed in: its navigations and child collections are set to null and are
    /// not restored, even when a later step throws.
    /// </summary>
    private async Task<Guid> InternalSaveAsync( Product product ) {
        ArgumentNullException.ThrowIfNull( product );

        // Each loaded related object gives its Id to the matching foreign key and is then cleared,
        // so only the key reaches the repository. For example, UOM with Id U and UOMId null ends
        // with UOMId U and UOM null. A key set directly while the navigation is null is left as it
        // is.
        if ( product.DefaultPurchaseUOM != null ) {
            product.DefaultPurchaseUOMId = product.DefaultPurchaseUOM.Id;
            product.DefaultPurchaseUOM = null;
        }

        if ( product.DefaultSalesUOM != null ) {
            product.DefaultSalesUOMId = product.DefaultSalesUOM.Id;
            product.DefaultSalesUOM = null;
        }

        if ( product.OperationalUOM != null ) {
            product.OperationalUOMId = product.OperationalUOM.Id;
            product.OperationalUOM = null;
        }

        if ( product.EggDefect != null ) {
            product.EggDefectId = product.EggDefect.Id;
            product.EggDefect = null;
        }

        if ( product.EggGrade != null ) {
            product.EggGradeId = product.EggGrade.Id;
            product.EggGrade = null;
        }

        if ( product.EggProductionSystem != null ) {
            product.EggProductionSystemId = product.EggProductionSystem.Id;
            product.EggProductionSystem = null;
        }

        if ( product.EggSize != null ) {
            product.EggSizeId = product.EggSize.Id;
            product.EggSize = null;
        }

        if ( product.PackagingMaterialType != null ) {
            product.PackagingMaterialTypeId = product.PackagingMaterialType.Id;
            product.PackagingMaterialType = null;
        }

        if ( product.ProductType != null ) {
            product.ProductTypeId = product.ProductType.Id;
            product.ProductType = null;
        }

        if ( product.UOM != null ) {
            product.UOMId = product.UOM.Id;
            product.UOM = null;
        }

        if ( product.StockTrackingType != null ) {
            product.StockTrackingTypeId = product.StockTrackingType.Id;
            product.StockTrackingType = null;
        }

        // These checks run after the key copies above, so a product carrying ProductType and UOM
        // objects passes even when the key fields arrived empty. They run before the transaction
        // starts, so nothing is written when they fail.
        if ( product.ProductTypeId == null ) {
            throw new ArgumentException( "ProductTypeId" );
        }

        if ( product.UOMId == null ) {
            throw new ArgumentException( "UOMId" );
        }

        // Every write below, child syncs included, happens in this one transaction; any exception
        // rolls all of them back and is rethrown to the caller.
        using ( IDbContextTransaction transaction = await _dbContext.Database.BeginTransactionAsync() ) {
            try {
                // The collections are taken off the product so that the product row is written on
                // its own. A null collection becomes an empty list, and the matching Sync then
                // deletes every stored child of that kind for this product.
                List<ProductSupplier> productSuppliers = product.ProductSuppliers ?? [];
                product.ProductSuppliers = null;

                List<ProductUom> productUoms = product.ProductUoms ?? [];
                product.ProductUoms = null;

                List<BOM> boms = product.BOMs ?? [];
                product.BOMs = null;

                List<ProductHandlingUnitTypeMapping> productHandlingUnitTypeMappings = product.ProductHandlingUnitTypeMappings ?? [];
                product.ProductHandlingUnitTypeMappings = null;

                List<ProductEggSizeMapping> productEggSizeMappings = product.ProductEggSizeMappings ?? [];
                product.ProductEggSizeMappings = null;

                List<ProductPackaging> productPackagings = product.ProductPackagings ?? [];
                product.ProductPackagings = null;

                List<PackSpecProduct> packSpecProducts = product.PackSpecProducts ?? [];
                product.PackSpecProducts = null;

                // A null Id means a new product. The returned entity replaces the local variable,
                // and its Id is what every Sync method and the final return read.
                if ( product.Id == null ) {
                    product = await _productRepository.AddAsync( product );
                } else {
                    product = await _productRepository.UpdateAsync( product );
                }

                // The syncs run only after the product is saved because each uses product.Id as
                // the parent key; they run one at a time in this order.
                await SyncProductSuppliers( product, productSuppliers );
                await SyncProductUoms( product, productUoms );
                await SyncBoms( product, boms );
                await SyncProductHandlingUnitTypeMappings( product, productHandlingUnitTypeMappings );
                await SyncProductEggSizeMappings( product, productEggSizeMappings );
                await SyncProductPackagings( product, productPackagings );
                await SyncPackSpecProducts( product, packSpecProducts );

                // The commit is reached only when all seven syncs have finished without throwing.
                await transaction.CommitAsync();

                // Reading Id.Value throws if the saved entity has no Id; the catch below then
                // rolls back.
                return product.Id.Value;
            }
            catch {
                await transaction.RollbackAsync();
                throw;
            }
        }
    }

    /// <summary>
    /// Diffs stored rows against the incoming list by Id. With stored A, B, C and incoming B plus a
    /// new record with a null Id, A and C are deleted, the new record is inserted and B is updated.
    /// An incoming record with an Id that is not stored still goes to the update path. Deletes run
    /// first, then inserts, then updates.
    /// </summary>
    private async Task SyncProductSuppliers( Product product, List<ProductSupplier> productSuppliers ) {
        // The ! asserts that the repository returned a list; if it returned null, Where would
        // throw and the save would roll back.
        List<ProductSupplier> recordsToDelete = ( await _productSupplierRepository.GetByAsync( x => x.ProductId, product.Id! ) )
            !.Where( ps => !productSuppliers.Any( cps => cps.Id == ps.Id ) ).ToList();

        List<ProductSupplier> updates = productSuppliers.Where( ps => ps.Id != null ).ToList();
        List<ProductSupplier> inserts = productSuppliers.Where( ps => ps.Id == null ).ToList();

        foreach ( ProductSupplier record in recordsToDelete ) {
            await _productSupplierRepository.DeleteAsync( record );
        }

        foreach ( ProductSupplier productSupplier in inserts ) {
            // ProductId is overwritten with the saved product's Id, so every record in the list is
            // attached to this product whatever it held before.
            productSupplier.ProductId = product.Id;
            await SaveProductSupplierAsync( productSupplier );
        }

        foreach ( ProductSupplier productSupplier in updates ) {
            productSupplier.ProductId = product.Id;
            await SaveProductSupplierAsync( productSupplier );
        }
    }

    /// <summary>
    /// Supplier is cleared without copying its key, so only a SupplierId already set on the record
    /// is saved.
    /// </summary>
    private async Task<ProductSupplier> SaveProductSupplierAsync( ProductSupplier productSupplier ) {
        productSupplier.Product = null;

        productSupplier.Supplier = null;

        if ( productSupplier.Id == null ) {
            productSupplier = await _productSupplierRepository.AddAsync( productSupplier );
        } else {
            productSupplier = await _productSupplierRepository.UpdateAsync( productSupplier );
        }

        return productSupplier;
    }

    /// <summary>
    /// Uses the same delete, insert, update diff as SyncProductSuppliers, scoped by ProductId.
    /// </summary>
    private async Task SyncProductUoms( Product product, List<ProductUom> productUoms ) {
        List<ProductUom> recordsToDelete = ( await _productUomRepository.GetByAsync( x => x.ProductId, product.Id! ) )
            !.Where( cps => !productUoms.Any( pu => pu.Id == cps.Id ) ).ToList();

        List<ProductUom> updates = productUoms.Where( ps => ps.Id != null ).ToList();
        List<ProductUom> inserts = productUoms.Where( ps => ps.Id == null ).ToList();

        foreach ( ProductUom record in recordsToDelete ) {
            await _productUomRepository.DeleteAsync( record );
        }

        foreach ( ProductUom productUom in inserts ) {
            productUom.ProductId = product.Id;
            await SaveProductUomAsync( productUom );
        }

        foreach ( ProductUom productUom in updates ) {
            productUom.ProductId = product.Id;
            await SaveProductUomAsync( productUom );
        }
    }

    /// <summary>
    /// UOMId is taken from UOM when it is loaded; this method does not require UOMId to be set.
    /// </summary>
    private async Task<ProductUom> SaveProductUomAsync( ProductUom productUom ) {
        if ( productUom.UOM != null ) {
            productUom.UOMId = productUom.UOM.Id;
            productUom.UOM = null;
        }

        productUom.Product = null;

        if ( productUom.Id == null ) {
            productUom = await _productUomRepository.AddAsync( productUom );
        } else {
            productUom = await _productUomRepository.UpdateAsync( productUom );
        }

        return productUom;
    }

    /// <summary>
    /// Uses the same diff as the other collections; each saved BOM then syncs its own lines inside
    /// SaveBOMAsync.
    /// </summary>
    private async Task SyncBoms( Product product, List<BOM> boms ) {
        List<BOM> recordsToDelete = ( await _bomRepository.GetByAsync( x => x.ProductId, product.Id!.Value ) )
            !.Where( b => !boms.Any( cb => cb.Id == b.Id ) ).ToList();

        List<BOM> updates = boms.Where( b => b.Id != null ).ToList();
        List<BOM> inserts = boms.Where( b => b.Id == null ).ToList();

        // Deleting a BOM here does not delete its lines through this service; any effect on them
        // is left to the repository and the database.
        foreach ( BOM record in recordsToDelete ) {
            await _bomRepository.DeleteAsync( record );
        }

        foreach ( BOM bom in inserts ) {
            bom.ProductId = product.Id!.Value;
            await SaveBOMAsync( bom );
        }

        foreach ( BOM bom in updates ) {
            bom.ProductId = product.Id!.Value;
            await SaveBOMAsync( bom );
        }
    }

    /// <summary>
    /// Lines are scoped by BOMId, so this runs only after the BOM is saved. An empty list deletes
    /// every stored line of that BOM.
    /// </summary>
    private async Task SyncBomLines( BOM bom, List<BOMLine> bomLines ) {
        List<BOMLine> recordsToDelete = ( await _bomLineRepository.GetByAsync( x => x.BOMId, bom.Id!.Value ) )
            !.Where( b => !bomLines.Any( cb => cb.Id == b.Id ) ).ToList();

        List<BOMLine> updates = bomLines.Where( b => b.Id != null ).ToList();
        List<BOMLine> inserts = bomLines.Where( b => b.Id == null ).ToList();

        foreach ( BOMLine record in recordsToDelete ) {
            await _bomLineRepository.DeleteAsync( record );
        }

        foreach ( BOMLine bomLine in inserts ) {
            bomLine.BOMId = bom.Id!.Value;
            await SaveBOMLineAsync( bomLine );
        }

        foreach ( BOMLine bomLine in updates ) {
            bomLine.BOMId = bom.Id!.Value;
            await SaveBOMLineAsync( bomLine );
        }
    }

    /// <summary>
    /// Both the unit of measure and the component product are required. Each key is taken from its
    /// navigation when loaded; otherwise it must already be set, or ArgumentException names the
    /// missing key and the whole product save rolls back.
    /// </summary>
    private async Task<BOMLine> SaveBOMLineAsync( BOMLine bomLine ) {
        if ( bomLine.UOM != null ) {
            bomLine.UOMId = bomLine.UOM.Id;
            bomLine.UOM = null;
        }

        if ( bomLine.UOMId == null ) {
            throw new ArgumentException( "UOMId" );
        }

        if ( bomLine.Product != null ) {
            bomLine.ProductId = bomLine.Product.Id;
            bomLine.Product = null;
        }

        if ( bomLine.ProductId == null ) {
            throw new ArgumentException( "ProductId" );
        }

        if ( bomLine.Id == null ) {
            bomLine = await _bomLineRepository.AddAsync( bomLine );
        } else {
            bomLine = await _bomLineRepository.UpdateAsync( bomLine );
        }

        return bomLine;
    }

    /// <summary>
    /// Lines are detached before the BOM is written and synced afterwards, because SyncBomLines
    /// needs the Id the repository returns for a new BOM.
    /// </summary>
    private async Task<BOM> SaveBOMAsync( BOM bom ) {
        List<BOMLine> bomLines = bom.Lines ?? [];
        bom.Lines = null;

        if ( bom.Id == null ) {
            bom = await _bomRepository.AddAsync( bom );
        } else {
            bom = await _bomRepository.UpdateAsync( bom );
        }

        await SyncBomLines( bom, bomLines );

        return bom;
    }

    private async Task SyncProductHandlingUnitTypeMappings( Product product, List<ProductHandlingUnitTypeMapping> recordsToSync ) {
        // Rejects the whole list when two entries share both HandlingUnitTypeId and Quantity: (H,
        // 6) and (H, 6) throw, while (H, 6) and (H, 12) pass. Keys are compared as sent, before
        // navigation keys are copied, so entries carrying only a HandlingUnitType object group
        // under a null key. The product row is already written at this point, so the throw rolls
        // it back.
        if ( recordsToSync.GroupBy( phutm => new { phutm.HandlingUnitTypeId, phutm.Quantity } ).Any( g => g.Count() > 1 ) ) {
            throw new InvalidOperationException( "Quantidade repetida." );
        }

        // Stored mappings are fetched with a ProductId filter through GetAllAsync, and the result
        // is used directly in the diff.
        List<ProductHandlingUnitTypeMapping> recordsToDelete = ( await _productHandlingUnitTypeMappingRepository
            .GetAllAsync( filter: new ProductHandlingUnitTypeMappingFilter() { ProductId = product.Id!.Value } ) ).Where( b => !recordsToSync.Any( cb => cb.Id == b.Id ) ).ToList();

        List<ProductHandlingUnitTypeMapping> updates = recordsToSync.Where( b => b.Id != null ).ToList();
        List<ProductHandlingUnitTypeMapping> inserts = recordsToSync.Where( b => b.Id == null ).ToList();

        foreach ( ProductHandlingUnitTypeMapping record in recordsToDelete ) {
            await _productHandlingUnitTypeMappingRepository.DeleteAsync( record );
        }

        foreach ( ProductHandlingUnitTypeMapping bom in inserts ) {
            bom.ProductId = product.Id!.Value;
            await SaveProductHandlingUnitTypeMappingAsync( bom );
        }

        foreach ( ProductHandlingUnitTypeMapping bom in updates ) {
            bom.ProductId = product.Id!.Value;
            await SaveProductHandlingUnitTypeMappingAsync( bom );
        }
    }

    /// <summary>
    /// HandlingUnitTypeId and UOMId are both required after the navigation keys are copied;
    /// Quantity is not checked here.
    /// </summary>
    private async Task<ProductHandlingUnitTypeMapping> SaveProductHandlingUnitTypeMappingAsync(
        ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping ) {
        if ( productHandlingUnitTypeMapping.HandlingUnitType != null ) {
            productHandlingUnitTypeMapping.HandlingUnitTypeId = productHandlingUnitTypeMapping.HandlingUnitType.Id;
            productHandlingUnitTypeMapping.HandlingUnitType = null;
        }

        if ( productHandlingUnitTypeMapping.HandlingUnitTypeId == null ) {
            throw new ArgumentException( "HandlingUnitTypeId" );
        }

        if ( productHandlingUnitTypeMapping.UOM != null ) {
            productHandlingUnitTypeMapping.UOMId = productHandlingUnitTypeMapping.UOM.Id;
            productHandlingUnitTypeMapping.UOM = null;
        }

        if ( productHandlingUnitTypeMapping.UOMId == null ) {
            throw new ArgumentException( "UOMId" );
        }

        if ( productHandlingUnitTypeMapping.Id == null ) {
            productHandlingUnitTypeMapping = await _productHandlingUnitTypeMappingRepository.AddAsync( productHandlingUnitTypeMapping );
        } else {
            productHandlingUnitTypeMapping = await _productHandlingUnitTypeMappingRepository.UpdateAsync( productHandlingUnitTypeMapping );
        }

        return productHandlingUnitTypeMapping;
    }

    /// <summary>
    /// Uses the same diff as the other collections, with stored rows fetched through a ProductId
    /// filter.
    /// </summary>
    private async Task SyncProductEggSizeMappings( Product product, List<ProductEggSizeMapping> productEggSizeMappings ) {
        List<ProductEggSizeMapping> recordsToDelete =
            ( await _productEggSizeMappingRepository.GetAllAsync( filter: new ProductEggSizeMappingFilter() { ProductId = product.Id!.Value } ) ).Where( pesm =>
                    !productEggSizeMappings.Any( cpesm => cpesm.Id == pesm.Id ) )
            .ToList();

        List<ProductEggSizeMapping> updates = productEggSizeMappings.Where( ps => ps.Id != null ).ToList();
        List<ProductEggSizeMapping> inserts = productEggSizeMappings.Where( ps => ps.Id == null ).ToList();

        foreach ( ProductEggSizeMapping record in recordsToDelete ) {
            await _productEggSizeMappingRepository.DeleteAsync( record );
        }

        foreach ( ProductEggSizeMapping productEggSizeMapping in inserts ) {
            productEggSizeMapping.ProductId = product.Id;
            await SaveProductEggSizeMappingAsync( productEggSizeMapping );
        }

        foreach ( ProductEggSizeMapping productEggSizeMapping in updates ) {
            productEggSizeMapping.ProductId = product.Id;
            await SaveProductEggSizeMappingAsync( productEggSizeMapping );
        }
    }

    /// <summary>
    /// No key is required here, so a mapping is saved whether or not EggSizeId ends up set.
    /// </summary>
    private async Task<ProductEggSizeMapping> SaveProductEggSizeMappingAsync( ProductEggSizeMapping productEggSizeMapping ) {
        // The EggSize object's key is taken when it is present, and the navigation is cleared.
        if ( productEggSizeMapping.EggSize != null ) {
            productEggSizeMapping.EggSizeId = productEggSizeMapping.EggSize.Id;
            productEggSizeMapping.EggSize = null;
        }

        if ( productEggSizeMapping.Id == null ) {
            productEggSizeMapping = await _productEggSizeMappingRepository.AddAsync( productEggSizeMapping );
        } else {
            productEggSizeMapping = await _productEggSizeMappingRepository.UpdateAsync( productEggSizeMapping );
        }

        return productEggSizeMapping;
    }

    /// <summary>
    /// Packagings are written before their lines; each saved packaging then runs
    /// SyncProductPackagingLines with its own Id.
    /// </summary>
    private async Task SyncProductPackagings( Product product, List<ProductPackaging> recordsToSync ) {
        List<ProductPackaging> recordsToDelete = ( await _productPackagingRepository.GetByAsync( x => x.ProductId, product.Id!.Value) )
            !.Where( b => !recordsToSync.Any( cb => cb.Id == b.Id ) ).ToList();

        List<ProductPackaging> updates = recordsToSync.Where( b => b.Id != null ).ToList();
        List<ProductPackaging> inserts = recordsToSync.Where( b => b.Id == null ).ToList();

        foreach ( ProductPackaging record in recordsToDelete ) {
            await _productPackagingRepository.DeleteAsync( record );
        }

        foreach ( ProductPackaging productPackaging in inserts ) {
            productPackaging.ProductId = product.Id!.Value;
            await SaveProductPackagingAsync( productPackaging );
        }

        foreach ( ProductPackaging productPackaging in updates ) {
            productPackaging.ProductId = product.Id!.Value;
            await SaveProductPackagingAsync( productPackaging );
        }
    }

    /// <summary>
    /// Product is cleared without copying its key, so the ProductId set by SyncProductPackagings is
    /// the value that is checked and saved.
    /// </summary>
    private async Task<ProductPackaging> SaveProductPackagingAsync( ProductPackaging productPackaging ) {
        if ( productPackaging.UOM != null ) {
            productPackaging.UOMId = productPackaging.UOM.Id;
            productPackaging.UOM = null;
        }

        productPackaging.Product = null;

        if ( productPackaging.ProductId == null ) {
            throw new ArgumentException( "ProductId" );
        }

        // Lines are detached before the packaging row is written and synced afterwards, since they
        // need the packaging's Id. A null list deletes all stored lines of this packaging.
        List<ProductPackagingLine> productPackagingLines = productPackaging.ProductPackagingLines ?? [];
        productPackaging.ProductPackagingLines = null;

        if ( productPackaging.Id == null ) {
            productPackaging = await _productPackagingRepository.AddAsync( productPackaging );
        } else {
            productPackaging = await _productPackagingRepository.UpdateAsync( productPackaging );
        }

        await SyncProductPackagingLines( productPackaging, productPackagingLines );

        return productPackaging;
    }

    /// <summary>
    /// Scoped by ProductPackagingId, with deletes before inserts and updates as in the other syncs.
    /// </summary>
    private async Task SyncProductPackagingLines( ProductPackaging productPackaging, List<ProductPackagingLine> recordsToSync ) {
        List<ProductPackagingLine> recordsToDelete = ( await _productPackagingLineRepository.GetByAsync( x => x.ProductPackagingId,
                productPackaging.Id!.Value ) )
            !.Where( b => !recordsToSync.Any( cb => cb.Id == b.Id ) ).ToList();

        List<ProductPackagingLine> updates = recordsToSync.Where( b => b.Id != null ).ToList();
        List<ProductPackagingLine> inserts = recordsToSync.Where( b => b.Id == null ).ToList();

        foreach ( ProductPackagingLine record in recordsToDelete ) {
            await _productPackagingLineRepository.DeleteAsync( record );
        }

        foreach ( ProductPackagingLine productPackagingLine in inserts ) {
            productPackagingLine.ProductPackagingId = productPackaging.Id!.Value;
            await SaveProductPackagingLineAsync( productPackagingLine );
        }

        foreach ( ProductPackagingLine productPackagingLine in updates ) {
            productPackagingLine.ProductPackagingId = productPackaging.Id!.Value;
            await SaveProductPackagingLineAsync( productPackagingLine );
        }
    }

    /// <summary>
    /// Each line needs a packaging, a product and a unit of measure. ProductPackaging is cleared
    /// without copying its key, so ProductPackagingId must already be set, which
    /// SyncProductPackagingLines does.
    /// </summary>
    private async Task<ProductPackagingLine> SaveProductPackagingLineAsync( ProductPackagingLine productPackagingLine ) {
        productPackagingLine.ProductPackaging = null;

        if ( productPackagingLine.ProductPackagingId == null ) {
            throw new ArgumentException( "ProductPackagingId" );
        }

        if ( productPackagingLine.Product != null ) {
            productPackagingLine.ProductId = productPackagingLine.Product.Id;
            productPackagingLine.Product = null;
        }

        if ( productPackagingLine.ProductId == null ) {
            throw new ArgumentException( "ProductId" );
        }

        if ( productPackagingLine.UOM != null ) {
            productPackagingLine.UOMId = productPackagingLine.UOM.Id;
            productPackagingLine.UOM = null;
        }

        if ( productPackagingLine.UOMId == null ) {
            throw new ArgumentException( "UOMId" );
        }

        if ( productPackagingLine.Id == null ) {
            productPackagingLine = await _productPackagingLineRepository.AddAsync( productPackagingLine );
        } else {
            productPackagingLine = await _productPackagingLineRepository.UpdateAsync( productPackagingLine );
        }

        return productPackagingLine;
    }

    /// <summary>
    /// Pack-spec links use the same diff, scoped by ProductId.
    /// </summary>
    private async Task SyncPackSpecProducts( Product product, List<PackSpecProduct> recordsToSync ) {
        List<PackSpecProduct> recordsToDelete = ( await _packSpecProductRepository.GetByAsync( x => x.ProductId, product.Id!.Value ) )
            !.Where( b => !recordsToSync.Any( cb => cb.Id == b.Id ) ).ToList();

        List<PackSpecProduct> updates = recordsToSync.Where( b => b.Id != null ).ToList();
        List<PackSpecProduct> inserts = recordsToSync.Where( b => b.Id == null ).ToList();

        foreach ( PackSpecProduct record in recordsToDelete ) {
            await _packSpecProductRepository.DeleteAsync( record );
        }

        foreach ( PackSpecProduct packSpecProduct in inserts ) {
            packSpecProduct.ProductId = product.Id!.Value;
            await SavePackSpecProductAsync( packSpecProduct );
        }

        foreach ( PackSpecProduct packSpecProduct in updates ) {
            packSpecProduct.ProductId = product.Id!.Value;
            await SavePackSpecProductAsync( packSpecProduct );
        }
    }

    /// <summary>
    /// ProductId and PackSpecId are required. QuantityUOM and TotalQuantityUOM only have their keys
    /// copied when loaded and may stay empty.
    /// </summary>
    private async Task<PackSpecProduct> SavePackSpecProductAsync( PackSpecProduct packSpecProduct ) {
        packSpecProduct.Product = null;

        if ( packSpecProduct.ProductId == null ) {
            throw new ArgumentException( "ProductId" );
        }

        if ( packSpecProduct.PackSpec != null ) {
            packSpecProduct.PackSpecId = packSpecProduct.PackSpec.Id;
            packSpecProduct.PackSpec = null;
        }

        if ( packSpecProduct.PackSpecId == null ) {
            throw new ArgumentException( "PackSpecId" );
        }

        if ( packSpecProduct.QuantityUOM != null ) {
            packSpecProduct.QuantityUOMId = packSpecProduct.QuantityUOM.Id;
            packSpecProduct.QuantityUOM = null;
        }

        if ( packSpecProduct.TotalQuantityUOM != null ) {
            packSpecProduct.TotalQuantityUOMId = packSpecProduct.TotalQuantityUOM.Id;
            packSpecProduct.TotalQuantityUOM = null;
        }

        if ( packSpecProduct.Id == null ) {
            packSpecProduct = await _packSpecProductRepository.AddAsync( packSpecProduct );
        } else {
            packSpecProduct = await _packSpecProductRepository.UpdateAsync( packSpecProduct );
        }

        return packSpecProduct;
    }
}
