/*
 * Hosts a document detail view model built from two optional ids and ties its lifetime to the
 * window: async setup runs on Loaded, async disposal runs on Closed, and a close request from the
 * view model calls Close. A preview mouse handler makes a grid row current when a button inside
 * that row is pressed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Shared.Client.Wpf.ViewModels;
using Shared.Ui.Interfaces;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

public partial class DocumentEXDetailDialog : TerminalDialog
{
    private readonly DocumentEXDetailViewModel _viewModel;

    public DocumentEXDetailDialog(Guid? documentId = null, Guid? fromDocumentId = null)
    {
        InitializeComponent();
        
        _viewModel = new DocumentEXDetailViewModel(documentId, fromDocumentId);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += ViewModel_RequestClose;

        Loaded += DocumentEXDetailDialog_Loaded;
        Closed += DocumentEXDetailDialog_Closed;
    }

    /// <summary>
    /// The view model is initialized only if it implements IAsyncInitializable; as an async void
    /// handler, any exception is not returned to a caller.
    /// </summary>
    private async void DocumentEXDetailDialog_Loaded(object sender, RoutedEventArgs e)
    {
        if (_viewModel is IAsyncInitializable init)
            await init.EnsureInitializedAsync();
    }

    private async void DocumentEXDetailDialog_Closed(object? sender, EventArgs e)
    {
        if (_viewModel is IAsyncDisposable vm)
            await vm.DisposeAsync();
    }

    private void ViewModel_RequestClose()
    {
        Close();
    }

    /// <summary>
    /// Runs in the tunneling phase, before the button handles the press, so the button's row is
    /// already selected and current; e.Handled stays false, so the click still reaches the button.
    /// </summary>
    private void DataGrid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        var originalSource = e.OriginalSource as DependencyObject;
        if (originalSource is null) return;
        
        var hyperlink = FindAncestor<ButtonBase>(originalSource);
        if (hyperlink is null) return;

        var row = FindAncestor<DataGridRow>(originalSource);
        if (row is null) return;

        if (sender is not DataGrid dataGrid) return;

        row.IsSelected = true;
        dataGrid.SelectedItem = row.Item;
        dataGrid.CurrentItem = row.Item;

        if (FindAncestor<DataGridCell>(originalSource) is { } cell)
            dataGrid.CurrentCell = new DataGridCellInfo(row.Item, cell.Column);

        if (!hyperlink.IsKeyboardFocusWithin)
            hyperlink.Focus();
    }

    /// <summary>
    /// Tests the start element itself, then climbs, using the logical parent where no visual parent
    /// exists; returns null at the root.
    /// </summary>
    private static T? FindAncestor<T>(DependencyObject? current) where T : DependencyObject
    {
        while (current is not null)
        {
            if (current is T typed)
                return typed;

            current = VisualTreeHelper.GetParent(current) ?? LogicalTreeHelper.GetParent(current);
        }

        return null;
    }
}
