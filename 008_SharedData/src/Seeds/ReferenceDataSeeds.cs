using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Enums;
using static Shared.Data.Seeds.RecordContract.SeedRecord;

namespace Data.Context.Seeds;

/// <summary>
/// Reference rows the code looks up by fixed id or code (document types and statuses, terminal
/// types, egg grader types). They are part of the model, so migrations insert them into a new
/// database: the initial migration adds all but the Sanovo grader type, which
/// InsertSanovoEggGraderType adds. A row added here later needs a migration of its own.
/// </summary>
public static class ReferenceDataSeeds
{
    public static void Apply(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<DocumentType>().HasData(DocumentTypes);
        modelBuilder.Entity<DocumentStatus>().HasData(DocumentStatuses);
        modelBuilder.Entity<TerminalType>().HasData(TerminalTypes);
        modelBuilder.Entity<EggGraderType>().HasData(EggGraderTypes);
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
        DocType(DocumentType.EXId, DocumentType.EXCode, "Expedição", OperationTypeCode.Shipment, true, false, true, true),
        DocType(DocumentType.GRId, DocumentType.GRCode, "Guia de Recolha", OperationTypeCode.Hatchery, true, false, true, false),
        DocType(DocumentType.GTId, DocumentType.GTCode, "Guia de Transporte", OperationTypeCode.External, true, true, true, true),
        DocType(DocumentType.LPId, DocumentType.LPCode, "Lote de Produção", OperationTypeCode.Production, true, false, true, false),
        DocType(DocumentType.MSId, DocumentType.MSCode, "Movimento Interno", OperationTypeCode.Internal, true, false, true, true),
        DocType(DocumentType.OPId, DocumentType.OPCode, "Ordem de Produção", OperationTypeCode.Production, false, false, true, false),
        DocType(DocumentType.RFId, DocumentType.RFCode, "Receção de Fornecedor", OperationTypeCode.Incoming, false, false, false, true),
        DocType(DocumentType.RMId, DocumentType.RMCode, "Receção de Mercadoria", OperationTypeCode.Receipt, true, false, true, true),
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
