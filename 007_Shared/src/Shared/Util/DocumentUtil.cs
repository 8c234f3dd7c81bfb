/*
 * Holds static helpers for documents and the handling units they use: a fulfillment-state
 * calculator over document lines, fixed lists of dotted paths passed as includes when loading
 * documents, a date adjuster, a query for confirmed EC-type orders with quantity still left after
 * finished EX-type documents, and handling-unit numbering. The class has no fields, and each
 * include list is rebuilt on every read. Handling-unit creation picks a numbering scheme from the
 * document type's operation type. Outgoing documents get a GS1 SSCC built from the company prefix.
 * Any other type gets an LPN built by NumberLpnAsync from series, destination and date. Both paths
 * save the unit and read it back with its PackSpec.
 */
using Data.Entities.Enums;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.Interfaces;
using Shared.Util;

namespace Shared.Util
{
    public static class DocumentUtil
    {
        /// <summary>
        /// Collapses the document type's OperationType into the two branches
        /// TryCreateHandlingUnitAsync handles: Outgoing gets an SSCC, and every other operation
        /// type falls into Other and gets an LPN.
        /// </summary>
        private enum ExecutionContext { Outgoing, Other }

        /// <summary>
        /// Calculates the fulfillment state of the given <see cref="DocumentLine"/> list from the
        /// fulfilled quantities keyed by <see cref="DocumentLine.Id"/>, without
        /// mutating entity state.
        /// </summary>
        public static FulfillmentState CalculateFulfillmentState(List<DocumentLine> documentLines, Dictionary<Guid, Decimal> fulfilledQuantities)
        {
            // Starts optimistic, and only a missing, zero or short line clears allFulfilled. So an
            // empty list, or one whose lines all have an ordered quantity of zero or less, reports
            // Complete.
            Boolean anyFulfilled = false;
            Boolean allFulfilled = true;
            foreach (DocumentLine line in documentLines)
            {
                // Lines ordered at zero or below take no part in the result; they neither clear
                // allFulfilled nor set anyFulfilled.
                if (line.OrderedQuantity <= 0)
                {
                    continue;
                }
                // A line with no entry in the dictionary counts as unfulfilled; the lookup needs
                // each considered line's Id to have a value.
                if (!fulfilledQuantities.TryGetValue(line.Id!.Value, out Decimal fulfilled))
                {
                    allFulfilled = false;
                    continue;
                }
                // A recorded quantity of zero or less is treated the same as having no entry at
                // all.
                if (fulfilled <= 0)
                {
                    allFulfilled = false;
                    continue;
                }
                // Any positive quantity counts as progress, even when it is below the ordered
                // amount.
                anyFulfilled = true;
                // Only a shortfall clears allFulfilled, so a quantity above OrderedQuantity counts
                // as fully met for that line. Example: ordered 10 and 5, fulfilled 10 and 2; the
                // second line clears allFulfilled and both set anyFulfilled, giving Partial.
                // Fulfilled 12 and 5 gives Complete.
                if (fulfilled < line.OrderedQuantity)
                {
                    allFulfilled = false;
                }
            }
            // Checked before anyFulfilled, so Complete wins whenever every considered line met its
            // ordered quantity.
            if (allFulfilled)
            {
                return FulfillmentState.Complete;
            }
            // Partial means at least one line got a positive quantity while another considered
            // line is missing, zero or short.
            if (anyFulfilled)
            {
                return FulfillmentState.Partial;
            }
            // No considered line had a positive fulfilled quantity. For example, a line ordered at
            // 10 with no dictionary entry lands here.
            return FulfillmentState.NotShipped;
        }
        #region QRCodeIncludes
        /// <summary>
        /// Expression-bodied property, so each read builds a new array and a caller that changes it
        /// does not affect later reads. Each dotted string names a chain of related entities
        /// starting from the document, in the form the includes argument of the service calls below
        /// takes. This set reaches lines, their allocations and the allocations' lot and both
        /// handling units.
        /// </summary>
        public static String[] QRCodeIncludes =>
        [
            "DocumentLines",
            "DocumentLines.DocumentLineAllocations",
            "DocumentLines.DocumentLineAllocations.Lot",
            "DocumentLines.DocumentLineAllocations.OriginHandlingUnit",
            "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit",
        ];
        #endregion
        #region PdaListIncludes
        /// <summary>
        /// Only the document's own direct references, such as status, type, both locations,
        /// customer and supplier; no document lines are loaded.
        /// </summary>
        public static String[] PdaListIncludes =>
        [
            "DocumentStatus",
            "DocumentType",
            "OriginLocation",
            "DestinationLocation",
            "Customer",
            "Supplier",
        ];
        #endregion
        #region PrintIncludes
        /// <summary>
        /// The only list here that goes down to ProductUoms.UOM.BaseUom on allocation products. It
        /// also loads the delivery address country, the origin location's country and parent, and
        /// the lot's trade lot.
        /// </summary>
        public static String[] PrintIncludes =>
        [
            "Carrier",
            "Customer",
            "DeliveryCustomerAddress",
            "DeliveryCustomerAddress.Country",
            "DestinationLocation",
            "DocumentLines",
            "DocumentLines.DocumentLineAllocations",
            "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit",
            "DocumentLines.DocumentLineAllocations.Lot",
            "DocumentLines.DocumentLineAllocations.Lot.TradeLot",
            "DocumentLines.DocumentLineAllocations.MainUOM",
            "DocumentLines.DocumentLineAllocations.Product",
            "DocumentLines.DocumentLineAllocations.Product.UOM",
            "DocumentLines.DocumentLineAllocations.Product.ProductUoms",
            "DocumentLines.DocumentLineAllocations.Product.ProductUoms.UOM",
            "DocumentLines.DocumentLineAllocations.Product.ProductUoms.UOM.BaseUom",
            "DocumentLines.DocumentLineAllocations.ProductPackaging",
            "DocumentLines.MainUOM",
            "DocumentLines.Product",
            "DocumentLines.Product.EggProductionSystem",
            "DocumentLines.Product.EggGrade",
            "DocumentLines.ProductPackaging",
            "DocumentLines.UOM",
            "DocumentStatus",
            "DocumentType",
            "Driver",
            "OriginLocation",
            "OriginLocation.Country",
            "OriginLocation.Parent",
            "Supplier",
            "Vehicle",
        ];
        #endregion
        #region DocumentIncludes
        /// <summary>
        /// Broad general set: lines and allocations each get the same product detail, plus customer
        /// addresses, supplier sites and product types, series, driver, vehicle, and PackSpec on
        /// both handling units.
        /// </summary>
        public static String[] DocumentIncludes =>
        [
            "Carrier",
            "Customer",
            "Customer.CustomerAddresses",
            "Customer.CustomerAddresses.Country",
            "DeliveryCustomerAddress",
            "DestinationLocation",
            "DocumentLines",
            "DocumentLines.Product",
            "DocumentLines.Product.DefaultPurchaseUOM",
            "DocumentLines.Product.DefaultSalesUOM",
            "DocumentLines.Product.EggGrade",
            "DocumentLines.Product.EggProductionSystem",
            "DocumentLines.Product.PackagingMaterialType",
            "DocumentLines.Product.ProductEggSizeMappings",
            "DocumentLines.Product.ProductEggSizeMappings.EggSize",
            "DocumentLines.Product.ProductPackagings",
            "DocumentLines.Product.ProductType",
            "DocumentLines.Product.ProductUoms",
            "DocumentLines.Product.ProductUoms.UOM",
            "DocumentLines.Product.StockTrackingType",
            "DocumentLines.Product.UOM",
            "DocumentLines.ProductPackaging",
            "DocumentLines.UOM",
            "DocumentLines.DocumentLineAllocations",
            "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit",
            "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit.PackSpec",
            "DocumentLines.DocumentLineAllocations.Lot",
            "DocumentLines.DocumentLineAllocations.OriginHandlingUnit",
            "DocumentLines.DocumentLineAllocations.OriginHandlingUnit.PackSpec",
            "DocumentLines.DocumentLineAllocations.OriginLocation",
            "DocumentLines.DocumentLineAllocations.Product",
            "DocumentLines.DocumentLineAllocations.Product.DefaultPurchaseUOM",
            "DocumentLines.DocumentLineAllocations.Product.DefaultSalesUOM",
            "DocumentLines.DocumentLineAllocations.Product.EggGrade",
            "DocumentLines.DocumentLineAllocations.Product.EggProductionSystem",
            "DocumentLines.DocumentLineAllocations.Product.PackagingMaterialType",
            "DocumentLines.DocumentLineAllocations.Product.ProductEggSizeMappings",
            "DocumentLines.DocumentLineAllocations.Product.ProductEggSizeMappings.EggSize",
            "DocumentLines.DocumentLineAllocations.Product.ProductType",
            "DocumentLines.DocumentLineAllocations.Product.ProductUoms",
            "DocumentLines.DocumentLineAllocations.Product.ProductUoms.UOM",
            "DocumentLines.DocumentLineAllocations.Product.StockTrackingType",
            "DocumentLines.DocumentLineAllocations.Product.UOM",
            "DocumentLines.DocumentLineAllocations.ProductPackaging",
            "DocumentLines.DocumentLineAllocations.UOM",
            "DocumentStatus",
            "DocumentType",
            "Driver",
            "OriginLocation",
            "Series",
            "Supplier",
            "Supplier.EggProducerSites",
            "Supplier.SupplierProductTypes",
            "Vehicle",
        ];
        #endregion
        #region DocumentECIncludes
        /// <summary>
        /// Lines and products without allocations, with customer addresses and the delivery
        /// address; no locations, carrier or supplier are loaded.
        /// </summary>
        public static String[] DocumentECIncludes =>
        [
            "Customer",
            "Customer.CustomerAddresses",
            "Customer.CustomerAddresses.Country",
            "DeliveryCustomerAddress",
            "DocumentLines",
            "DocumentLines.Product",
            "DocumentLines.Product.ProductType",
            "DocumentLines.Product.ProductPackagings",
            "DocumentLines.Product.UOM",
            "DocumentLines.Product.ProductUoms",
            "DocumentLines.Product.ProductUoms.UOM",
            "DocumentLines.Product.UOM",
            "DocumentLines.UOM",
            "DocumentLines.ProductPackaging",
            "DocumentStatus",
            "DocumentType",
            "Series",
        ];
        #endregion
        #region DocumentRFIncludes
        /// <summary>
        /// Lines and products without allocations, with the supplier and its product types; no
        /// customer or locations are loaded.
        /// </summary>
        public static String[] DocumentRFIncludes =>
        [
            "DocumentLines",
            "DocumentLines.Product",
            "DocumentLines.Product.ProductType",
            "DocumentLines.Product.ProductUoms",
            "DocumentLines.Product.ProductUoms.UOM",
            "DocumentLines.Product.UOM",
            "DocumentLines.UOM",
            "DocumentStatus",
            "DocumentType",
            "Series",
            "Supplier",
            "Supplier.SupplierProductTypes",
        ];
        #endregion
        #region DocumentEXIncludes
        /// <summary>
        /// Lines and allocations with the carrier and customer addresses. Unlike DocumentIncludes
        /// it leaves out the destination location, driver, vehicle, supplier and the handling
        /// units' PackSpec.
        /// </summary>
        public static String[] DocumentEXIncludes =>
        [
            "Carrier",
            "Customer",
            "Customer.CustomerAddresses",
            "Customer.CustomerAddresses.Country",
            "DeliveryCustomerAddress",
            "DocumentLines",
            "DocumentLines.Product",
            "DocumentLines.Product.PackagingMaterialType",
            "DocumentLines.Product.ProductPackagings",
            "DocumentLines.Product.ProductType",
            "DocumentLines.Product.ProductUoms",
            "DocumentLines.Product.ProductUoms.UOM",
            "DocumentLines.Product.StockTrackingType",
            "DocumentLines.Product.UOM",
            "DocumentLines.ProductPackaging",
            "DocumentLines.UOM",
            "DocumentLines.DocumentLineAllocations",
            "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit",
            "DocumentLines.DocumentLineAllocations.Lot",
            "DocumentLines.DocumentLineAllocations.OriginHandlingUnit",
            "DocumentLines.DocumentLineAllocations.OriginLocation",
            "DocumentLines.DocumentLineAllocations.Product",
            "DocumentLines.DocumentLineAllocations.Product.PackagingMaterialType",
            "DocumentLines.DocumentLineAllocations.Product.ProductType",
            "DocumentLines.DocumentLineAllocations.Product.ProductUoms",
            "DocumentLines.DocumentLineAllocations.Product.ProductUoms.UOM",
            "DocumentLines.DocumentLineAllocations.Product.UOM",
            "DocumentLines.DocumentLineAllocations.Product.StockTrackingType",
            "DocumentLines.DocumentLineAllocations.ProductPackaging",
            "DocumentLines.DocumentLineAllocations.UOM",
            "DocumentStatus",
            "DocumentType",
            "OriginLocation",
            "Series",
        ];
        #endregion
        #region DocumentOPIncludes
        /// <summary>
        /// Adds the header BOM with its lines, the header product with its BOMs, the production lot
        /// with its trade lot, the egg grader and production batches. On allocations it adds the
        /// lot's production system, type, product and series, plus the production batch.
        /// </summary>
        public static String[] DocumentOPIncludes =>
        [
            "DestinationLocation",
            "DocumentType",
            "DocumentStatus",
            "BOM",
            "BOM.Lines",
            "DocumentLines",
            "DocumentLines.DocumentLineAllocations",
            "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit",
            "DocumentLines.DocumentLineAllocations.Lot",
            "DocumentLines.DocumentLineAllocations.Lot.EggProductionSystem",
            "DocumentLines.DocumentLineAllocations.Lot.LotType",
            "DocumentLines.DocumentLineAllocations.Lot.Product",
            "DocumentLines.DocumentLineAllocations.Lot.Series",
            "DocumentLines.DocumentLineAllocations.OriginHandlingUnit",
            "DocumentLines.DocumentLineAllocations.OriginLocation",
            "DocumentLines.DocumentLineAllocations.Product",
            "DocumentLines.DocumentLineAllocations.Product.ProductType",
            "DocumentLines.DocumentLineAllocations.Product.StockTrackingType",
            "DocumentLines.DocumentLineAllocations.ProductionBatch",
            "DocumentLines.DocumentLineAllocations.UOM",
            "DocumentLines.Product",
            "DocumentLines.Product.ProductPackagings",
            "DocumentLines.Product.ProductType",
            "DocumentLines.Product.StockTrackingType",
            "DocumentLines.Product.ProductUoms",
            "DocumentLines.Product.ProductUoms.UOM",
            "DocumentLines.Product.UOM",
            "DocumentLines.ProductPackaging",
            "DocumentLines.UOM",
            "EggGrader",
            "ProductionLot",
            "ProductionLot.TradeLot",
            "OriginLocation",
            "Product",
            "Product.BOMs",
            "Product.EggProductionSystem",
            "Product.ProductPackagings",
            "Product.ProductType",
            "Product.StockTrackingType",
            "DocumentProductionBatches.ProductionBatch",
            "ProductPackaging",
            "Series",
        ];
        #endregion
        #region DocumentLPIncludes
        /// <summary>
        /// The largest set here. It extends the production-style paths with the header's
        /// ProductionBatch and its packing center location, each line's own BOM, allocation egg
        /// sizes, and a full product graph under allocation lots.
        /// </summary>
        public static String[] DocumentLPIncludes =>
        [
            "DestinationLocation",
            "ProductionBatch",
            "ProductionBatch.PackingCenterLocation",
            "DocumentType",
            "DocumentStatus",
            "BOM",
            "BOM.Lines",
            "DocumentLines",
            "DocumentLines.BOM",
            "DocumentLines.BOM.Lines",
            "DocumentLines.DocumentLineAllocations",
            "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit",
            "DocumentLines.DocumentLineAllocations.EggSize",
            "DocumentLines.DocumentLineAllocations.Lot",
            "DocumentLines.DocumentLineAllocations.Lot.EggProductionSystem",
            "DocumentLines.DocumentLineAllocations.Lot.LotType",
            "DocumentLines.DocumentLineAllocations.Lot.Product",
            "DocumentLines.DocumentLineAllocations.Lot.Product.DefaultPurchaseUOM",
            "DocumentLines.DocumentLineAllocations.Lot.Product.DefaultSalesUOM",
            "DocumentLines.DocumentLineAllocations.Lot.Product.EggGrade",
            "DocumentLines.DocumentLineAllocations.Lot.Product.EggSize",
            "DocumentLines.DocumentLineAllocations.Lot.Product.PackagingMaterialType",
            "DocumentLines.DocumentLineAllocations.Lot.Product.ProductPackagings",
            "DocumentLines.DocumentLineAllocations.Lot.Product.ProductType",
            "DocumentLines.DocumentLineAllocations.Lot.Product.ProductUoms",
            "DocumentLines.DocumentLineAllocations.Lot.Product.ProductUoms.UOM",
            "DocumentLines.DocumentLineAllocations.Lot.Product.ProductEggSizeMappings",
            "DocumentLines.DocumentLineAllocations.Lot.Product.ProductEggSizeMappings.EggSize",
            "DocumentLines.DocumentLineAllocations.Lot.Product.StockTrackingType",
            "DocumentLines.DocumentLineAllocations.Lot.Product.UOM",
            "DocumentLines.DocumentLineAllocations.Lot.Series",
            "DocumentLines.DocumentLineAllocations.OriginHandlingUnit",
            "DocumentLines.DocumentLineAllocations.OriginLocation",
            "DocumentLines.DocumentLineAllocations.Product",
            "DocumentLines.DocumentLineAllocations.Product.DefaultPurchaseUOM",
            "DocumentLines.DocumentLineAllocations.Product.DefaultSalesUOM",
            "DocumentLines.DocumentLineAllocations.Product.EggGrade",
            "DocumentLines.DocumentLineAllocations.Product.EggSize",
            "DocumentLines.DocumentLineAllocations.Product.PackagingMaterialType",
            "DocumentLines.DocumentLineAllocations.Product.ProductPackagings",
            "DocumentLines.DocumentLineAllocations.Product.ProductType",
            "DocumentLines.DocumentLineAllocations.Product.ProductUoms",
            "DocumentLines.DocumentLineAllocations.Product.ProductUoms.UOM",
            "DocumentLines.DocumentLineAllocations.Product.ProductEggSizeMappings",
            "DocumentLines.DocumentLineAllocations.Product.ProductEggSizeMappings.EggSize",
            "DocumentLines.DocumentLineAllocations.Product.StockTrackingType",
            "DocumentLines.DocumentLineAllocations.Product.UOM",
            "DocumentLines.DocumentLineAllocations.ProductionBatch",
            "DocumentLines.DocumentLineAllocations.ProductPackaging",
            "DocumentLines.DocumentLineAllocations.UOM",
            "DocumentLines.Product",
            "DocumentLines.Product.DefaultPurchaseUOM",
            "DocumentLines.Product.DefaultSalesUOM",
            "DocumentLines.Product.EggGrade",
            "DocumentLines.Product.EggSize",
            "DocumentLines.Product.PackagingMaterialType",
            "DocumentLines.Product.ProductPackagings",
            "DocumentLines.Product.ProductType",
            "DocumentLines.Product.ProductUoms",
            "DocumentLines.Product.ProductUoms.UOM",
            "DocumentLines.Product.ProductEggSizeMappings",
            "DocumentLines.Product.ProductEggSizeMappings.EggSize",
            "DocumentLines.Product.StockTrackingType",
            "DocumentLines.Product.UOM",
            "DocumentLines.ProductPackaging",
            "DocumentLines.UOM",
            "EggGrader",
            "ProductionLot",
            "ProductionLot.TradeLot",
            "OriginLocation",
            "DocumentProductionBatches.ProductionBatch",
            "ProductPackaging",
            "Series",
        ];
        #endregion
        #region DocumentRMIncludes
        /// <summary>
        /// Lines and allocations with PackSpec on both handling units and full product detail, plus
        /// the supplier with its producer sites and product types; no customer is loaded.
        /// </summary>
        public static String[] DocumentRMIncludes =>
        [
            "DestinationLocation",
            "DocumentLines",
            "DocumentLines.Product",
            "DocumentLines.Product.DefaultPurchaseUOM",
            "DocumentLines.Product.DefaultSalesUOM",
            "DocumentLines.Product.EggGrade",
            "DocumentLines.Product.EggProductionSystem",
            "DocumentLines.Product.PackagingMaterialType",
            "DocumentLines.Product.ProductEggSizeMappings",
            "DocumentLines.Product.ProductEggSizeMappings.EggSize",
            "DocumentLines.Product.ProductPackagings",
            "DocumentLines.Product.StockTrackingType",
            "DocumentLines.Product.ProductType",
            "DocumentLines.Product.ProductUoms",
            "DocumentLines.Product.ProductUoms.UOM",
            "DocumentLines.Product.UOM",
            "DocumentLines.ProductPackaging",
            "DocumentLines.UOM",
            "DocumentLines.DocumentLineAllocations",
            "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit",
            "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit.PackSpec",
            "DocumentLines.DocumentLineAllocations.Lot",
            "DocumentLines.DocumentLineAllocations.OriginHandlingUnit",
            "DocumentLines.DocumentLineAllocations.OriginHandlingUnit.PackSpec",
            "DocumentLines.DocumentLineAllocations.OriginLocation",
            "DocumentLines.DocumentLineAllocations.Product",
            "DocumentLines.DocumentLineAllocations.Product.DefaultPurchaseUOM",
            "DocumentLines.DocumentLineAllocations.Product.DefaultSalesUOM",
            "DocumentLines.DocumentLineAllocations.Product.EggGrade",
            "DocumentLines.DocumentLineAllocations.Product.EggProductionSystem",
            "DocumentLines.DocumentLineAllocations.Product.PackagingMaterialType",
            "DocumentLines.DocumentLineAllocations.Product.ProductEggSizeMappings",
            "DocumentLines.DocumentLineAllocations.Product.ProductEggSizeMappings.EggSize",
            "DocumentLines.DocumentLineAllocations.Product.ProductType",
            "DocumentLines.DocumentLineAllocations.Product.ProductUoms",
            "DocumentLines.DocumentLineAllocations.Product.ProductUoms.UOM",
            "DocumentLines.DocumentLineAllocations.Product.StockTrackingType",
            "DocumentLines.DocumentLineAllocations.Product.UOM",
            "DocumentLines.DocumentLineAllocations.ProductPackaging",
            "DocumentLines.DocumentLineAllocations.UOM",
            "DocumentStatus",
            "DocumentType",
            "OriginLocation",
            "Series",
            "Supplier",
            "Supplier.EggProducerSites",
            "Supplier.SupplierProductTypes",
        ];
        #endregion
        #region DocumentMSIncludes
        /// <summary>
        /// Same paths as DocumentRMIncludes without the three supplier entries.
        /// </summary>
        public static String[] DocumentMSIncludes =>
        [
            "DestinationLocation",
            "DocumentLines",
            "DocumentLines.Product",
            "DocumentLines.Product.DefaultPurchaseUOM",
            "DocumentLines.Product.DefaultSalesUOM",
            "DocumentLines.Product.EggGrade",
            "DocumentLines.Product.EggProductionSystem",
            "DocumentLines.Product.PackagingMaterialType",
            "DocumentLines.Product.ProductEggSizeMappings",
            "DocumentLines.Product.ProductEggSizeMappings.EggSize",
            "DocumentLines.Product.ProductPackagings",
            "DocumentLines.Product.StockTrackingType",
            "DocumentLines.Product.ProductType",
            "DocumentLines.Product.ProductUoms",
            "DocumentLines.Product.ProductUoms.UOM",
            "DocumentLines.Product.UOM",
            "DocumentLines.ProductPackaging",
            "DocumentLines.UOM",
            "DocumentLines.DocumentLineAllocations",
            "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit",
            "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit.PackSpec",
            "DocumentLines.DocumentLineAllocations.Lot",
            "DocumentLines.DocumentLineAllocations.OriginHandlingUnit",
            "DocumentLines.DocumentLineAllocations.OriginHandlingUnit.PackSpec",
            "DocumentLines.DocumentLineAllocations.OriginLocation",
            "DocumentLines.DocumentLineAllocations.Product",
            "DocumentLines.DocumentLineAllocations.Product.DefaultPurchaseUOM",
            "DocumentLines.DocumentLineAllocations.Product.DefaultSalesUOM",
            "DocumentLines.DocumentLineAllocations.Product.EggGrade",
            "DocumentLines.DocumentLineAllocations.Product.EggProductionSystem",
            "DocumentLines.DocumentLineAllocations.Product.PackagingMaterialType",
            "DocumentLines.DocumentLineAllocations.Product.ProductEggSizeMappings",
            "DocumentLines.DocumentLineAllocations.Product.ProductEggSizeMappings.EggSize",
            "DocumentLines.DocumentLineAllocations.Product.ProductType",
            "DocumentLines.DocumentLineAllocations.Product.ProductUoms",
            "DocumentLines.DocumentLineAllocations.Product.ProductUoms.UOM",
            "DocumentLines.DocumentLineAllocations.Product.StockTrackingType",
            "DocumentLines.DocumentLineAllocations.Product.UOM",
            "DocumentLines.DocumentLineAllocations.ProductPackaging",
            "DocumentLines.DocumentLineAllocations.UOM",
            "DocumentStatus",
            "DocumentType",
            "OriginLocation",
            "Series",
        ];
        #endregion
        #region DocumentGRIncludes
        /// <summary>
        /// Same set as DocumentMSIncludes except that allocation ProductPackaging is not loaded.
        /// </summary>
        public static String[] DocumentGRIncludes =>
        [
            "DestinationLocation",
            "DocumentLines",
            "DocumentLines.Product",
            "DocumentLines.Product.DefaultPurchaseUOM",
            "DocumentLines.Product.DefaultSalesUOM",
            "DocumentLines.Product.EggGrade",
            "DocumentLines.Product.EggProductionSystem",
            "DocumentLines.Product.PackagingMaterialType",
            "DocumentLines.Product.ProductEggSizeMappings",
            "DocumentLines.Product.ProductEggSizeMappings.EggSize",
            "DocumentLines.Product.ProductPackagings",
            "DocumentLines.Product.ProductType",
            "DocumentLines.Product.ProductUoms",
            "DocumentLines.Product.ProductUoms.UOM",
            "DocumentLines.Product.StockTrackingType",
            "DocumentLines.Product.UOM",
            "DocumentLines.ProductPackaging",
            "DocumentLines.UOM",
            "DocumentLines.DocumentLineAllocations",
            "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit",
            "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit.PackSpec",
            "DocumentLines.DocumentLineAllocations.Lot",
            "DocumentLines.DocumentLineAllocations.OriginHandlingUnit",
            "DocumentLines.DocumentLineAllocations.OriginHandlingUnit.PackSpec",
            "DocumentLines.DocumentLineAllocations.OriginLocation",
            "DocumentLines.DocumentLineAllocations.Product",
            "DocumentLines.DocumentLineAllocations.Product.DefaultPurchaseUOM",
            "DocumentLines.DocumentLineAllocations.Product.DefaultSalesUOM",
            "DocumentLines.DocumentLineAllocations.Product.EggGrade",
            "DocumentLines.DocumentLineAllocations.Product.EggProductionSystem",
            "DocumentLines.DocumentLineAllocations.Product.PackagingMaterialType",
            "DocumentLines.DocumentLineAllocations.Product.ProductEggSizeMappings",
            "DocumentLines.DocumentLineAllocations.Product.ProductEggSizeMappings.EggSize",
            "DocumentLines.DocumentLineAllocations.Product.ProductType",
            "DocumentLines.DocumentLineAllocations.Product.ProductUoms",
            "DocumentLines.DocumentLineAllocations.Product.ProductUoms.UOM",
            "DocumentLines.DocumentLineAllocations.Product.StockTrackingType",
            "DocumentLines.DocumentLineAllocations.Product.UOM",
            "DocumentLines.DocumentLineAllocations.UOM",
            "DocumentStatus",
            "DocumentType",
            "OriginLocation",
            "Series",
        ];
        #endregion
        #region DocumentGTIncludes
        /// <summary>
        /// The DocumentMSIncludes paths plus the driver and vehicle.
        /// </summary>
        public static String[] DocumentGTIncludes =>
        [
            "DestinationLocation",
            "DocumentLines",
            "DocumentLines.Product",
            "DocumentLines.Product.DefaultPurchaseUOM",
            "DocumentLines.Product.DefaultSalesUOM",
            "DocumentLines.Product.EggGrade",
            "DocumentLines.Product.EggProductionSystem",
            "DocumentLines.Product.PackagingMaterialType",
            "DocumentLines.Product.ProductEggSizeMappings",
            "DocumentLines.Product.ProductEggSizeMappings.EggSize",
            "DocumentLines.Product.ProductPackagings",
            "DocumentLines.Product.StockTrackingType",
            "DocumentLines.Product.ProductType",
            "DocumentLines.Product.ProductUoms",
            "DocumentLines.Product.ProductUoms.UOM",
            "DocumentLines.Product.UOM",
            "DocumentLines.ProductPackaging",
            "DocumentLines.UOM",
            "DocumentLines.DocumentLineAllocations",
            "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit",
            "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit.PackSpec",
            "DocumentLines.DocumentLineAllocations.Lot",
            "DocumentLines.DocumentLineAllocations.OriginHandlingUnit",
            "DocumentLines.DocumentLineAllocations.OriginHandlingUnit.PackSpec",
            "DocumentLines.DocumentLineAllocations.OriginLocation",
            "DocumentLines.DocumentLineAllocations.Product",
            "DocumentLines.DocumentLineAllocations.Product.DefaultPurchaseUOM",
            "DocumentLines.DocumentLineAllocations.Product.DefaultSalesUOM",
            "DocumentLines.DocumentLineAllocations.Product.EggGrade",
            "DocumentLines.DocumentLineAllocations.Product.EggProductionSystem",
            "DocumentLines.DocumentLineAllocations.Product.PackagingMaterialType",
            "DocumentLines.DocumentLineAllocations.Product.ProductEggSizeMappings",
            "DocumentLines.DocumentLineAllocations.Product.ProductEggSizeMappings.EggSize",
            "DocumentLines.DocumentLineAllocations.Product.ProductType",
            "DocumentLines.DocumentLineAllocations.Product.ProductUoms",
            "DocumentLines.DocumentLineAllocations.Product.ProductUoms.UOM",
            "DocumentLines.DocumentLineAllocations.Product.StockTrackingType",
            "DocumentLines.DocumentLineAllocations.Product.UOM",
            "DocumentLines.DocumentLineAllocations.ProductPackaging",
            "DocumentLines.DocumentLineAllocations.UOM",
            "DocumentStatus",
            "DocumentType",
            "Driver",
            "OriginLocation",
            "Series",
            "Vehicle",
        ];
        #endregion

        public static DateTime AdjustTime(DateTime dateTime)
        {
            // Compares calendar dates only, against the local clock through DateTime.Today and
            // DateTime.Now, so the result depends on the machine's time zone.
            if (dateTime.Date == DateTime.Today)
            {
                // Today's date returns the current moment, discarding whatever time of day was
                // passed in.
                return DateTime.Now;
            }
            else if (dateTime.Date < DateTime.Today)
            {
                // A past date is handed to DateTimeUtil.EndOfDay with its original value.
                return DateTimeUtil.EndOfDay(dateTime);
            }
            // A future date keeps its day but loses its time, giving midnight at the start of that
            // day. So 15:30 today returns now, while 15:30 tomorrow returns tomorrow at 00:00.
            return dateTime.Date;
        }
        /// <summary>
        /// Returns confirmed customer orders whose lines still have remaining quantity to fulfill,
        /// subtracting prior shipment quantities, optionally scoped to an egg production system.
        /// </summary>
        public static async Task<List<Document>> GetUnsentCustomerOrders(IDocumentService documentService, DateTime minPromisedDeliveryDate, Guid? eggProductionSystemId = null)
        {
            // Only confirmed documents of the EC type are read, further narrowed by
            // minPromisedDeliveryDate through DocumentFilter.
            DocumentFilter orderFilter = new()
            {
                DocumentTypeId = DocumentType.ECId,
                DocumentStatusIds = [DocumentStatus.ConfirmedId],
                MinPromisedDeliveryDate = minPromisedDeliveryDate,
            };
            // Shared by both queries. Product must be loaded because the egg production system
            // filter below reads Line.Product.
            String[] includes = ["Customer", "DocumentLines", "DocumentLines.Product", "DocumentLines.Product.ProductType", "DocumentLines.UOM"];

            // The orders come back with their lines attached, and those same line objects have
            // their Quantity changed further down.
            List<Document> orders = await documentService.GetAllAsync(filter: orderFilter, includes: includes);

            // Fetch all finished shipment documents to subtract already-shipped quantities
            DocumentFilter shipmentFilter = new()
            {
                DocumentTypeId = DocumentType.EXId,
                DocumentStatusIds = [DocumentStatus.FinishedId],
            };
            // No date or customer limit applies, so every finished EX document is read; only lines
            // pointing at a selected order line are kept below.
            List<Document> shipments = await documentService.GetAllAsync(filter: shipmentFilter, includes: includes);

            // Flatten all order lines and optionally filter by egg production system
            var lines = orders
                .SelectMany(order => order.DocumentLines.Select(line => new { Order = order, Line = line }))
                .ToList();
            // With no egg production system id, every line of every loaded order stays in the
            // working list.
            if (eggProductionSystemId.HasValue)
            {
                // A line whose product belongs to another system leaves the working list but stays
                // in its order's DocumentLines collection.
                lines = lines.Where(x => x.Line.Product.EggProductionSystemId == eggProductionSystemId).ToList();
            }

            // Flatten shipment lines referencing these order lines
            List<Guid> lineIds = lines.Select(x => x.Line.Id!.Value).ToList();
            // A shipment line counts only when its OriginDocumentLineId points at one of the order
            // lines kept above, and lines with no origin are ignored. lineIds is a List, so
            // Contains scans it once per shipment line.
            var shipmentLines = shipments
                .SelectMany(shipment => shipment.DocumentLines.Select(line => new { Shipment = shipment, Line = line }))
                .Where(x => x.Line.OriginDocumentLineId.HasValue && lineIds.Contains(x.Line.OriginDocumentLineId.Value))
                .ToList();

            // Subtract already-shipped quantities from each order line
            foreach (var item in lines)
            {
                // For each order line, every matching shipment line found is subtracted.
                foreach (var shipmentLine in shipmentLines.Where(d => d.Line.OriginDocumentLineId == item.Line.Id))
                {
                    // Changes Quantity on the order line object itself, so the returned orders
                    // carry remaining quantities rather than ordered ones. Example: ordered 100,
                    // with finished shipment lines of 60 and 30, leaves 10. A single shipment line
                    // of 100 leaves 0, and the line is dropped next.
                    item.Line.Quantity -= shipmentLine.Line.Quantity;
                }
            }

            // A zero or negative remainder, as after shipping the full amount or more, removes the
            // line. An order is returned once if at least one of its lines survives, in first-seen
            // order. Its DocumentLines collection is not trimmed, so it still holds fully shipped
            // and filtered-out lines with their reduced quantities.
            lines = lines.Where(x => x.Line.Quantity > 0).ToList();

            // Rebuild filtered document list from remaining lines
            return [
                .. lines
                    .GroupBy(x => x.Order.Id)
                    .Select(g => g.First().Order)
                    .Where(x => x.DocumentLines.Count > 0)
            ];
        }
        /// <summary>
        /// Creates a new <see cref="HandlingUnit"/> based on the document model,
        /// allocates the next counter, saves via <paramref name="handlingUnitService"/>,
        /// and returns the fully populated entity with its <c>Id</c> set.
        /// <para>
        /// Fails when the company GS1 prefix is missing (outgoing documents), or when
        /// <see cref="DocumentModel.Series"/> or <see cref="DocumentModel.DestinationLocation"/>
        /// is null (other documents).
        /// </para>
        /// </summary>
        public static async Task<Result<HandlingUnit>> TryCreateHandlingUnitAsync(DocumentModel documentModel, Company company, Guid palletHandlingUnitTypeId, ISequenceCounterService sequenceCounterService, IHandlingUnitService handlingUnitService)
        {
            // Any exception from counter allocation, identifier building or the service calls is
            // caught below and turned into a failed Result instead of propagating.
            try
            {
                // Only OperationType.Outgoing selects the SSCC branch; every other operation type
                // goes to the default branch.
                ExecutionContext context = documentModel.DocumentType.OperationType == OperationType.Outgoing
                    ? ExecutionContext.Outgoing
                    : ExecutionContext.Other;
                switch (context)
                {
                    case ExecutionContext.Outgoing:
                        {
                            // Outgoing units are numbered from the company GS1 prefix, so without
                            // one nothing is allocated or saved.
                            if (String.IsNullOrWhiteSpace(company.GS1Prefix))
                            {
                                return Result<HandlingUnit>.Fail("O prefixo GS1 da empresa não está definido.");
                            }
                            // Extension digit 0 leads the SSCC and is also passed with the prefix
                            // when the counter is allocated.
                            var extensionDigit = 0;
                            Int64 counter = await sequenceCounterService.AllocateNextSsccNumberAsync(company.GS1Prefix, extensionDigit);
                            // The SSCC body is meant to be 17 digits: extension digit, GS1 prefix
                            // and a zero-padded serial filling the rest. The check digit then
                            // makes 18.
                            var totalLength = 17;
                            // Example: a 7-digit prefix leaves 17 - 1 - 7 = 9 serial digits.
                            // Counter 42 is then written as 000000042, and the body is 0, the
                            // prefix, then 000000042.
                            var suffixLength = totalLength - 1 - company.GS1Prefix.Length;
                            // The D format pads with leading zeros but does not cut digits, so a
                            // counter longer than suffixLength makes the identifier longer than 18
                            // digits.
                            var counterFormat = $"D{suffixLength}";
                            String sscc = $"{extensionDigit}{company.GS1Prefix}{counter.ToString(counterFormat)}";
                            // GtinUtil computes the check digit over the body only, and it is
                            // appended after it.
                            String checkDigit = GtinUtil.CalculateCheckDigit(sscc);
                            String handlingUnitIdentifier = $"{sscc}{checkDigit}";
                            // Only the type, counter and identifier are set, with the Int64
                            // counter narrowed to Int32. Unlike the LPN branch, no series,
                            // location code or date is stored on the unit.
                            HandlingUnit handlingUnit = new()
                            {
                                HandlingUnitTypeId = palletHandlingUnitTypeId,
                                Counter = (Int32)counter,
                                HandlingUnitIdentifier = handlingUnitIdentifier,
                                HandlingUnitIdentifierScheme = HandlingUnitIdentifierScheme.Sscc,
                            };
                            // Saving returns only the new id. The unit is then read back so the
                            // caller gets the stored entity with PackSpec loaded rather than the
                            // in-memory instance.
                            Guid handlingUnitId = await handlingUnitService.SaveAsync(handlingUnit);
                            handlingUnit = await handlingUnitService.FindByIdAsync(handlingUnitId, ["PackSpec"]);
                            return Result<HandlingUnit>.Success(handlingUnit);
                        }
                    // Non-outgoing documents need both a series and a destination, because
                    // NumberLpnAsync allocates the counter against them and builds the identifier
                    // from their codes.
                    default:
                        {
                            if (documentModel.Series == null)
                            {
                                return Result<HandlingUnit>.Fail("A serie do documento não está definida.");
                            }
                            if (documentModel.DestinationLocation == null)
                            {
                                return Result<HandlingUnit>.Fail("O local de destino não está definido.");
                            }
                            // The document model's Date goes to the counter allocation and also
                            // becomes the six-digit date part of the LPN.
                            HandlingUnit handlingUnit = await NumberLpnAsync(new HandlingUnit { HandlingUnitTypeId = palletHandlingUnitTypeId },
                                documentModel.Series, documentModel.DestinationLocation, documentModel.Date, sequenceCounterService);
                            // Same save-then-reload step as the outgoing branch, so both branches
                            // return a unit with PackSpec loaded.
                            Guid handlingUnitId = await handlingUnitService.SaveAsync(handlingUnit);
                            handlingUnit = await handlingUnitService.FindByIdAsync(handlingUnitId, ["PackSpec"]);
                            return Result<HandlingUnit>.Success(handlingUnit);
                        }
                }
            }
            catch
            {
                // Gives the same failed Result with a fixed message for an exception from either
                // branch.
                return Result<HandlingUnit>.Fail("O local de destino não está definido.");
            }
        }

        /// <summary>
        /// Numbers a pallet with an internal LPN: the next counter of the series, destination and date.
        /// </summary>
        public static async Task<HandlingUnit> NumberLpnAsync(HandlingUnit handlingUnit, Series series, Location destination, DateTime date, ISequenceCounterService sequenceCounterService)
        {
            // The counter is allocated from series, destination and date together; the Int64
            // result is narrowed to Int32 for the Counter field.
            Int64 counter = await sequenceCounterService.AllocateNextLpnNumberAsync(series, destination, date);
            handlingUnit.Counter = (Int32)counter;
            handlingUnit.Date = date;
            // Copies the location and series codes onto the unit so the identifier below is built
            // from the unit's own fields.
            handlingUnit.LocationCode = destination.Code;
            handlingUnit.Series = series;
            handlingUnit.SeriesCode = series.Code;
            // The identifier is series code, location code, the date as two-digit year, month and
            // day, then the counter padded to at least four digits. Counter 7 gives 0007, while
            // 12345 keeps all five digits, so the length varies with the codes and the counter.
            handlingUnit.HandlingUnitIdentifier = $"{handlingUnit.SeriesCode}{handlingUnit.LocationCode}{handlingUnit.Date:yyMMdd}{handlingUnit.Counter:D4}";
            // Returns the same instance it was given, now changed; nothing is saved here, so
            // callers must save it themselves.
            return handlingUnit;
        }
    }
}
