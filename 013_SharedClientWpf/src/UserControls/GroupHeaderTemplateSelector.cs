/*
 * Picks a group header template from the group's name, choosing between required, not-required and
 * a fallback parent template.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Shared.Client.Wpf.UserControls;

public class GroupHeaderTemplateSelector : DataTemplateSelector
{
    public required DataTemplate IsRequiredTemplate { get; set; }

    public required DataTemplate IsNotRequiredTemplate { get; set; }

    public required DataTemplate ParentTemplate { get; set; }

    public override DataTemplate? SelectTemplate(object item, DependencyObject container)
    {
        // Example: a group named true gets IsRequiredTemplate and false gets
        // IsNotRequiredTemplate; a non-group item or a non-bool name uses ParentTemplate.
        if (item is CollectionViewGroup group && group.Name is bool isRequired)
            return isRequired ? IsRequiredTemplate : IsNotRequiredTemplate;

        return ParentTemplate;
    }
}
