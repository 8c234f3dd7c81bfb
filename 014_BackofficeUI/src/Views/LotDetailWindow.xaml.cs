/*
 * Builds a LotDetailVM around the given Lot, links it to this window, binds it, and closes the
 * window when the view model raises RequestClose.
 */
using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views
{
    public partial class LotDetailWindow : BackofficeWindow
    {
        private readonly LotDetailVM _viewModel;

        public LotDetailWindow(Lot lot)
        {
            InitializeComponent();

            _viewModel = new LotDetailVM(lot);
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
