using System.Windows.Controls;

namespace Shared.Client.Wpf.UserControls
{
    public partial class ProductionReplenishmentsControl : UserControl
    {
        /// <summary>
        /// Shows the replenishments of the production run view it sits in (its DataContext).
        /// </summary>
        public ProductionReplenishmentsControl()
        {
            InitializeComponent();
        }
    }
}
