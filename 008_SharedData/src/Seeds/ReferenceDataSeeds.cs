/*
 * Declares the fixed reference rows of the model and hands them to Entity Framework's HasData, so
 * they become part of the model snapshot that migrations compare against. Apply is the entry
 * point; the public properties build the rows, and the private helpers turn a few arguments into
 * one row with a deterministic Guid. Rows refer to each other only through foreign key ids
 * (LotTypeId, TypeId, DocumentTypeId, DocumentStatusId), and every id they point at is seeded in
 * this class too. Changing a value or an id here changes what the next migration inserts, updates
 * or deletes.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Data.Entities.Enums;
using Shared.Common.Enums;
using static Shared.Data.Seeds.RecordContract.SeedRecord;

namespace Data.Context.Seeds;

/// <summary>
/// Reference rows the code looks up by fixed id or code (document types and statuses, terminal
/// types, egg grader types). They are part of the model, so migrations insert them into a new
/// database: the initial migration adds all but the Sanovo grader type, which
/// InsertSanovoEggGraderType adds. A row added here later needs a migration of its own; the
/// location and lot types, the virtual locations, the pallet type and the status mappings came
/// with SeedSystemReferenceRows, the offline shipment statuses with CreateOfflineShipmentStatuses,
/// the product, stock tracking, egg and production lookups, the base unit, the terminal screens
/// and the countries with SeedReferenceLookupRows.
/// </summary>
public static class ReferenceDataSeeds
{
    /// <summary>
    /// Called while the model is built. Each HasData call registers the rows of one entity type,
    /// keyed by their explicit Id values, and Entity Framework rejects two seed rows of the same
    /// type with the same key. Seed rows are given foreign key ids rather than navigation objects,
    /// because HasData does not accept seeded navigations; that is why product types carry
    /// LotTypeId and locations carry TypeId.
    /// </summary>
    public static void Apply(ModelBuilder modelBuilder)
    {
        // Twelve document type rows. In the mapping rows they are numbered 1 to 12 in the same
        // alphabetical order, AS being 1 and SI 12; that number becomes part of each mapping id.
        modelBuilder.Entity<DocumentType>().HasData(DocumentTypes);
        // Of these statuses, the mapping rows use open, confirmed, in progress, in transit,
        // finished and canceled. Closed, draft, quality control and ready are seeded, but no
        // mapping row in this class links them to a document type.
        modelBuilder.Entity<DocumentStatus>().HasData(DocumentStatuses);
        // Terminal types, grader types and location types have no foreign keys to other seeded
        // rows, so they stand alone.
        modelBuilder.Entity<TerminalType>().HasData(TerminalTypes);
        modelBuilder.Entity<EggGraderType>().HasData(EggGraderTypes);
        modelBuilder.Entity<LocationType>().HasData(LocationTypes);
        // Virtual locations; each row's TypeId is the warehouse type registered on the previous
        // line, so these two seeds must stay together.
        modelBuilder.Entity<Location>().HasData(Locations);
        modelBuilder.Entity<LotType>().HasData(LotTypes);
        // A single pallet row; its Guid is a literal in HandlingUnitTypes, not a shared constant.
        modelBuilder.Entity<HandlingUnitType>().HasData(HandlingUnitTypes);
        // Each mapping ties one document type to one status, with the flags built in Map; every
        // row is seeded with CanBeSelected set. Traced for GT: open at place 1, in transit at
        // place 3 (moves stock out), finished at place 4 (out and in) and canceled at place 5.
        // Their ids end in 000000000601, 000000000603, 000000000604 and 000000000605.
        modelBuilder.Entity<DocumentTypeDocumentStatusMapping>().HasData(DocumentTypeDocumentStatusMappings);
        // Offline shipment statuses, whose ids are derived from the OfflineShipmentStatusCode
        // values (see OfflineStatus).
        modelBuilder.Entity<OfflineShipmentStatus>().HasData(OfflineShipmentStatuses);
        // Product types name their lot type by LotTypeId. The four ids they use (raw egg, finished
        // product, custom, industry egg) are all among the lot types registered above.
        modelBuilder.Entity<ProductType>().HasData(ProductTypes);
        modelBuilder.Entity<StockTrackingType>().HasData(StockTrackingTypes);
        // BaseUnit is one object, not an array; it becomes the single element of HasData's params
        // argument.
        modelBuilder.Entity<UOM>().HasData(BaseUnit);
        // Egg grades, defects and production systems are plain lookups whose ids and codes come
        // from constants on their entity classes.
        modelBuilder.Entity<EggGrade>().HasData(EggGrades);
        modelBuilder.Entity<EggDefect>().HasData(EggDefects);
        modelBuilder.Entity<EggProductionSystem>().HasData(EggProductionSystems);
        modelBuilder.Entity<ProductionState>().HasData(ProductionStates);
        modelBuilder.Entity<TerminalScreen>().HasData(TerminalScreens);
        // Run and supply status ids both end in the row's place, so the second row of each gets
        // ...-000000000002; the first groups of the two Guids differ.
        modelBuilder.Entity<ProductionRunStatus>().HasData(ProductionRunStatuses);
        modelBuilder.Entity<ProductionRunSupplyStatus>().HasData(ProductionRunSupplyStatuses);
        // Addresses, carriers, customers and the company link to these rows through CountryId with
        // NoAction, so a seeded country cannot be hard-deleted while anything refers to it.
        modelBuilder.Entity<Country>().HasData(Countries);
    }

    /// <summary>
    /// The descriptions of AS, DF and SI are not stated anywhere in the code; they can be renamed
    /// in the back office without harm, since only the id and code are relied on.
    /// </summary>
    public static DocumentType[] DocumentTypes =>
    [
        DocType(DocumentType.ASId, DocumentType.ASCode, "Acerto de Stock", OperationTypeCode.Adjustment, true, false, false, false),
        DocType(DocumentType.DFId, DocumentType.DFCode, "Recolha DF", OperationTypeCode.Hatchery, true, false, true, false),
        DocType(DocumentType.ECId, DocumentType.ECCode, "Encomenda de Cliente", OperationTypeCode.Outgoing, false, false, false, false),
        DocType(DocumentType.EXId, DocumentType.EXCode, "Expedição", OperationTypeCode.Outgoing, true, false, true, true),
        DocType(DocumentType.GRId, DocumentType.GRCode, "Guia de Recolha", OperationTypeCode.Hatchery, true, false, true, false),
        DocType(DocumentType.GTId, DocumentType.GTCode, "Guia de Transporte", OperationTypeCode.External, true, true, true, true),
        DocType(DocumentType.LPId, DocumentType.LPCode, "Lote de Produção", OperationTypeCode.Production, true, false, true, false),
        DocType(DocumentType.MSId, DocumentType.MSCode, "Movimento Interno", OperationTypeCode.Internal, true, false, true, true),
        DocType(DocumentType.OPId, DocumentType.OPCode, "Ordem de Produção", OperationTypeCode.Production, false, false, true, false),
        DocType(DocumentType.RFId, DocumentType.RFCode, "Receção de Fornecedor", OperationTypeCode.Incoming, false, false, false, true),
        DocType(DocumentType.RMId, DocumentType.RMCode, "Receção de Mercadoria", OperationTypeCode.Incoming, true, false, true, true),
        DocType(DocumentType.SIId, DocumentType.SICode, "Stock Inicial", OperationTypeCode.Adjustment, true, false, false, false),
    ];

    /// <summary>
    /// Ids and codes are the DocumentStatus constants; only the descriptions are literals, so
    /// editing one yields an update of that row's text in the next migration.
    /// </summary>
    public static DocumentStatus[] DocumentStatuses =>
    [
        Status(DocumentStatus.CanceledId, DocumentStatus.CanceledCode, "Cancelado"),
        Status(DocumentStatus.ClosedId, DocumentStatus.ClosedCode, "Fechado"),
        Status(DocumentStatus.ConfirmedId, DocumentStatus.ConfirmedCode, "Confirmado"),
        Status(DocumentStatus.DraftId, DocumentStatus.DraftCode, "Rascunho"),
        Status(DocumentStatus.FinishedId, DocumentStatus.FinishedCode, "Terminado"),
        Status(DocumentStatus.InProgressId, DocumentStatus.InProgressCode, "Em Curso"),
        Status(DocumentStatus.InTransitId, DocumentStatus.InTransitCode, "Em Trânsito"),
        Status(DocumentStatus.OpenId, DocumentStatus.OpenCode, "Aberto"),
        Status(DocumentStatus.QualityControlId, DocumentStatus.QualityControlCode, "Controlo de Qualidade"),
        Status(DocumentStatus.ReadyId, DocumentStatus.ReadyCode, "Pronto"),
    ];

    /// <summary>
    /// Ids and codes come from constants on TerminalType, and only the names are literals. Changing
    /// a name therefore alters the row's text while its id and code stay as they were.
    /// </summary>
    public static TerminalType[] TerminalTypes =>
    [
        Fixed(new TerminalType { Id = TerminalType.FixedId, Code = TerminalType.FixedCode, Name = "Fixed" }),
        Fixed(new TerminalType { Id = TerminalType.EggHouseId, Code = TerminalType.EggHouseCode, Name = "EggHouse" }),
        Fixed(new TerminalType { Id = TerminalType.HandheldId, Code = TerminalType.HandheldCode, Name = "Handheld" }),
        Fixed(new TerminalType { Id = TerminalType.PrintServerId, Code = TerminalType.PrintServerCode, Name = "PrintServer" }),
    ];

    /// <summary>
    /// Ids and codes come from EggGraderType constants. Both descriptions are seeded as empty
    /// strings, so the column is written with a value rather than null.
    /// </summary>
    public static EggGraderType[] EggGraderTypes =>
    [
        Fixed(new EggGraderType { Id = EggGraderType.MobaId, Code = EggGraderType.MobaCode, Name = "Moba", Description = string.Empty }),
        Fixed(new EggGraderType { Id = EggGraderType.SanovoId, Code = EggGraderType.SanovoCode, Name = "Sanovo", Description = string.Empty }),
    ];

    /// <summary>
    /// Packing centres and egg production sites sit under a root site (terminals pick a packing
    /// centre among non-root locations, and an egg house is found through sibling production
    /// sites), so none of these is a root type. Only the packing centre code is fixed by the code
    /// (LocationDetailVM).
    /// </summary>
    public static LocationType[] LocationTypes =>
    [
        Fixed(new LocationType { Id = LocationType.WarehouseId, Code = "warehouse", Name = "Armazém", IsSystem = true, HasStock = true }),
        Fixed(new LocationType { Id = LocationType.PackingCentreId, Code = "packing_centre", Name = "Centro de Embalagem", IsSystem = true }),
        Fixed(new LocationType { Id = LocationType.EggProductionSiteId, Code = "egg_production_site", Name = "Pavilhão", IsSystem = true, ProducesEggs = true }),
        // The root type: a site with an address, under which the other locations hang (LocationDetailVM).
        Fixed(new LocationType { Id = new Guid("3c1e2f0a-6b7d-4e55-9a21-0f4d8b6c1a04"), Code = "site", Name = "Instalação", IsSystem = true, IsRoot = true }),
    ];

    /// <summary>
    /// The virtual locations production, allocations and stock queries name by id. They are
    /// warehouses without a parent, like the virtual grader track locations.
    /// </summary>
    public static Location[] Locations =>
    [
        VirtualLocation(Location.ProductionId, "PRODUCAO", "Produção", isProduction: true),
        VirtualLocation(Location.InTransitId, "TRANSITO", "Em Trânsito", isTransit: true),
        VirtualLocation(Location.BreakageLossId, "QUEBRAS", "Quebras"),
    ];

    /// <summary>
    /// Codes as the screens look them up ("rawegg", "finishedProduct", "custom"). A raw egg lot
    /// carries what a hatchery lot is built with (system, producer code, lay date); lots made in
    /// production get a production date. A custom lot takes its requirements from the product, and
    /// finished product lots made offline carry only a best-before date, so those stay optional.
    /// </summary>
    public static LotType[] LotTypes =>
    [
        LotTypeRow(LotType.RawEggId, "rawegg", "Ovo Cru", PropertyRequirement.Required, PropertyRequirement.Required, PropertyRequirement.Required, PropertyRequirement.None, PropertyRequirement.Optional),
        LotTypeRow(LotType.IndustryEggId, "industryEgg", "Ovo para Indústria", PropertyRequirement.Required, PropertyRequirement.Optional, PropertyRequirement.Optional, PropertyRequirement.Required, PropertyRequirement.None),
        LotTypeRow(LotType.FinishedProductId, "finishedProduct", "Produto Acabado", PropertyRequirement.Optional, PropertyRequirement.Optional, PropertyRequirement.Optional, PropertyRequirement.Optional, PropertyRequirement.Optional),
        LotTypeRow(LotType.CustomId, "custom", "Personalizado", PropertyRequirement.Optional, PropertyRequirement.Optional, PropertyRequirement.Optional, PropertyRequirement.Optional, PropertyRequirement.Optional),
    ];

    /// <summary>
    /// The only handling unit type seeded. Its Guid is written inline and only its Code comes from
    /// a constant (PalletCode). Changing the literal Guid would make the next migration delete this
    /// row and insert a new one, and the database would refuse that delete while anything still
    /// points at the old id.
    /// </summary>
    public static HandlingUnitType[] HandlingUnitTypes =>
    [
        Fixed(new HandlingUnitType { Id = new Guid("6A4C1E8B-2D5F-4E37-8B90-1F3A5C7E9D01"), Code = HandlingUnitType.PalletCode, Name = "Palete", IsActive = true }),
    ];

    /// <summary>
    /// The statuses each document type passes through, as the code sets them: new documents start
    /// open (production lots in progress), the screens finish or cancel them, orders are confirmed,
    /// transports go in transit first. Stock moves on the statuses the type's allocations move it
    /// (InventoryQueryUtil): receipts and collections only bring stock in, the rest move it from
    /// origin to destination (a shipment has no destination, so its stock just leaves; out without
    /// in would park it in the in-transit location, which only GT uses). Open and
    /// confirmed orders count as pending outgoing (EC) or incoming (RF) quantities.
    /// StockMovementHelperService needs a final, cancelable MS status.
    /// </summary>
    public static DocumentTypeDocumentStatusMapping[] DocumentTypeDocumentStatusMappings =>
    [
        .. StockDocument(1, DocumentType.ASId, stockOut: true, stockIn: true),
        .. StockDocument(2, DocumentType.DFId, stockOut: false, stockIn: true),
        Map(3, 1, DocumentType.ECId, DocumentStatus.OpenId, initial: true, edit: true, cancelable: true, outgoing: true),
        Map(3, 2, DocumentType.ECId, DocumentStatus.ConfirmedId, cancelable: true, outgoing: true),
        Map(3, 4, DocumentType.ECId, DocumentStatus.FinishedId, final: true),
        Map(3, 5, DocumentType.ECId, DocumentStatus.CanceledId, final: true),
        .. StockDocument(4, DocumentType.EXId, stockOut: true, stockIn: true),
        .. StockDocument(5, DocumentType.GRId, stockOut: false, stockIn: true),
        .. StockDocument(6, DocumentType.GTId, stockOut: true, stockIn: true),
        Map(6, 3, DocumentType.GTId, DocumentStatus.InTransitId, stockOut: true),
        Map(7, 1, DocumentType.LPId, DocumentStatus.InProgressId, initial: true, edit: true, stockOut: true, stockIn: true),
        Map(7, 2, DocumentType.LPId, DocumentStatus.ConfirmedId, stockOut: true, stockIn: true),
        Map(7, 4, DocumentType.LPId, DocumentStatus.FinishedId, final: true, stockOut: true, stockIn: true),
        Map(7, 5, DocumentType.LPId, DocumentStatus.CanceledId, final: true),
        .. StockDocument(8, DocumentType.MSId, stockOut: true, stockIn: true, cancelableWhenFinished: true),
        .. StockDocument(9, DocumentType.OPId, stockOut: true, stockIn: true),
        Map(10, 1, DocumentType.RFId, DocumentStatus.OpenId, initial: true, edit: true, cancelable: true, incoming: true),
        Map(10, 2, DocumentType.RFId, DocumentStatus.ConfirmedId, cancelable: true, incoming: true),
        Map(10, 4, DocumentType.RFId, DocumentStatus.FinishedId, final: true),
        Map(10, 5, DocumentType.RFId, DocumentStatus.CanceledId, final: true),
        .. StockDocument(11, DocumentType.RMId, stockOut: false, stockIn: true),
        .. StockDocument(12, DocumentType.SIId, stockOut: false, stockIn: true),
    ];

    /// <summary>
    /// One row per OfflineShipmentStatusCode; the id ends in the code's value. New shipments open,
    /// and end finished or canceled.
    /// </summary>
    public static OfflineShipmentStatus[] OfflineShipmentStatuses =>
    [
        OfflineStatus(OfflineShipmentStatusCode.Canceled, "Cancelada", "#FF6B6B", final: true),
        OfflineStatus(OfflineShipmentStatusCode.Finished, "Terminada", "#4CAF50", final: true),
        OfflineStatus(OfflineShipmentStatusCode.Open, "Aberta", "#28A745", initial: true, edit: true, cancelable: true),
        OfflineStatus(OfflineShipmentStatusCode.Locked, "Bloqueada", "#F59E0B"),
        OfflineStatus(OfflineShipmentStatusCode.Received, "Recebida", "#007BFF"),
        OfflineStatus(OfflineShipmentStatusCode.ReadyToSync, "Pronta a Sincronizar", "#17A2B8"),
        OfflineStatus(OfflineShipmentStatusCode.Pending, "Pendente", "#A0AEC0"),
        OfflineStatus(OfflineShipmentStatusCode.Completed, "Concluída", "#6C757D"),
    ];

    /// <summary>
    /// Products made in production get finished product lots, byproducts industry egg lots; packing
    /// material and consumables take a custom lot type, so the product chooses its stock tracking
    /// (ProductDetailVM). Raw eggs, packing material and consumables are inputs to other products.
    /// </summary>
    public static ProductType[] ProductTypes =>
    [
        Fixed(new ProductType { Id = ProductType.RawEggId, Code = ProductType.RawEggCode, Name = "Ovo Cru", LotTypeId = LotType.RawEggId, IsComponent = true }),
        Fixed(new ProductType { Id = ProductType.GradedEggId, Code = ProductType.GradedEggCode, Name = "Ovo Classificado", LotTypeId = LotType.FinishedProductId }),
        Fixed(new ProductType { Id = ProductType.PackagedEggId, Code = ProductType.PackagedEggCode, Name = "Ovo Embalado", LotTypeId = LotType.FinishedProductId }),
        Fixed(new ProductType { Id = ProductType.PackingMaterialId, Code = ProductType.PackingMaterialCode, Name = "Material de Embalagem", LotTypeId = LotType.CustomId, IsComponent = true }),
        Fixed(new ProductType { Id = ProductType.ByproductId, Code = ProductType.ByproductCode, Name = "Subproduto", LotTypeId = LotType.IndustryEggId }),
        Fixed(new ProductType { Id = ProductType.ConsumableId, Code = ProductType.ConsumableCode, Name = "Consumível", LotTypeId = LotType.CustomId, IsComponent = true }),
    ];

    /// <summary>
    /// None, quantity and lot tracking. Ids and codes are StockTrackingType constants; the names
    /// are display text.
    /// </summary>
    public static StockTrackingType[] StockTrackingTypes =>
    [
        Fixed(new StockTrackingType { Id = StockTrackingType.NoneId, Code = StockTrackingType.NoneCode, Name = "Sem Controlo" }),
        Fixed(new StockTrackingType { Id = StockTrackingType.QuantityId, Code = StockTrackingType.QuantityCode, Name = "Quantidade" }),
        Fixed(new StockTrackingType { Id = StockTrackingType.LotId, Code = StockTrackingType.LotCode, Name = "Lote" }),
    ];

    /// <summary>
    /// The unit counted in (DBUOMService takes the system base unit); a general unit, so product
    /// units can be based on it (ProductUomDetailVM).
    /// </summary>
    public static UOM BaseUnit => Fixed(new UOM
    {
        Id = UOM.BaseUnitId,
        Name = "Unidade",
        Abbreviation = "un",
        UomType = UomType.General,
        Factor = 1,
        IsReferenceUnit = true,
        IsActive = true,
        IsSystemBaseUnit = true,
    });

    /// <summary>
    /// The codes are the EggGrade.A and EggGrade.B constants themselves, each paired with its own
    /// id constant; both descriptions are empty strings.
    /// </summary>
    public static EggGrade[] EggGrades =>
    [
        Fixed(new EggGrade { Id = EggGrade.AId, Code = EggGrade.A, Name = "Categoria A", Description = string.Empty }),
        Fixed(new EggGrade { Id = EggGrade.BId, Code = EggGrade.B, Name = "Categoria B", Description = string.Empty }),
    ];

    /// <summary>
    /// Named as the byproduct screens count them (Sujos, Partidos).
    /// </summary>
    public static EggDefect[] EggDefects =>
    [
        Fixed(new EggDefect { Id = EggDefect.DirtyId, Code = EggDefect.DirtyCode, Name = "Sujo" }),
        Fixed(new EggDefect { Id = EggDefect.CrackedId, Code = EggDefect.CrackedCode, Name = "Partido" }),
    ];

    /// <summary>
    /// The choices for the production system that lot types can require and that
    /// ProductionBatchUtil.IsComplete checks on a batch. Ids and codes come from
    /// EggProductionSystem constants, and descriptions are empty.
    /// </summary>
    public static EggProductionSystem[] EggProductionSystems =>
    [
        Fixed(new EggProductionSystem { Id = EggProductionSystem.OrganicId, Code = EggProductionSystem.OrganicCode, Name = "Biológico", Description = string.Empty }),
        Fixed(new EggProductionSystem { Id = EggProductionSystem.FreeRangeId, Code = EggProductionSystem.FreeRangeCode, Name = "Ar Livre", Description = string.Empty }),
        Fixed(new EggProductionSystem { Id = EggProductionSystem.BarnId, Code = EggProductionSystem.BarnCode, Name = "Solo", Description = string.Empty }),
        Fixed(new EggProductionSystem { Id = EggProductionSystem.CagedId, Code = EggProductionSystem.CagedCode, Name = "Gaiola", Description = string.Empty }),
    ];

    /// <summary>
    /// Each state carries a colour as a "#RRGGBB" string next to its name. Ids and codes come from
    /// ProductionState constants, so only names and colours can change here without touching keys.
    /// </summary>
    public static ProductionState[] ProductionStates =>
    [
        Fixed(new ProductionState { Id = ProductionState.ConfirmedId, Code = ProductionState.ConfirmedCode, Name = "Confirmado", Color = "#17A2B8" }),
        Fixed(new ProductionState { Id = ProductionState.DraftId, Code = ProductionState.DraftCode, Name = "Rascunho", Color = "#A0AEC0" }),
        Fixed(new ProductionState { Id = ProductionState.FinishedId, Code = ProductionState.FinishedCode, Name = "Terminado", Color = "#4CAF50" }),
        Fixed(new ProductionState { Id = ProductionState.InProgressId, Code = ProductionState.InProgressCode, Name = "Em Curso", Color = "#28A745" }),
        Fixed(new ProductionState { Id = ProductionState.PendingId, Code = ProductionState.PendingCode, Name = "Pendente", Color = "#6F42C1" }),
        Fixed(new ProductionState { Id = ProductionState.PausedId, Code = ProductionState.PausedCode, Name = "Em Pausa", Color = "#F59E0B" }),
        Fixed(new ProductionState { Id = ProductionState.ReadyId, Code = ProductionState.ReadyCode, Name = "Pronto", Color = "#007BFF" }),
        Fixed(new ProductionState { Id = ProductionState.StoppedId, Code = ProductionState.StoppedCode, Name = "Parado", Color = "#6C757D" }),
    ];

    /// <summary>
    /// Named after the titles of the screens and of the dialogs they open.
    /// </summary>
    public static TerminalScreen[] TerminalScreens =>
    [
        Screen(TerminalScreen.EggEntryId, TerminalScreen.EggEntryCode, "Entrada de Ovos"),
        Screen(TerminalScreen.EggsReceiptId, TerminalScreen.EggsReceiptCode, "Receção de Ovos"),
        Screen(TerminalScreen.EggTransportId, TerminalScreen.EggTransportCode, "Transporte de Ovos"),
        Screen(TerminalScreen.InternalMovementId, TerminalScreen.InternalMovementCode, "Movimento Interno"),
        Screen(TerminalScreen.PackingMaterialTransportId, TerminalScreen.PackingMaterialTransportCode, "Transporte de Material de Embalagem"),
        Screen(TerminalScreen.ProductionId, TerminalScreen.ProductionCode, "Produção"),
        Screen(TerminalScreen.ProductionByproductsId, TerminalScreen.ProductionByproductsCode, "Subprodutos"),
        Screen(TerminalScreen.ProductionConfirmationId, TerminalScreen.ProductionConfirmationCode, "Confirmação de Produção"),
        Screen(TerminalScreen.ProductionReplenishmentsId, TerminalScreen.ProductionReplenishmentsCode, "Abastecimentos"),
        Screen(TerminalScreen.ShippingId, TerminalScreen.ShippingCode, "Expedição"),
        Screen(TerminalScreen.SupplierReceiptId, TerminalScreen.SupplierReceiptCode, "Receção de Mercadoria"),
        Screen(TerminalScreen.TransportReceiptId, TerminalScreen.TransportReceiptCode, "Receção de Transporte"),
    ];

    /// <summary>
    /// The run statuses DBProductionRunRepository names (unfinished or finished); new runs start as
    /// drafts (ProductionRunViewModel). The id ends in the row's place.
    /// </summary>
    public static ProductionRunStatus[] ProductionRunStatuses =>
    [
        RunStatus(1, ProductionRunStatus.Draft, "Rascunho"),
        RunStatus(2, ProductionRunStatus.Open, "Aberto"),
        RunStatus(3, ProductionRunStatus.InProgress, "Em Curso"),
        RunStatus(4, ProductionRunStatus.Ready, "Pronto"),
        RunStatus(5, ProductionRunStatus.Stopped, "Parado"),
        RunStatus(6, ProductionRunStatus.Finished, "Terminado"),
    ];

    /// <summary>
    /// A supply waits until it is activated; the id ends in the row's place.
    /// </summary>
    public static ProductionRunSupplyStatus[] ProductionRunSupplyStatuses =>
    [
        Fixed(new ProductionRunSupplyStatus { Id = new Guid("4E8B2C71-9D3A-4F06-B5E3-000000000001"), Code = ProductionRunSupplyStatus.Active, Name = "Ativo", Color = "#28A745" }),
        Fixed(new ProductionRunSupplyStatus { Id = new Guid("4E8B2C71-9D3A-4F06-B5E3-000000000002"), Code = ProductionRunSupplyStatus.Waiting, Name = "Em Espera", Color = "#A0AEC0" }),
    ];

    /// <summary>
    /// ISO 3166-1, with the Portuguese short names the screens list; the id ends in the numeric
    /// code. The screens default to Portugal by its Iso2 (LocationDetailVM, SupplierDetailVM).
    /// </summary>
    public static Country[] Countries =>
    [
        CountryRow("Andorra", "AD", "AND", "020"),
        CountryRow("Emirados Árabes Unidos", "AE", "ARE", "784"),
        CountryRow("Afeganistão", "AF", "AFG", "004"),
        CountryRow("Antígua e Barbuda", "AG", "ATG", "028"),
        CountryRow("Anguilla", "AI", "AIA", "660"),
        CountryRow("Albânia", "AL", "ALB", "008"),
        CountryRow("Arménia", "AM", "ARM", "051"),
        CountryRow("Angola", "AO", "AGO", "024"),
        CountryRow("Antártida", "AQ", "ATA", "010"),
        CountryRow("Argentina", "AR", "ARG", "032"),
        CountryRow("Samoa Americana", "AS", "ASM", "016"),
        CountryRow("Áustria", "AT", "AUT", "040"),
        CountryRow("Austrália", "AU", "AUS", "036"),
        CountryRow("Aruba", "AW", "ABW", "533"),
        CountryRow("Ilhas Alanda", "AX", "ALA", "248"),
        CountryRow("Azerbaijão", "AZ", "AZE", "031"),
        CountryRow("Bósnia e Herzegovina", "BA", "BIH", "070"),
        CountryRow("Barbados", "BB", "BRB", "052"),
        CountryRow("Bangladeche", "BD", "BGD", "050"),
        CountryRow("Bélgica", "BE", "BEL", "056"),
        CountryRow("Burkina Faso", "BF", "BFA", "854"),
        CountryRow("Bulgária", "BG", "BGR", "100"),
        CountryRow("Barém", "BH", "BHR", "048"),
        CountryRow("Burundi", "BI", "BDI", "108"),
        CountryRow("Benim", "BJ", "BEN", "204"),
        CountryRow("Saint Barthélemy", "BL", "BLM", "652"),
        CountryRow("Bermudas", "BM", "BMU", "060"),
        CountryRow("Brunei", "BN", "BRN", "096"),
        CountryRow("Bolívia", "BO", "BOL", "068"),
        CountryRow("Bonaire, Santo Eustáquio e Saba", "BQ", "BES", "535"),
        CountryRow("Brasil", "BR", "BRA", "076"),
        CountryRow("Bahamas", "BS", "BHS", "044"),
        CountryRow("Butão", "BT", "BTN", "064"),
        CountryRow("Ilha Bouvet", "BV", "BVT", "074"),
        CountryRow("Botsuana", "BW", "BWA", "072"),
        CountryRow("Bielorússia", "BY", "BLR", "112"),
        CountryRow("Belize", "BZ", "BLZ", "084"),
        CountryRow("Canadá", "CA", "CAN", "124"),
        CountryRow("Ilhas Cocos", "CC", "CCK", "166"),
        CountryRow("Congo, República Democrática do", "CD", "COD", "180"),
        CountryRow("República Centro-Africana", "CF", "CAF", "140"),
        CountryRow("Congo", "CG", "COG", "178"),
        CountryRow("Suíça", "CH", "CHE", "756"),
        CountryRow("Costa do Marfim", "CI", "CIV", "384"),
        CountryRow("Ilhas Cook", "CK", "COK", "184"),
        CountryRow("Chile", "CL", "CHL", "152"),
        CountryRow("Camarões", "CM", "CMR", "120"),
        CountryRow("China", "CN", "CHN", "156"),
        CountryRow("Colômbia", "CO", "COL", "170"),
        CountryRow("Costa Rica", "CR", "CRI", "188"),
        CountryRow("Cuba", "CU", "CUB", "192"),
        CountryRow("Cabo Verde", "CV", "CPV", "132"),
        CountryRow("Curação", "CW", "CUW", "531"),
        CountryRow("Ilha Natal", "CX", "CXR", "162"),
        CountryRow("Chipre", "CY", "CYP", "196"),
        CountryRow("Chéquia", "CZ", "CZE", "203"),
        CountryRow("Alemanha", "DE", "DEU", "276"),
        CountryRow("Djibouti", "DJ", "DJI", "262"),
        CountryRow("Dinamarca", "DK", "DNK", "208"),
        CountryRow("Dominica", "DM", "DMA", "212"),
        CountryRow("República Dominicana", "DO", "DOM", "214"),
        CountryRow("Argélia", "DZ", "DZA", "012"),
        CountryRow("Equador", "EC", "ECU", "218"),
        CountryRow("Estónia", "EE", "EST", "233"),
        CountryRow("Egito", "EG", "EGY", "818"),
        CountryRow("Saara Ocidental", "EH", "ESH", "732"),
        CountryRow("Eritreia", "ER", "ERI", "232"),
        CountryRow("Espanha", "ES", "ESP", "724"),
        CountryRow("Etiópia", "ET", "ETH", "231"),
        CountryRow("Finlândia", "FI", "FIN", "246"),
        CountryRow("Fiji", "FJ", "FJI", "242"),
        CountryRow("Ilhas Falkland (Malvinas)", "FK", "FLK", "238"),
        CountryRow("Micronésia, Estados Federados da", "FM", "FSM", "583"),
        CountryRow("Ilhas Faroé", "FO", "FRO", "234"),
        CountryRow("França", "FR", "FRA", "250"),
        CountryRow("Gabão", "GA", "GAB", "266"),
        CountryRow("Reino Unido", "GB", "GBR", "826"),
        CountryRow("Granada", "GD", "GRD", "308"),
        CountryRow("Geórgia", "GE", "GEO", "268"),
        CountryRow("Guiana Francesa", "GF", "GUF", "254"),
        CountryRow("Guernsey", "GG", "GGY", "831"),
        CountryRow("Gana", "GH", "GHA", "288"),
        CountryRow("Gibraltar", "GI", "GIB", "292"),
        CountryRow("Gronelândia", "GL", "GRL", "304"),
        CountryRow("Gâmbia", "GM", "GMB", "270"),
        CountryRow("Guiné", "GN", "GIN", "324"),
        CountryRow("Guadalupe", "GP", "GLP", "312"),
        CountryRow("Guiné Equatorial", "GQ", "GNQ", "226"),
        CountryRow("Grécia", "GR", "GRC", "300"),
        CountryRow("Ilhas Geórgia do Sul e Sandwich do Sul", "GS", "SGS", "239"),
        CountryRow("Guatemala", "GT", "GTM", "320"),
        CountryRow("Guam", "GU", "GUM", "316"),
        CountryRow("Guiné-Bissáu", "GW", "GNB", "624"),
        CountryRow("Guiana", "GY", "GUY", "328"),
        CountryRow("Hong Kong", "HK", "HKG", "344"),
        CountryRow("Ilha Heard e Ilhas McDonald", "HM", "HMD", "334"),
        CountryRow("Honduras", "HN", "HND", "340"),
        CountryRow("Croácia", "HR", "HRV", "191"),
        CountryRow("Haiti", "HT", "HTI", "332"),
        CountryRow("Hungria", "HU", "HUN", "348"),
        CountryRow("Indonésia", "ID", "IDN", "360"),
        CountryRow("Irlanda", "IE", "IRL", "372"),
        CountryRow("Israel", "IL", "ISR", "376"),
        CountryRow("Ilha de Man", "IM", "IMN", "833"),
        CountryRow("Índia", "IN", "IND", "356"),
        CountryRow("Território Britânico do Oceano Índico", "IO", "IOT", "086"),
        CountryRow("Iraque", "IQ", "IRQ", "368"),
        CountryRow("Irão", "IR", "IRN", "364"),
        CountryRow("Islândia", "IS", "ISL", "352"),
        CountryRow("Itália", "IT", "ITA", "380"),
        CountryRow("Jersey", "JE", "JEY", "832"),
        CountryRow("Jamaica", "JM", "JAM", "388"),
        CountryRow("Jordânia", "JO", "JOR", "400"),
        CountryRow("Japão", "JP", "JPN", "392"),
        CountryRow("Quénia", "KE", "KEN", "404"),
        CountryRow("Quirguistão", "KG", "KGZ", "417"),
        CountryRow("Camboja", "KH", "KHM", "116"),
        CountryRow("Kiribati", "KI", "KIR", "296"),
        CountryRow("Comores", "KM", "COM", "174"),
        CountryRow("São Cristóvão e Nevis", "KN", "KNA", "659"),
        CountryRow("Coreia do Norte", "KP", "PRK", "408"),
        CountryRow("Coreia do Sul", "KR", "KOR", "410"),
        CountryRow("Kuwait", "KW", "KWT", "414"),
        CountryRow("Ilhas Caimão", "KY", "CYM", "136"),
        CountryRow("Cazaquistão", "KZ", "KAZ", "398"),
        CountryRow("Laos", "LA", "LAO", "418"),
        CountryRow("Líbano", "LB", "LBN", "422"),
        CountryRow("Santa Lúcia", "LC", "LCA", "662"),
        CountryRow("Liechtenstein", "LI", "LIE", "438"),
        CountryRow("Sri Lanka", "LK", "LKA", "144"),
        CountryRow("Libéria", "LR", "LBR", "430"),
        CountryRow("Lesoto", "LS", "LSO", "426"),
        CountryRow("Lituânia", "LT", "LTU", "440"),
        CountryRow("Luxemburgo", "LU", "LUX", "442"),
        CountryRow("Letónia", "LV", "LVA", "428"),
        CountryRow("Líbia", "LY", "LBY", "434"),
        CountryRow("Marrocos", "MA", "MAR", "504"),
        CountryRow("Mónaco", "MC", "MCO", "492"),
        CountryRow("Moldávia", "MD", "MDA", "498"),
        CountryRow("Montenegro", "ME", "MNE", "499"),
        CountryRow("São Martin (Território Francês)", "MF", "MAF", "663"),
        CountryRow("Madagáscar", "MG", "MDG", "450"),
        CountryRow("Ilhas Marshall", "MH", "MHL", "584"),
        CountryRow("Macedónia do Norte", "MK", "MKD", "807"),
        CountryRow("Mali", "ML", "MLI", "466"),
        CountryRow("Birmânia", "MM", "MMR", "104"),
        CountryRow("Mongólia", "MN", "MNG", "496"),
        CountryRow("Macau", "MO", "MAC", "446"),
        CountryRow("Ilhas Marianas do Norte", "MP", "MNP", "580"),
        CountryRow("Martinica", "MQ", "MTQ", "474"),
        CountryRow("Mauritânia", "MR", "MRT", "478"),
        CountryRow("Monserrate", "MS", "MSR", "500"),
        CountryRow("Malta", "MT", "MLT", "470"),
        CountryRow("Maurícia", "MU", "MUS", "480"),
        CountryRow("Maldivas", "MV", "MDV", "462"),
        CountryRow("Malawi", "MW", "MWI", "454"),
        CountryRow("México", "MX", "MEX", "484"),
        CountryRow("Malásia", "MY", "MYS", "458"),
        CountryRow("Moçambique", "MZ", "MOZ", "508"),
        CountryRow("Namíbia", "NA", "NAM", "516"),
        CountryRow("Nova Caledónia", "NC", "NCL", "540"),
        CountryRow("Níger", "NE", "NER", "562"),
        CountryRow("Ilha Norfolk", "NF", "NFK", "574"),
        CountryRow("Nigéria", "NG", "NGA", "566"),
        CountryRow("Nicarágua", "NI", "NIC", "558"),
        CountryRow("Países Baixos", "NL", "NLD", "528"),
        CountryRow("Noruega", "NO", "NOR", "578"),
        CountryRow("Nepal", "NP", "NPL", "524"),
        CountryRow("Nauru", "NR", "NRU", "520"),
        CountryRow("Niue", "NU", "NIU", "570"),
        CountryRow("Nova Zelândia", "NZ", "NZL", "554"),
        CountryRow("Omã", "OM", "OMN", "512"),
        CountryRow("Panamá", "PA", "PAN", "591"),
        CountryRow("Peru", "PE", "PER", "604"),
        CountryRow("Polinésia Francesa", "PF", "PYF", "258"),
        CountryRow("Papua Nova Guiné", "PG", "PNG", "598"),
        CountryRow("Filipinas", "PH", "PHL", "608"),
        CountryRow("Paquistão", "PK", "PAK", "586"),
        CountryRow("Polónia", "PL", "POL", "616"),
        CountryRow("Saint Pierre e Miquelon", "PM", "SPM", "666"),
        CountryRow("Pitcairn", "PN", "PCN", "612"),
        CountryRow("Porto Rico", "PR", "PRI", "630"),
        CountryRow("Palestina, Estado da", "PS", "PSE", "275"),
        CountryRow("Portugal", "PT", "PRT", "620"),
        CountryRow("Palau", "PW", "PLW", "585"),
        CountryRow("Paraguai", "PY", "PRY", "600"),
        CountryRow("Catar", "QA", "QAT", "634"),
        CountryRow("Ilha Reunião", "RE", "REU", "638"),
        CountryRow("Roménia", "RO", "ROU", "642"),
        CountryRow("Sérvia", "RS", "SRB", "688"),
        CountryRow("Federação Russa", "RU", "RUS", "643"),
        CountryRow("Ruanda", "RW", "RWA", "646"),
        CountryRow("Arábia Saudita", "SA", "SAU", "682"),
        CountryRow("Ilhas Salomão", "SB", "SLB", "090"),
        CountryRow("Seychelles", "SC", "SYC", "690"),
        CountryRow("Sudão", "SD", "SDN", "729"),
        CountryRow("Suécia", "SE", "SWE", "752"),
        CountryRow("Singapura", "SG", "SGP", "702"),
        CountryRow("Santa Helena, Ascensão e Tristão da Cunha", "SH", "SHN", "654"),
        CountryRow("Eslovénia", "SI", "SVN", "705"),
        CountryRow("Svalbard e Jan Mayen", "SJ", "SJM", "744"),
        CountryRow("Eslováquia", "SK", "SVK", "703"),
        CountryRow("Serra Leoa", "SL", "SLE", "694"),
        CountryRow("San Marino", "SM", "SMR", "674"),
        CountryRow("Senegal", "SN", "SEN", "686"),
        CountryRow("Somália", "SO", "SOM", "706"),
        CountryRow("Suriname", "SR", "SUR", "740"),
        CountryRow("Sudão do Sul", "SS", "SSD", "728"),
        CountryRow("São Tomé e Príncipe", "ST", "STP", "678"),
        CountryRow("El Salvador", "SV", "SLV", "222"),
        CountryRow("São Martinho (Países Baixos)", "SX", "SXM", "534"),
        CountryRow("Síria", "SY", "SYR", "760"),
        CountryRow("Suazilândia", "SZ", "SWZ", "748"),
        CountryRow("Ilhas Turcas e Caicos", "TC", "TCA", "796"),
        CountryRow("Chade", "TD", "TCD", "148"),
        CountryRow("Territórios Franceses do Sul", "TF", "ATF", "260"),
        CountryRow("Togo", "TG", "TGO", "768"),
        CountryRow("Tailândia", "TH", "THA", "764"),
        CountryRow("Tajiquistão", "TJ", "TJK", "762"),
        CountryRow("Tokelau", "TK", "TKL", "772"),
        CountryRow("Timor-Leste", "TL", "TLS", "626"),
        CountryRow("Turquemenistão", "TM", "TKM", "795"),
        CountryRow("Tunísia", "TN", "TUN", "788"),
        CountryRow("Tonga", "TO", "TON", "776"),
        CountryRow("Turquia", "TR", "TUR", "792"),
        CountryRow("Trindade e Tobago", "TT", "TTO", "780"),
        CountryRow("Tuvalu", "TV", "TUV", "798"),
        CountryRow("Taiwan", "TW", "TWN", "158"),
        CountryRow("Tanzânia", "TZ", "TZA", "834"),
        CountryRow("Ucrânia", "UA", "UKR", "804"),
        CountryRow("Uganda", "UG", "UGA", "800"),
        CountryRow("Ilhas Menores Distantes dos Estados Unidos", "UM", "UMI", "581"),
        CountryRow("Estados Unidos", "US", "USA", "840"),
        CountryRow("Uruguai", "UY", "URY", "858"),
        CountryRow("Uzbequistão", "UZ", "UZB", "860"),
        CountryRow("Santa Sé (Estado da Cidade do Vaticano)", "VA", "VAT", "336"),
        CountryRow("São Vicente e Granadinas", "VC", "VCT", "670"),
        CountryRow("Venezuela", "VE", "VEN", "862"),
        CountryRow("Ilhas Virgens, Britânicas", "VG", "VGB", "092"),
        CountryRow("Ilhas Virgens, Estados Unidos", "VI", "VIR", "850"),
        CountryRow("Vietname", "VN", "VNM", "704"),
        CountryRow("Vanuatu", "VU", "VUT", "548"),
        CountryRow("Wallis e Futuna", "WF", "WLF", "876"),
        CountryRow("Samoa", "WS", "WSM", "882"),
        CountryRow("Iémen", "YE", "YEM", "887"),
        CountryRow("Mayotte", "YT", "MYT", "175"),
        CountryRow("África do Sul", "ZA", "ZAF", "710"),
        CountryRow("Zâmbia", "ZM", "ZMB", "894"),
        CountryRow("Zimbábue", "ZW", "ZWE", "716"),
    ];

    /// <summary>
    /// Builds the three mappings most document types share. Open sits at place 1 (initial,
    /// editable, cancelable). Finished sits at place 4: final, moving stock as the flags say, and
    /// cancelable only when cancelableWhenFinished, which only MS passes. Canceled sits at place 5
    /// (final, no stock). Places 2 and 3 stay free, as GT uses 3. For example, StockDocument(5, GR,
    /// stockOut: false, stockIn: true) yields ids ending 000000000501, 000000000504 and
    /// 000000000505. EC, RF and LP are mapped by hand instead; LP starts in progress, already
    /// editable and moving stock both ways.
    /// </summary>
    private static DocumentTypeDocumentStatusMapping[] StockDocument(int type, Guid documentTypeId, bool stockOut, bool stockIn, bool cancelableWhenFinished = false) =>
    [
        Map(type, 1, documentTypeId, DocumentStatus.OpenId, initial: true, edit: true, cancelable: true),
        Map(type, 4, documentTypeId, DocumentStatus.FinishedId, final: true, stockOut: stockOut, stockIn: stockIn, cancelable: cancelableWhenFinished),
        Map(type, 5, documentTypeId, DocumentStatus.CanceledId, final: true),
    ];

    /// <summary>
    /// The id is made of the type's and the status's place (e.g. ...-000000000304 for EC finished),
    /// so it stays the same on every build; sortOrder is the status's place.
    /// </summary>
    private static DocumentTypeDocumentStatusMapping Map(int type, int sortOrder, Guid documentTypeId, Guid documentStatusId,
        bool initial = false, bool final = false, bool edit = false, bool stockOut = false, bool stockIn = false,
        bool outgoing = false, bool incoming = false, bool cancelable = false) =>
        Fixed(new DocumentTypeDocumentStatusMapping
        {
            Id = new Guid($"2B7E4F60-3C1A-4D8E-9F05-{type * 100 + sortOrder:D12}"),
            DocumentTypeId = documentTypeId,
            DocumentStatusId = documentStatusId,
            SortOrder = sortOrder,
            IsInitial = initial,
            IsFinal = final,
            AllowEdit = edit,
            MovesStockOut = stockOut,
            MovesStockIn = stockIn,
            MovesOutgoing = outgoing,
            MovesIncoming = incoming,
            CanBeCanceled = cancelable,
            CanBeSelected = true,
        });

    /// <summary>
    /// The id's last group is the enum's integer value padded to twelve digits, so a member whose
    /// value is 3 gets ...-000000000003. Each member needs a distinct, non-negative value: a
    /// negative one prints a minus sign, and the Guid constructor throws while the model is built.
    /// Only Open is initial, editable and cancelable; Canceled and Finished are final; the other
    /// five rows get none of these flags.
    /// </summary>
    private static OfflineShipmentStatus OfflineStatus(OfflineShipmentStatusCode code, string description, string color,
        bool initial = false, bool final = false, bool edit = false, bool cancelable = false) =>
        Fixed(new OfflineShipmentStatus
        {
            Id = new Guid($"7C3D9A12-5E4B-4F81-A6D0-{(int)code:D12}"),
            Code = code,
            Description = description,
            IsInitial = initial,
            IsFinal = final,
            AllowEdit = edit,
            CanBeCanceled = cancelable,
            Color = color,
        });

    /// <summary>
    /// Every seeded screen is active. Ids and codes come from TerminalScreen constants, and only
    /// the name is a literal.
    /// </summary>
    private static TerminalScreen Screen(Guid id, string code, string name) =>
        Fixed(new TerminalScreen { Id = id, Code = code, Name = name, IsActive = true });

    /// <summary>
    /// The id ends in the place padded to twelve digits, so place 4 gives ...-000000000004. The
    /// codes are the ProductionRunStatus constants. Two rows given the same place would share a
    /// key, which HasData rejects.
    /// </summary>
    private static ProductionRunStatus RunStatus(int place, string code, string name) =>
        Fixed(new ProductionRunStatus { Id = new Guid($"4E8B2C71-9D3A-4F06-B5E2-{place:D12}"), Code = code, Name = name, IsActive = true });

    /// <summary>
    /// isoNum stays a string so its leading zeros survive in IsoNum. PadLeft widens it to the
    /// twelve characters of the Guid's last group, so "620" gives ...-000000000620 and "020" gives
    /// ...-000000000020. The id therefore needs isoNum to be digits only, at most twelve long, and
    /// unique among the rows; a repeated number would give two countries the same key.
    /// </summary>
    private static Country CountryRow(string name, string iso2, string iso3, string isoNum) =>
        Fixed(new Country { Id = new Guid($"5E1C7A20-8B3D-4C6F-9A41-{isoNum.PadLeft(12, '0')}"), Name = name, Iso2 = iso2, Iso3 = iso3, IsoNum = isoNum });

    /// <summary>
    /// Every virtual location is an active, warehouse-type row with IsVirtual set, and its id is
    /// passed in from a Location constant rather than derived. Callers set at most one of the two
    /// flags: PRODUCAO is production, TRANSITO is transit, and QUEBRAS is neither.
    /// </summary>
    private static Location VirtualLocation(Guid id, string code, string name, bool isProduction = false, bool isTransit = false) =>
        Fixed(new Location
        {
            Id = id,
            Code = code,
            Name = name,
            TypeId = LocationType.WarehouseId,
            IsActive = true,
            IsVirtual = true,
            IsProduction = isProduction,
            IsTransit = isTransit,
        });

    /// <summary>
    /// Takes the five requirements by position, in the order system, producer code, lay date,
    /// production date, best-before date. Swapping two arguments at a call still compiles and
    /// silently swaps the rules. Traced for industryEgg: system Required, producer code Optional,
    /// lay date Optional, production date Required, best-before None.
    /// </summary>
    private static LotType LotTypeRow(Guid id, string code, string name, PropertyRequirement eggProductionSystem, PropertyRequirement eggProducerCode,
        PropertyRequirement layDate, PropertyRequirement productionDate, PropertyRequirement bestBeforeDate) =>
        Fixed(new LotType
        {
            Id = id,
            Code = code,
            Name = name,
            EggProductionSystemRequirement = eggProductionSystem,
            EggProducerCodeRequirement = eggProducerCode,
            LayDateRequirement = layDate,
            ProductionDateRequirement = productionDate,
            BestBeforeDateRequirement = bestBeforeDate,
        });

    /// <summary>
    /// The four trailing flags go, in order, to AffectsStock, UsesInTransitLocation,
    /// IsAvailableInFixedTerminal and IsAvailableInMobileTerminal, and every type is seeded active.
    /// Traced for GT (all true): it affects stock, uses the in-transit location and is offered on
    /// fixed and mobile terminals. RF (false, false, false, true) leaves stock alone and is offered
    /// only on mobile terminals.
    /// </summary>
    private static DocumentType DocType(Guid id, string code, string description, OperationTypeCode operationTypeCode,
        bool affectsStock, bool usesInTransitLocation, bool fixedTerminal, bool mobileTerminal) =>
        Fixed(new DocumentType
        {
            Id = id,
            Code = code,
            Description = description,
            OperationTypeCode = operationTypeCode,
            AffectsStock = affectsStock,
            UsesInTransitLocation = usesInTransitLocation,
            IsActive = true,
            IsAvailableInFixedTerminal = fixedTerminal,
            IsAvailableInMobileTerminal = mobileTerminal,
        });

    /// <summary>
    /// A status row sets just these three values; every other property keeps its default.
    /// </summary>
    private static DocumentStatus Status(Guid id, string code, string description) =>
        Fixed(new DocumentStatus { Id = id, Code = code, Description = description });
}
