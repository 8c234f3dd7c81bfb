/*
 * Hosts a read-only production run view for the grader set in EggGraderId and merges a shared
 * theme into itself once loaded. Each change of EggGraderId clears the Host panel. When the id is
 * set, it then builds a preview view model from the service locator and places a ProductionRunView
 * over it in view mode. On Loaded, the theme dictionary is added only if no merged dictionary
 * already has its source. RefreshStyles then walks the visual tree so elements pick up the new
 * styles, and finally the background brush from the resources is applied.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using Shared.Client.Wpf.ViewModels;
using Shared.Client.Wpf.Views;
using Shared.DI.Infrastructure;

namespace Backoffice.UI.UserControls;
public partial class ProductionRunFactoryView : UserControl
{
    public static readonly DependencyProperty EggGraderIdProperty =
        DependencyProperty.Register(nameof(EggGraderId), typeof(Guid?), typeof(ProductionRunFactoryView), new PropertyMetadata(null, OnEggGraderIdChanged));

    public Guid? EggGraderId
    {
        get => (Guid?)GetValue(EggGraderIdProperty);
        set => SetValue(EggGraderIdProperty, value);
    }

    /// <summary>
    /// A new Uri is built on each read; the duplicate check compares sources by value with Equals.
    /// </summary>
    protected Uri ThemeUri => new("pack://application:,,,/Shared.Wpf;component/Themes/IndustryTheme.xaml");

    /// <summary>
    /// This runs for every change, including a change to null, which leaves the host empty.
    /// </summary>
    private static void OnEggGraderIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var control = (ProductionRunFactoryView)d;
        control.RefreshView();
    }

    public ProductionRunFactoryView()
    {
        InitializeComponent();
        // The theme is merged on Loaded rather than here, so the visual tree exists when
        // RefreshStyles walks it.
        this.Loaded += ProductionRunFactoryView_Loaded;
    }

    private void ProductionRunFactoryView_Loaded(object sender, RoutedEventArgs e)
    {
        AddThemeResourceDictionaryIfMissing();
    }

    protected void AfterStylesRefreshed()
    {
        // If the key is absent, the background is left as it was.
        if (this.Resources.Contains("BackgroundBrush"))
            this.Background = (System.Windows.Media.Brush)this.Resources["BackgroundBrush"];
    }

    protected void AddThemeResourceDictionaryIfMissing()
    {
        // Any exception while merging or restyling is caught and ignored, so loading carries on.
        try
        {
            var exists = this.Resources.MergedDictionaries.Any(rd => rd.Source != null && rd.Source.Equals(ThemeUri));
            if (!exists)
            {
                this.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = ThemeUri });

                // Refresh styles for this control and its children
                RefreshStyles(this);
                this.AfterStylesRefreshed();
            }
        }
        catch (Exception)
        {

        }
    }
    public void RefreshView()
    {
        // Clearing first means the previous view is dropped on every change, even when the new id
        // is null.
        this.Host.Children.Clear();
        if (EggGraderId == null)
            return;

        var vm = ServiceLocator.GetRequiredService<ProductionRunPreviewViewModel>();
        // The id is set on the view model before the view is built over it.
        vm.EggGraderId = EggGraderId;

        var view = new ProductionRunView(vm)
        {
            IsViewMode = true
        };

        this.Host.Children.Add(view);
    }

    /// <summary>
    /// Static and recursive. For each FrameworkElement, the action depends on where its current
    /// Style came from.
    /// </summary>
    public static void RefreshStyles(DependencyObject root)
    {
        if (root == null) return;

        if (root is FrameworkElement fe)
        {
            var st = fe.Style;
            if (st != null)
            {
                // Only a style set locally or by a parent template is rebuilt on top of the
                // implicit style. Other sources, and elements with no style, are just invalidated
                // so WPF resolves them again.
                var src = DependencyPropertyHelper.GetValueSource(fe, FrameworkElement.StyleProperty).BaseValueSource;
                if (src == BaseValueSource.Local || src == BaseValueSource.ParentTemplate)
                {
                    // Read existing style
                    var existingStyle = st;

                    // Clear local style so that implicit style applies
                    fe.ClearValue(FrameworkElement.StyleProperty);

                    // Try to find implicit WPF style for this control type
                    var implicitStyle = fe.TryFindResource(fe.GetType()) as Style;

                    // Create a new style that bases on implicit style (if found)
                    // and copies the setters from the original existing style.
                    var newStyle = new Style(existingStyle.TargetType ?? fe.GetType(), implicitStyle);

                    // Copy setters (preserve the original setters)
                    foreach (var setter in existingStyle.Setters)
                    {
                        newStyle.Setters.Add(setter);
                    }

                    // Also copy triggers (optional but preserves behavior)
                    foreach (var trigger in existingStyle.Triggers)
                    {
                        newStyle.Triggers.Add(trigger);
                    }

                    // Copy named resources if any
                    foreach (var key in existingStyle.Resources.Keys)
                    {
                        newStyle.Resources[key] = existingStyle.Resources[key];
                    }

                    // Apply the new style
                    try
                    {
                        fe.Style = newStyle;
                    }
                    catch
                    {
                        // as a fallback, if assigning the copied style fails, 
                        // just clear it so that implicit styles can take over.
                        fe.Style = null;
                    }
                }
                else
                {
                    fe.InvalidateProperty(FrameworkElement.StyleProperty);
                }
            }
            else
            {
                fe.InvalidateProperty(FrameworkElement.StyleProperty);
            }
        }

        // Recurse children
        int count = System.Windows.Media.VisualTreeHelper.GetChildrenCount(root);
        // Visual children are walked rather than logical ones, so parts created by templates are
        // reached too.
        for (int i = 0; i < count; i++)
        {
            RefreshStyles(System.Windows.Media.VisualTreeHelper.GetChild(root, i));
        }
    }
}
