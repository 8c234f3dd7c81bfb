// Stand-in for gong-wpf-dragdrop, which no registry here serves: what a drop handler is told about a drag and a drop.
using System.Collections;
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("urn:gong-wpf-dragdrop", "GongSolutions.Wpf.DragDrop")]

namespace GongSolutions.Wpf.DragDrop;

public interface IDropTarget
{
    void DragOver(IDropInfo dropInfo);

    void Drop(IDropInfo dropInfo);
}

public interface IDragInfo
{
    UIElement VisualSource { get; }

    IEnumerable SourceCollection { get; }
}

public interface IDropInfo
{
    object? Data { get; }

    IDragInfo? DragInfo { get; }

    UIElement VisualTarget { get; }

    IEnumerable TargetCollection { get; }

    int InsertIndex { get; }

    RelativeInsertPosition InsertPosition { get; }

    bool IsSameDragDropContextAsSource { get; }

    /// <summary>The adorner type the target asks for, or null for none.</summary>
    Type? DropTargetAdorner { get; set; }

    DragDropEffects Effects { get; set; }
}

public enum RelativeInsertPosition
{
    BeforeTargetItem,
    AfterTargetItem,
}

public static class DropTargetAdorners
{
    public static Type Highlight { get; } = typeof(DropTargetHighlightAdorner);
}

/// <summary>Names the highlight a target asks for; this stand-in draws no adorners.</summary>
internal sealed class DropTargetHighlightAdorner
{
}
