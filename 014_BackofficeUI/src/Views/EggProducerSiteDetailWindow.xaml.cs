/*
 * Edits an egg producer site as a modal dialog. The view model gets the optional site id, type
 * code and fast flag. Its RequestClose reports an ok flag and a site id back to the window.
 */
using Backoffice.UI.ViewModels;
using Shared.Common.Enums;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    public partial class EggProducerSiteDetailWindow : BackofficeWindow
    {
        public Guid? Result;
        private readonly EggProducerSiteDetailVM _viewModel;

        public EggProducerSiteDetailWindow(Guid? eggProducerSiteId = null, EggProducerTypeCode? eggProducerTypeCode = null, bool fast = false)
        {
            InitializeComponent();

            _viewModel = new EggProducerSiteDetailVM(eggProducerSiteId, eggProducerTypeCode, fast);
            _viewModel.Window = this;
            DataContext = _viewModel;

            _viewModel.RequestClose += _viewModel_RequestClose;
        }

        /// <summary>
        /// Result is stored even when ok is false. Setting DialogResult closes a window opened with
        /// ShowDialog, which then returns ok to the caller.
        /// </summary>
        private void _viewModel_RequestClose(bool ok, Guid? eggProducerSiteId)
        {
            Result = eggProducerSiteId;

            DialogResult = ok;
        }
    }
}
