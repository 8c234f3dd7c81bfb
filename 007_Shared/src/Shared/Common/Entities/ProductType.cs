/*
 * Product type record with fixed Ids and matching code constants that other code can compare
 * against, plus a name, an optional lot type and a component flag.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class ProductType : BaseDbEntity
{
    /// <summary>
    /// Each static Id pairs with the Code constant of the same name further down, and the Guids are
    /// parsed once, when the class is first used.
    /// </summary>
    public static readonly Guid RawEggId = Guid.Parse("8af6e5e7-4258-42f0-9c67-4482518079d1");
    public static readonly Guid GradedEggId = Guid.Parse("0180263B-94CA-44C7-85F1-AF1890782E62");
    public static readonly Guid PackagedEggId = Guid.Parse("2e18a284-7d78-412f-b5a1-35433b4101a3");
    public static readonly Guid PackingMaterialId = Guid.Parse("3f2bc49f-006e-4e8e-a2f7-a600417f2c07");
    public static readonly Guid ByproductId = Guid.Parse("c61fd464-a81e-41a7-acf5-726619e7c56f");
    public static readonly Guid ConsumableId = Guid.Parse("168d0edb-1e4d-47c1-b6cb-9cc76838eec3");

    public const string RawEggCode = "rawegg";
    public const string GradedEggCode = "gradedegg";
    public const string PackagedEggCode = "packagedegg";
    public const string PackingMaterialCode = "packingmaterial";
    public const string ByproductCode = "byproduct";
    public const string ConsumableCode = "consumable";

    public Guid? LotTypeId { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Code { get; set; } = string.Empty;
    /// <summary>
    /// IsComponent is a plain stored flag, and nothing in this class derives it from Code or from
    /// the Ids.
    /// </summary>
    public bool IsComponent { get; set; }

    public LotType? LotType { get; set; }
}
