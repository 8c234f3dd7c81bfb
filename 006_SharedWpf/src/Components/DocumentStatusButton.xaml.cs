/*
 * Code-behind that only builds the control from its XAML via InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Shared.Wpf.Components
{
    public partial class DocumentStatusButton : UserControl
    {
        public DocumentStatusButton()
        {
            InitializeComponent();

        }

    }
}
