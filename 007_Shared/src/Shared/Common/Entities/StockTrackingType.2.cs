/*
 * Stock tracking type record with three fixed Ids and matching codes for none, quantity and lot
 * tracking, plus Code and Name strings.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class StockTrackingType : BaseDbEntity
{
    /// <summary>
    /// Ids and codes are separate constants, and nothing here checks that a row's Code agrees with
    /// its Id.
    /// </summary>
    public static readonly Guid NoneId = Guid.Parse("D7941425-0836-4613-A9A5-C8F676B26B16");
    public static readonly Guid QuantityId = Guid.Parse("B850AB42-E99C-4A5B-B5A5-6B9D330D085B");
    public static readonly Guid LotId = Guid.Parse("7F162576-0291-499B-B893-C90D45C52B16");

    public const string NoneCode = "none";
    public const string QuantityCode = "quantity";
    public const string LotCode = "lot";

    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
}
