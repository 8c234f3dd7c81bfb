using System.Collections.Immutable;

namespace Shared.Common.Entities;

/// <summary>
/// Reference entity for terminal hardware types.
/// </summary>
public class TerminalType : BaseDbEntity
{
    #region Properties

    /// <summary>
    /// Display name of the terminal type (e.g., "Fixed", "EggHouse", "Handheld")
    /// </summary>
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Code identifying the terminal type (e.g., "fixed", "eggHouse", "handheld")
    /// </summary>
    public string Code { get; set; } = string.Empty;

    #endregion Properties

    #region Static Readonly IDs

    /// <summary>
    /// Fixed workstation terminal
    /// </summary>
    public static readonly Guid FixedId =
        new Guid("310D05B5-0217-45F5-BE41-1AD235537EA1");

    /// <summary>
    /// Egg house terminal
    /// </summary>
    public static readonly Guid EggHouseId =
        new Guid("56BAD1CD-1B3E-4741-9600-1C18CA391656");

    /// <summary>
    /// Handheld terminal
    /// </summary>
    public static readonly Guid HandheldId =
        new Guid("8156F882-E953-43E5-9F34-0F960B3F32C8");

    /// <summary>
    /// Dedicated print server
    /// </summary>
    public static readonly Guid PrintServerId =
        new Guid("9AA0F7BE-B667-4340-A392-D1CA54C9A2F7");

    #endregion Static Readonly IDs

    #region Constant Codes

    /// <summary>
    /// These are the Code values for the four static Ids above. Each Guid and its code name the
    /// same row, so changing one without the other breaks the pairing.
    /// </summary>
    public const string FixedCode = "fixed";
    public const string EggHouseCode = "eggHouse";
    public const string HandheldCode = "handheld";
    public const string PrintServerCode = "printServer";

    #endregion Constant Codes
}
