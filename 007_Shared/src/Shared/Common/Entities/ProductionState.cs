/*
 * Production state record that pairs fixed Ids with code constants, with Code, Name and Color
 * required in every object initializer.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class ProductionState : BaseDbEntity
{
    /// <summary>
    /// Each Id pairs with the Code constant of the same name, and the Guids are parsed once, when
    /// the class is first used.
    /// </summary>
    public static readonly Guid ConfirmedId = Guid.Parse("181EA5E8-6161-449D-ABD2-E92A87BF876D");
    public static readonly Guid DraftId = Guid.Parse("8C5F1415-FD8C-41BF-AFB4-01AB19CD724B");
    public static readonly Guid FinishedId = Guid.Parse("CC90888C-2EF0-4A16-800C-8D6BAE50C74A");
    public static readonly Guid InProgressId = Guid.Parse("84B0B63B-0244-4228-BC82-4F4C7BEC224D");
    public static readonly Guid PendingId = Guid.Parse("E0DAB92F-C683-4016-9B1B-D4719E86207E");
    public static readonly Guid PausedId = Guid.Parse("FB27836C-0F0D-4BE2-A23E-8F85DB834CCA");
    public static readonly Guid ReadyId = Guid.Parse("7DF641F6-C58A-477C-BBBB-43585EC068B2");
    public static readonly Guid StoppedId = Guid.Parse("8536E131-0C24-40BD-84A4-2E6FD70246BC");

    public const string ConfirmedCode = "confirmed";
    public const string DraftCode = "draft";
    public const string FinishedCode = "finished";
    /// <summary>
    /// These codes are camelCase, for example "inProgress", and differ from ProductionRunStatus's
    /// "in_progress"; ProductionRunProduct.StateSortOrder matches these exact strings.
    /// </summary>
    public const string InProgressCode = "inProgress";
    public const string PendingCode = "pending";
    public const string PausedCode = "paused";
    public const string ReadyCode = "ready";
    public const string StoppedCode = "stopped";


    /// <summary>
    /// Comparisons against Code, here and in StateSortOrder, are ordinal and case-sensitive.
    /// </summary>
    public required string Code { get; set; }

    public required string Name { get; set; }

    public required string Color { get; set; }

    /// <summary>
    /// The state a run product starts in (draft); derived from Code and not stored.
    /// </summary>
    [NotMapped]
    public bool IsStart => Code == DraftCode;
}
