using System.Windows.Controls;

namespace Shared.Client.Wpf.UserControls
{
    public partial class ProductionConsumablesControl : UserControl
    {
        /// <summary>
        /// Shows the consumables of the production run view it sits in (its DataContext).
        /// </summary>
        public ProductionConsumablesControl()
        {
            InitializeComponent();
        }
    }
}
