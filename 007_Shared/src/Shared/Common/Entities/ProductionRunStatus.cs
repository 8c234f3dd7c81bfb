/*
 * Run status record with fixed code constants, an IsActive flag that defaults to true, and a Color
 * computed from Code.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class ProductionRunStatus : BaseDbEntity
{
    public const string Canceled = "canceled";
    public const string Draft = "draft";
    public const string Finished = "finished";
    public const string InProgress = "in_progress";
    public const string Open = "open";
    public const string Ready = "ready";
    public const string Stopped = "stopped";

    public string Code { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;

    public bool IsActive { get; set; } = true;

    /// <summary>
    /// The comparison is exact and case-sensitive: "in_progress" and "open" get the same color,
    /// while "In_Progress" or any unknown code falls through to "#000000".
    /// </summary>
    public string Color => Code switch
    {
        Canceled => "#FF6B6B",
        Draft => "#A0AEC0",
        Finished => "#4CAF50",
        InProgress => "#28A745",
        Open => "#28A745",
        Ready => "#007BFF",
        Stopped => "#6C757D",
        _ => "#000000",
    };
}
