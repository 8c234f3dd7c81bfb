/*
 * Terminal screen record with a fixed Id and a code for each known screen. Static code lists group
 * the production screens into one main screen and three satellite screens. ProductionCodes joins
 * both groups into a single list of four codes.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class TerminalScreen : BaseDbEntity
{
    /// <summary>
    /// The Guid(string) constructor parses these the same way Guid.Parse would; each Id pairs with
    /// the Code constant of the same name.
    /// </summary>
    public static readonly Guid EggEntryId = new("60FDC67F-8EA9-417C-B0AD-1869F18E2247");
    public static readonly Guid EggsReceiptId = new("2921E236-DF13-4E63-8616-FA0445A7EC7E");
    public static readonly Guid EggTransportId = new("8D83AAC4-8D31-4746-B698-82B6DD770813");
    public static readonly Guid InternalMovementId = new("C05E3783-2B82-4B9E-979E-3783739D5AE5");
    public static readonly Guid PackingMaterialTransportId = new("56C11C77-BB1D-4123-B881-CB1E1F2FB8BF");
    public static readonly Guid ProductionId = new("50E3DFEA-B4C4-4480-A2FF-922A7CB7081D");
    public static readonly Guid ProductionByproductsId = new("AAAEE241-3937-42FB-859C-6A76D7E5E3C1");
    public static readonly Guid ProductionConfirmationId = new("FE306012-55E3-4AA2-85D6-9A72201883DC");
    public static readonly Guid ProductionReplenishmentsId = new("C09C06A9-63AA-4B09-A5FE-AB82C2D54ABE");
    public static readonly Guid ShippingId = new("3D978B09-8712-4455-A60F-33B68A96F170");
    public static readonly Guid SupplierReceiptId = new("17D7343B-9D23-4E6E-B00E-E05EAA99549C");
    public static readonly Guid TransportReceiptId = new("0B18C620-E3F0-4E1A-B309-42EF9F3D77A1");

    public const string EggEntryCode = "eggEntry";
    public const string EggsReceiptCode = "eggsReceipt";
    public const string EggTransportCode = "eggTransport";
    public const string InternalMovementCode = "internalMovement";
    public const string PackingMaterialTransportCode = "packingMaterialTransport";
    public const string ProductionCode = "production";
    public const string ProductionByproductsCode = "productionByproducts";
    public const string ProductionConfirmationCode = "productionConfirmation";
    public const string ProductionReplenishmentsCode = "productionReplenishments";
    public const string ShippingCode = "shipping";
    public const string SupplierReceiptCode = "supplierReceipt";
    public const string TransportReceiptCode = "transportReceipt";

    /// <summary>
    /// Static fields initialize in textual order, so ProductionMainCodes and
    /// ProductionSatelliteCodes must stay above ProductionCodes; moving either below it would
    /// spread null and throw when the type initializes.
    /// </summary>
    public static readonly List<string> ProductionMainCodes = [ProductionCode];
    public static readonly List<string> ProductionSatelliteCodes =
    [
        ProductionByproductsCode,
        ProductionConfirmationCode,
        ProductionReplenishmentsCode
    ];
    /// <summary>
    /// The spreads copy elements once, giving production, productionByproducts,
    /// productionConfirmation and productionReplenishments; later changes to the source lists do
    /// not show up here.
    /// </summary>
    public static readonly List<string> ProductionCodes =
    [
        .. ProductionMainCodes,
        .. ProductionSatelliteCodes
    ];

    public string Name { get; set; } = string.Empty;
    public string Code { get; set; } = string.Empty;
    public bool IsActive { get; set; }
}
