/*
 * Arranges a DataGrid row so that one chosen cell spans the whole row and every other cell gets
 * zero width. This happens only when IsFullRow is set and FullRowColumnIndex names an existing
 * cell; otherwise the standard layout is used.
 */
using System.Windows;
using System.Windows.Controls;

namespace Shared.Wpf.Components
{
    internal class CustomDataGridCellsPanel : DataGridCellsPanel
    {
        public bool IsFullRow = false;
        public int FullRowColumnIndex = -1;

        // Need custom Style to define DefaultStyleKeyProperty explicitly
        public CustomDataGridCellsPanel()
        {
        }

        static CustomDataGridCellsPanel()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomDataGridCellsPanel),
                new FrameworkPropertyMetadata(typeof(CustomDataGridCellsPanel)));
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            // An index of -1, or 5 with only 3 cells, falls back to the normal arrangement.
            if (!IsFullRow || FullRowColumnIndex < 0 || FullRowColumnIndex >= InternalChildren.Count)
            {
                return base.ArrangeOverride(finalSize);
            }

            int i = 0;

            foreach (UIElement child in InternalChildren)
            {
                if (i == FullRowColumnIndex)
                {
                    child.Arrange(new Rect(0, 0, finalSize.Width, finalSize.Height));
                }
                else
                {
                    // Zero width hides the cell while it stays in the visual tree.
                    child.Arrange(new Rect(0, 0, 0, finalSize.Height));
                }
                i++;
            }

            return finalSize;
        }
    }
}
