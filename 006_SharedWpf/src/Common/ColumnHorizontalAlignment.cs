/*
 * Horizontal placement choices for a column's content, including Stretch.
 */
namespace Shared.Wpf.Common;

public enum ColumnHorizontalAlignment
{
    Left,
    Center,
    Right,
    Stretch
}
