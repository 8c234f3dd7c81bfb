/*
 * Text alignment choices for a column, including Justify alongside left, center and right.
 */
namespace Shared.Wpf.Common;

public enum ColumnTextAlignment
{
    Left,
    Center,
    Right,
    Justify
}
