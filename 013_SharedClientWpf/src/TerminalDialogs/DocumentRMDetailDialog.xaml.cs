/*
 * Hosts a detail view model created from two optional document ids and binds its lifetime to the
 * window: Loaded runs async initialization, Closed runs async disposal, and the view model's close
 * request simply closes the window. Pressing a button inside a grid row first makes that row the
 * grid's current item.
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

public partial class DocumentRMDetailDialog : TerminalDialog
{
    private readonly DocumentRMDetailViewModel _viewModel;

    public DocumentRMDetailDialog(Guid? documentId = null, Guid? fromDocumentId = null)
    {
        InitializeComponent();
        
        _viewModel = new DocumentRMDetailViewModel(documentId, fromDocumentId);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += ViewModel_RequestClose;

        Loaded += DocumentRMDetailDialog_Loaded;
        Closed += DocumentRMDetailDialog_Closed;
    }

    /// <summary>
    /// Initialization happens only for a view model implementing IAsyncInitializable; errors in
    /// this async void handler reach no caller.
    /// </summary>
    private async void DocumentRMDetailDialog_Loaded(object sender, RoutedEventArgs e)
    {
        if (_viewModel is IAsyncInitializable init)
            await init.EnsureInitializedAsync();
    }

    private async void DocumentRMDetailDialog_Closed(object? sender, EventArgs e)
    {
        if (_viewModel is IAsyncDisposable vm)
            await vm.DisposeAsync();
    }

    private void ViewModel_RequestClose()
    {
        Close();
    }

    /// <summary>
    /// Tunneling handler: before the button acts, its row becomes selected and current and its cell
    /// current; the press is not marked handled, so the button still clicks.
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
    /// Checks the element itself first, then walks up, falling back to the logical parent when the
    /// visual one is null; null means no match.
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
