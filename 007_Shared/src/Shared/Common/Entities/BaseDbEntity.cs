/*
 * Base record for stored entities: optional id and creator/updater user ids, audit timestamps and
 * a soft-delete flag, summarised by ToString.
 */
using System;
using PolyType;

namespace Shared.Common.Entities;

[GenerateShape]
public partial class BaseDbEntity
{
    public Guid? Id { get; set; }
    public Guid? CreatedByUserId { get; set; }
    public Guid? UpdatedByUserId { get; set; }
    /// <summary>
    /// Both timestamps read DateTime.Now separately at construction, so they are local time and can
    /// differ by a few ticks.
    /// </summary>
    public DateTime CreatedAt { get; set; } = DateTime.Now;
    public DateTime UpdatedAt { get; set; } = DateTime.Now;
    public bool IsDeleted { get; set; } = false;

    public override string ToString()
    {
        // Each missing id prints as N/A, so a new entity without ids still formats.
        return $"ID: {Id?.ToString() ?? "N/A"}, Created By: {CreatedByUserId?.ToString() ?? "N/A"}, Updated By: {UpdatedByUserId?.ToString() ?? "N/A"}, Created At: {CreatedAt}, Updated At: {UpdatedAt}, Is Deleted: {IsDeleted}";
    }
}
