// Stand-in for gong-wpf-dragdrop, which no registry here serves: drags an item out of an ItemsControl and hands the drop to the target's drop handler.
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GongSolutions.Wpf.DragDrop;

public static class DragDrop
{
    private const string DataFormat = "GongSolutions.Wpf.DragDrop";

    public static readonly DependencyProperty IsDragSourceProperty = DependencyProperty.RegisterAttached(
        "IsDragSource", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDragSourceChanged));

    public static readonly DependencyProperty IsDropTargetProperty = DependencyProperty.RegisterAttached(
        "IsDropTarget", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDropTargetChanged));

    public static readonly DependencyProperty DropHandlerProperty = DependencyProperty.RegisterAttached(
        "DropHandler", typeof(IDropTarget), typeof(DragDrop));

    public static bool GetIsDragSource(UIElement element) => (bool)element.GetValue(IsDragSourceProperty);

    public static void SetIsDragSource(UIElement element, bool value) => element.SetValue(IsDragSourceProperty, value);

    public static bool GetIsDropTarget(UIElement element) => (bool)element.GetValue(IsDropTargetProperty);

    public static void SetIsDropTarget(UIElement element, bool value) => element.SetValue(IsDropTargetProperty, value);

    public static IDropTarget? GetDropHandler(UIElement element) => (IDropTarget?)element.GetValue(DropHandlerProperty);

    public static void SetDropHandler(UIElement element, IDropTarget? value) => element.SetValue(DropHandlerProperty, value);

    private static Point? _dragStart;

    private static void OnIsDragSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // Only ItemsControl elements become drag sources in this stub; gong-wpf-dragdrop also
        // accepts other UIElements.
        if (d is not ItemsControl itemsControl)
            return;
        if ((bool)e.NewValue)
        {
            itemsControl.PreviewMouseLeftButtonDown += OnSourceMouseDown;
            itemsControl.PreviewMouseMove += OnSourceMouseMove;
        }
        else
        {
            itemsControl.PreviewMouseLeftButtonDown -= OnSourceMouseDown;
            itemsControl.PreviewMouseMove -= OnSourceMouseMove;
        }
    }

    private static void OnIsDropTargetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not ItemsControl itemsControl)
            return;
        itemsControl.AllowDrop = (bool)e.NewValue;
        if ((bool)e.NewValue)
        {
            itemsControl.DragOver += OnTargetDragOver;
            itemsControl.Drop += OnTargetDrop;
        }
        else
        {
            itemsControl.DragOver -= OnTargetDragOver;
            itemsControl.Drop -= OnTargetDrop;
        }
    }

    private static void OnSourceMouseDown(object sender, MouseButtonEventArgs e) => _dragStart = e.GetPosition(null);

    private static void OnSourceMouseMove(object sender, MouseEventArgs e)
    {
        if (_dragStart is not { } start || e.LeftButton != MouseButtonState.Pressed)
            return;
        var moved = e.GetPosition(null) - start;
        if (Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance &&
            Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance)
            return;
        _dragStart = null;

        var itemsControl = (ItemsControl)sender;
        if (ItemsControl.ContainerFromElement(itemsControl, (DependencyObject)e.OriginalSource) is not { } container)
            return;
        // Only the item under the pointer is dragged here, whereas gong-wpf-dragdrop drags all
        // selected items of a multi-selection.
        var dragInfo = new DragInfo(itemsControl, itemsControl.ItemContainerGenerator.ItemFromContainer(container));
        System.Windows.DragDrop.DoDragDrop(itemsControl, new DataObject(DataFormat, dragInfo), DragDropEffects.Copy | DragDropEffects.Move);
    }

    private static void OnTargetDragOver(object sender, DragEventArgs e)
    {
        var dropInfo = CreateDropInfo((ItemsControl)sender, e);
        // With no DropHandler set, this stub refuses the drag; gong-wpf-dragdrop falls back to its
        // default drop handler, which moves or copies the item.
        if (dropInfo != null)
            GetDropHandler((UIElement)sender)?.DragOver(dropInfo);
        e.Effects = dropInfo?.Effects ?? DragDropEffects.None;
        e.Handled = true;
    }

    /// <summary>The handler is asked again through DragOver and is given the drop only when it accepts it.</summary>
    private static void OnTargetDrop(object sender, DragEventArgs e)
    {
        var dropInfo = CreateDropInfo((ItemsControl)sender, e);
        var handler = GetDropHandler((UIElement)sender);
        if (dropInfo != null && handler != null)
        {
            handler.DragOver(dropInfo);
            if (dropInfo.Effects != DragDropEffects.None)
                handler.Drop(dropInfo);
        }
        e.Handled = true;
    }

    private static DropInfo? CreateDropInfo(ItemsControl target, DragEventArgs e)
    {
        if (e.Data.GetData(DataFormat) is not DragInfo dragInfo)
            return null;

        var index = target.Items.Count;
        var position = RelativeInsertPosition.AfterTargetItem;
        if (ItemsControl.ContainerFromElement(target, (DependencyObject)e.OriginalSource) is FrameworkElement container)
        {
            index = target.ItemContainerGenerator.IndexFromContainer(container);
            if (e.GetPosition(container).Y < container.ActualHeight / 2)
                position = RelativeInsertPosition.BeforeTargetItem;
            else
                index++;
        }
        return new DropInfo(dragInfo, target, index, position);
    }

    private static IEnumerable Collection(ItemsControl itemsControl) => itemsControl.ItemsSource ?? itemsControl.Items;

    private sealed class DragInfo(ItemsControl source, object data) : IDragInfo
    {
        public object Data { get; } = data;

        public UIElement VisualSource { get; } = source;

        public IEnumerable SourceCollection { get; } = Collection(source);
    }

    /// <summary>Without drag-drop contexts every drop counts as within the source's context.</summary>
    private sealed class DropInfo(DragInfo dragInfo, ItemsControl target, int insertIndex, RelativeInsertPosition insertPosition) : IDropInfo
    {
        public object? Data => dragInfo.Data;

        public IDragInfo? DragInfo => dragInfo;

        public UIElement VisualTarget { get; } = target;

        public IEnumerable TargetCollection { get; } = Collection(target);

        public int InsertIndex { get; } = insertIndex;

        public RelativeInsertPosition InsertPosition { get; } = insertPosition;

        public bool IsSameDragDropContextAsSource => true;

        public Type? DropTargetAdorner { get; set; }

        public DragDropEffects Effects { get; set; }
    }
}
