/*
 * Dialog for editing a material within a pack spec level: the view model receives the level and an
 * optional existing material, and its RequestClose reports whether there is a result and which
 * material.
 */
using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views
{
    public partial class PackSpecMaterialDetailWindow : BackofficeWindow
    {
        public PackSpecMaterial? Result;
        private readonly PackSpecMaterialDetailVM _viewModel;

        public PackSpecMaterialDetailWindow(PackSpecLevel packSpecLevel, PackSpecMaterial? packSpecMaterial = null)
        {
            InitializeComponent();

            _viewModel = new PackSpecMaterialDetailVM(packSpecLevel, packSpecMaterial);
            _viewModel.Window = this;
            DataContext = _viewModel;
            _viewModel.RequestClose += ViewModel_RequestClose;
        }

        private void ViewModel_RequestClose(bool hasResult, PackSpecMaterial? result)
        {
            // Stored before DialogResult so it is already set by the time the window closes.
            Result = result;
            DialogResult = hasResult;
        }
    }
}
