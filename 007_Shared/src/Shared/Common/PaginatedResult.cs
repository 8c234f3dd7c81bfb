/*
 * Carries one page of items with its paging totals, all set by whoever builds the result rather
 * than computed here.
 */
using System.Collections.Generic;

namespace Shared.Common;

public class PaginatedResult<T> where T : class
{
    public int TotalItems { get; init; }
    public int PageSize { get; init; }
    public int TotalPages { get; init; }
    public int CurrentPage { get; init; }
    public required List<T> Items { get; init; }
}
