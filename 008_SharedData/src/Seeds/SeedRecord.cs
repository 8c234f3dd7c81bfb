using Shared.Common.Entities;

namespace Shared.Data.Seeds.RecordContract;

/// <summary>
/// What every seeded row keeps fixed so the model is the same on every build: its id and code
/// come from the entity's constants, and both timestamps stay at DateTime's minimum value (year 1)
/// instead of the time the model was built. A row whose values changed between builds would show
/// up as a pending model change.
/// </summary>
public static class SeedRecord
{
    public static T Fixed<T>(T row) where T : BaseDbEntity
    {
        row.CreatedAt = default;
        row.UpdatedAt = default;
        return row;
    }
}
