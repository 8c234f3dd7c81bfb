using System.Diagnostics.CodeAnalysis;
using Shared.Common.Entities;

namespace Shared.Client.EqualityComparers;

/// <summary>
/// Custom comparer for entities based on their Id property.
/// </summary>
/// <typeparam name="T">The type of entity to compare. Must inherit from <see cref="BaseDbEntity"/>.</typeparam>
public class EntityIdEqualityComparer<T> : IEqualityComparer<T> where T : BaseDbEntity
{
    /// <summary>
    /// Compares two entities for equality based on their Id.
    /// </summary>
    /// <param name="x">The first entity to compare.</param>
    /// <param name="y">The second entity to compare.</param>
    /// <returns>True if the entities have the same Id, false otherwise.</returns>
    public bool Equals(T? x, T? y)
    {
        // Casting to BaseDbEntity lets the null-conditional read Id as a nullable, so a null
        // entity counts the same as an entity whose Id has no value.
        var xId = ((BaseDbEntity?)x)?.Id;
        var yId = ((BaseDbEntity?)y)?.Id;

        // If only one of the ids has a value, then return false
        if (xId.HasValue != yId.HasValue)
        {
            return false;
        }

        // If neither id has a value, then return true
        if (!xId.HasValue)
        {
            // Two entities without an Id, including two nulls, compare equal here.
            return true;
        }

        // Else perform the comparison of the ids
        return xId.GetValueOrDefault() == yId.GetValueOrDefault();
    }

    public int GetHashCode([DisallowNull] T entity)
    {
        // Entities without an Id all hash to zero, which matches Equals treating them as equal.
        return ((BaseDbEntity?)entity)?.Id?.GetHashCode() ?? default;
    }
}
