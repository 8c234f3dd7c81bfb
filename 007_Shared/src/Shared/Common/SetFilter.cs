/*
 * Describes a filter on a set of values: values to include, values to exclude, and how nulls
 * match, defaulting to empty collections and Any.
 */
using System.Collections.Generic;
using Shared.Common.Enums;

namespace Shared.Common;

public sealed record SetFilter<T>()
{
    public IReadOnlyCollection<T> IncludedValues { get; init; } = System.Array.Empty<T>();
    public IReadOnlyCollection<T> ExcludedValues { get; init; } = System.Array.Empty<T>();
    public NullMatchMode Nulls { get; init; } = NullMatchMode.Any;
};
