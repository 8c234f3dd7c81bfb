/*
 * Two sort directions; Asc and Desc are aliases sharing values 0 and 1.
 */
namespace Shared.Common.ValueObjects;

public enum SortDirection
{
    Ascending,
    Descending,
    Asc = Ascending,
    Desc = Descending
}
