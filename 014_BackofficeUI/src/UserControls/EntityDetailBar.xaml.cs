/*
 * Code-behind whose only logic is loading the control's markup through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

using System.Runtime.CompilerServices;

namespace Backoffice.UI.UserControls
{
    /// <summary>
    /// Interaction logic for EntityDetailBar.xaml
    /// </summary>
    public partial class EntityDetailBar : System.Windows.Controls.UserControl
    {
        public EntityDetailBar()
        {
            InitializeComponent();
        }
    }
}
