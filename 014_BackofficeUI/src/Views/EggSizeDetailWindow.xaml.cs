/*
 * Edits one egg size, identified by a required id, through an EggSizeDetailVM bound as the data
 * context. The window closes when the view model raises RequestClose or when the Cancel handler
 * runs.
 */
using Backoffice.UI.ViewModels;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views
{
    public partial class EggSizeDetailWindow : BackofficeWindow
    {
        private readonly EggSizeDetailVM _viewModel;

        public EggSizeDetailWindow(Guid eggSizeId)
        {
            InitializeComponent();

            _viewModel = new EggSizeDetailVM(eggSizeId);
            _viewModel.Window = this;
            DataContext = _viewModel;
            _viewModel.RequestClose += _viewModel_RequestClose;
        }

        private void _viewModel_RequestClose()
        {
            Close();
        }

        /// <summary>
        /// Closes the window directly, without going through the view model.
        /// </summary>
        private void CancelClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
