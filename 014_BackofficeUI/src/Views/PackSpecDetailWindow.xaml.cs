/*
 * Hosts a PackSpecDetailVM created from an optional id, binds it after the XAML loads and closes
 * the window when the view model raises RequestClose.
 */
using Backoffice.UI.ViewModels;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views
{
    public partial class PackSpecDetailWindow : BackofficeWindow
    {
        private readonly PackSpecDetailVM _viewModel;

        /// <summary>
        /// A null id goes to the view model unchanged.
        /// </summary>
        public PackSpecDetailWindow(Guid? packSpecDetailId = null)
        {
            InitializeComponent();

            _viewModel = new PackSpecDetailVM(packSpecDetailId);
            _viewModel.Window = this;
            DataContext = _viewModel;
            _viewModel.RequestClose += _viewModel_RequestClose;
        }

        void _viewModel_RequestClose()
        {
            Close();
        }
    }
}
