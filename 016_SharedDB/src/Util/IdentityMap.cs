/*
 * Key types and equality comparers for the graph-load state. A partition key splits identity maps
 * by root type and subtree signature. A loaded-navigation key pairs an entity with a navigation
 * name and a target signature, and its comparer matches the entity by reference and the strings
 * ordinally. An identity map wraps a dictionary built on a supplied comparer: one comparer
 * delegates to EF Core's ValueComparer, the other compares by reference.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.EntityFrameworkCore.ChangeTracking;

namespace Shared.DB.Util;

internal readonly record struct IdentityPartitionKey(
    Type RootClrType,
    string SubtreeSignature);

internal readonly record struct LoadedNavKey(
    object Entity,
    string NavName,
    string TargetSubtreeSignature);

internal sealed class LoadedNavKeyComparer : IEqualityComparer<LoadedNavKey>
{
    public static readonly LoadedNavKeyComparer Instance = new();

    /// <summary>
    /// The entity is compared by reference, not by its Equals override, so two distinct instances
    /// with equal keys count as separate entries.
    /// </summary>
    public bool Equals(LoadedNavKey x, LoadedNavKey y)
        => object.ReferenceEquals(x.Entity, y.Entity)
           && StringComparer.Ordinal.Equals(x.NavName, y.NavName)
           && StringComparer.Ordinal.Equals(x.TargetSubtreeSignature, y.TargetSubtreeSignature);

    /// <summary>
    /// RuntimeHelpers.GetHashCode keeps the hash consistent with reference equality even when the
    /// entity overrides GetHashCode.
    /// </summary>
    public int GetHashCode(LoadedNavKey obj)
        => HashCode.Combine(
            RuntimeHelpers.GetHashCode(obj.Entity),
            StringComparer.Ordinal.GetHashCode(obj.NavName),
            StringComparer.Ordinal.GetHashCode(obj.TargetSubtreeSignature));
}

internal sealed class IdentityMap
{
    public IEqualityComparer<object> Comparer { get; }
    public Dictionary<object, object> Entities { get; }

    public IdentityMap(IEqualityComparer<object> comparer)
    {
        Comparer = comparer;
        // Dictionary lookups follow the supplied comparer, so keys equal under it share one entry.
        Entities = new Dictionary<object, object>(comparer);
    }
}

internal sealed class ValueComparerAdapter : IEqualityComparer<object>
{
    private readonly ValueComparer _comparer;

    public ValueComparerAdapter(ValueComparer comparer)
    {
        _comparer = comparer ?? throw new ArgumentNullException(nameof(comparer));
    }

    bool IEqualityComparer<object>.Equals(object x, object y)
    {
        // Null equals only null and never reaches the ValueComparer; for example, (null, 5) gives
        // false and (null, null) gives true.
        if (x == null || y == null)
        {
            return x == null && y == null;
        }

        return _comparer.Equals(x, y);
    }

    /// <summary>
    /// Null hashes to 0, matching the null handling in Equals.
    /// </summary>
    int IEqualityComparer<object>.GetHashCode(object obj) => obj is { } value ? _comparer.GetHashCode(value) : 0;
}

internal sealed class ReferenceEqualityComparer : IEqualityComparer<object>
{
    public static readonly ReferenceEqualityComparer Instance = new();

    public bool Equals(object x, object y) => object.ReferenceEquals(x, y);

    public int GetHashCode(object obj) => RuntimeHelpers.GetHashCode(obj);
}
