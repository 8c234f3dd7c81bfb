using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Enums;
using static Shared.Data.Seeds.RecordContract.SeedRecord;

namespace Data.Context.Seeds;

/// <summary>
/// Reference rows the code looks up by fixed id or code (document types and statuses, terminal
/// types, egg grader types). They are part of the model, so migrations insert them into a new
/// database: the initial migration adds all but the Sanovo grader type, which
/// InsertSanovoEggGraderType adds. A row added here later needs a migration of its own; the
/// location and lot types, the virtual locations, the pallet type and the status mappings came
/// with SeedSystemReferenceRows, the offline shipment statuses with CreateOfflineShipmentStatuses.
/// </summary>
public static class ReferenceDataSeeds
{
    public static void Apply(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<DocumentType>().HasData(DocumentTypes);
        modelBuilder.Entity<DocumentStatus>().HasData(DocumentStatuses);
        modelBuilder.Entity<TerminalType>().HasData(TerminalTypes);
        modelBuilder.Entity<EggGraderType>().HasData(EggGraderTypes);
        modelBuilder.Entity<LocationType>().HasData(LocationTypes);
        modelBuilder.Entity<Location>().HasData(Locations);
        modelBuilder.Entity<LotType>().HasData(LotTypes);
        modelBuilder.Entity<HandlingUnitType>().HasData(HandlingUnitTypes);
        modelBuilder.Entity<DocumentTypeDocumentStatusMapping>().HasData(DocumentTypeDocumentStatusMappings);
        modelBuilder.Entity<OfflineShipmentStatus>().HasData(OfflineShipmentStatuses);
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

    public static TerminalType[] TerminalTypes =>
    [
        Fixed(new TerminalType { Id = TerminalType.FixedId, Code = TerminalType.FixedCode, Name = "Fixed" }),
        Fixed(new TerminalType { Id = TerminalType.EggHouseId, Code = TerminalType.EggHouseCode, Name = "EggHouse" }),
        Fixed(new TerminalType { Id = TerminalType.HandheldId, Code = TerminalType.HandheldCode, Name = "Handheld" }),
        Fixed(new TerminalType { Id = TerminalType.PrintServerId, Code = TerminalType.PrintServerCode, Name = "PrintServer" }),
    ];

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

    private static DocumentStatus Status(Guid id, string code, string description) =>
        Fixed(new DocumentStatus { Id = id, Code = code, Description = description });
}
