namespace Shared.Common.Entities;

/// <summary>
/// Tracks how a DocumentLine's performed qty per WIP week was allocated from underlying Timesheet/Claim data.
/// One row per (DocumentLineId, WorkOrderNo, WeekEndDate) in which the line drew from a work order.
/// Allows transparency: "line X pulled 5h from W-123 in week Y, 8h from W-456".
/// No IPdfModel — internal audit data only.
/// </summary>
public class DocumentLineAllocation : EntityBase
{
    /// <summary>FK to DocumentLine.Id (parent set via EF cascade / FK because the line is part of an IEnumerable).</summary>
    public Guid DocumentLineId { get; set; }

    /// <summary>WIP week this allocation falls within.</summary>
    public DateOnly WeekEndDate { get; set; }

    /// <summary>Source-system work order this hour/qty was attributed to (timesheet or claim).</summary>
    public string WorkOrderNo { get; set; } = string.Empty;

    /// <summary>How the allocation was decided — Explicit (line named a JobNo that resolved to a WO) vs Ambient (WO already broken out by week).</summary>
    public string Source { get; set; } = "Explicit"; // "Explicit" | "Ambient"

    /// <summary>Hours from Timesheet rows (Performed type) for this (line, WO, week).</summary>
    public decimal TimesheetHours { get; set; }

    /// <summary>Hours from Claim rows (mapped to performed) for this (line, WO, week).</summary>
    public decimal ClaimHours { get; set; }

    /// <summary>TimesheetHours + ClaimHours.</summary>
    public decimal TotalPerformedHours { get; set; }
}
