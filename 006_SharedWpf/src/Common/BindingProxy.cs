using System.Windows;

namespace Shared.Wpf.Common
{
    /// <summary>
    /// Provides a binding proxy that encapsulates arbitrary data for use in WPF binding scenarios.
    /// </summary>
    /// <remarks>BindingProxy enables bindings that require a DataContext or Data property, even when working
    /// with data sources that are not part of the visual tree, such as resources or static objects. By using
    /// BindingProxy, you can bind UI elements to values or commands that would otherwise be inaccessible. This is
    /// commonly used to provide command bindings or value access within DataGrid columns, ItemTemplates, or other
    /// templated contexts where the standard DataContext is unavailable.</remarks>
    public class BindingProxy : Freezable
    {
        #region Dependencies

        /// <summary>
        /// The binding target for templates or resources outside the visual tree; holds any object,
        /// defaulting to null.
        /// </summary>
        public static readonly DependencyProperty DataProperty = DependencyProperty.Register(
            nameof(Data),
            typeof(object),
            typeof(BindingProxy)
        );

        #endregion

        #region Properties

        public object Data
        {
            get { return GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }

        #endregion

        #region Overrides Methods

        /// <summary>
        /// Freezable needs this to clone the proxy; deriving from Freezable lets a resource
        /// instance inherit a DataContext.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new BindingProxy();
        }

        #endregion
    }
}
