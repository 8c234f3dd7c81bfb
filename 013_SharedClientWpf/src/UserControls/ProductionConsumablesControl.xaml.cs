using System.Windows.Controls;

namespace Shared.Client.Wpf.UserControls
{
    public partial class ProductionConsumablesControl : UserControl
    {
        /// <summary>
        /// Its layout is an empty grid, so this control shows no content.
        /// </summary>
        public ProductionConsumablesControl()
        {
            InitializeComponent();
        }
    }
}
