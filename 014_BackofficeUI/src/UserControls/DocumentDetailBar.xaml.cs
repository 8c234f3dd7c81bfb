/*
 * Code-behind for a detail bar that exposes a bindable collection of WPF menu items. The
 * constructor makes sure that collection exists before anything adds to it.
 */
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Services;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Shared.Common;

using System.Runtime.CompilerServices;

namespace Backoffice.UI.UserControls
{
    /// <summary>
    /// Interaction logic for DocumentDetailBar.xaml
    /// </summary>
    public partial class DocumentDetailBar : System.Windows.Controls.UserControl
    {
        public ObservableCollection<System.Windows.Controls.MenuItem> MenuItems
        {
            get => (ObservableCollection<System.Windows.Controls.MenuItem>)GetValue(MenuItemsProperty);
            set => SetValue(MenuItemsProperty, value);
        }

        public static readonly DependencyProperty MenuItemsProperty =
            DependencyProperty.Register(
            "MenuItems", 
            typeof(ObservableCollection<System.Windows.Controls.MenuItem>), 
            typeof(DocumentDetailBar), 
            new PropertyMetadata(null));

        public DocumentDetailBar()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so a collection set in markup is kept. Only a null
            // value is replaced. Each instance gets its own collection, which avoids sharing one
            // mutable default through the metadata.
            MenuItems ??= new ObservableCollection<System.Windows.Controls.MenuItem>();
        }
    }
}
