/*
 * Hosts the unit-of-measure list: it sets the injected view model as DataContext and builds the
 * DataTable grid's columns from its ColumnDefinitions.
 */
using System.Windows.Controls;
using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.Views;

public partial class ProductUomIndexView : UserControl
{
    public ProductUomIndexView(ProductUomIndexVM viewModel, IMessageDialogService messageDialogService)
    {
        InitializeComponent();
        DataContext = viewModel;
        foreach (var column in viewModel.ColumnDefinitions) DataTable.Columns.Add(column.CreateColumn());
    }
}
