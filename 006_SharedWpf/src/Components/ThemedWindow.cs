/*
 * Merges a theme resource dictionary into a window when the window is activated and the dictionary
 * is not yet present, then rebuilds the styles in use across the window's visual tree. Each
 * rebuilt style is a new Style whose BasedOn is whatever implicit style for its target type can be
 * resolved at that moment, so it can now come from the merged theme. Setters, triggers and the
 * style's own resources are copied, and nested Style values are cloned through a shared old-to-new
 * cache. For each FrameworkElement the walk handles its resource dictionaries first, then its
 * other Style-typed local properties, then its own Style property, and then descends into its
 * visual children.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;

namespace Shared.Wpf.Components;

public abstract class ThemedWindow : Window
{
    /// <summary>
    /// Gives the theme dictionary to merge on activation, and null turns theming off for the
    /// window. It is read on every activation, so returning a different URI later adds another
    /// dictionary while the earlier one stays merged.
    /// </summary>
    protected abstract Uri? ThemeUri { get; }

    public ThemedWindow()
    {
        // Runs on every activation; the Source check below stops repeated activations from merging
        // or refreshing again.
        Activated += (_, _) =>
        {
            AddThemeResourceDictionaryIfMissing();
        };
    }

    /// <summary>
    /// Called after the theme dictionary has been added and the styles of the window tree have been recreated.
    /// </summary>
    protected virtual void AfterStylesRefreshed() { }

    protected void AddThemeResourceDictionaryIfMissing()
    {
        // Any exception from loading the dictionary or from the refresh is swallowed, and
        // AfterStylesRefreshed does not run for that activation.
        try
        {
            Uri? themeUri = ThemeUri;
            if (themeUri == null)
                return;

            // Dictionaries are matched only by Source equality, so a dictionary with the same URI
            // that is already merged, for example from XAML, counts as present and no refresh
            // happens.
            if (!Resources.MergedDictionaries.Any(rd => rd.Source != null && rd.Source.Equals(themeUri)))
            {
                Resources.MergedDictionaries.Add(new ResourceDictionary { Source = themeUri });

                // Passing themeUri keeps the new theme's own styles as loaded while every other
                // style in the tree is rebuilt against them.
                RefreshStyles(this, themeUri);

                AfterStylesRefreshed();
            }
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Queues ShowDialog on the application dispatcher at ContextIdle priority, so it runs after
    /// higher-priority pending work. The task completes with the dialog result once the dialog
    /// closes. Application.Current must be set.
    /// </summary>
    public Task<bool?> ShowDialogSafeAsync()
    {
        return Application.Current.Dispatcher.InvokeAsync(() => ShowDialog(), DispatcherPriority.ContextIdle).Task;
    }

    public static void RefreshStyles(DependencyObject root)
        => RefreshStyles(root, null);

    private static void RefreshStyles(DependencyObject? root, Uri? themeUriToSkip)
    {
        if (root == null)
            return;

        if (root is FrameworkElement fe)
        {
            // Recreate styles defined in the element's local resources (including window-type style dictionaries).
            RefreshResourceDictionaryStyles(fe.Resources, fe, themeUriToSkip);

            // Local Style property values must be handled by property, because they are not ResourceDictionary entries.
            RefreshLocalStyleProperties(fe);

            // Done last, so the element's own style is rebuilt after the resource entries it may
            // resolve from have been replaced.
            RefreshFrameworkElementStyle(fe);
        }

        int count;
        try
        {
            // GetChildrenCount accepts only Visual or Visual3D objects, and for anything else the
            // catch ends the descent at this node.
            count = VisualTreeHelper.GetChildrenCount(root);
        }
        catch
        {
            return;
        }

        for (int i = 0; i < count; i++)
        {
            RefreshStyles(VisualTreeHelper.GetChild(root, i), themeUriToSkip);
        }
    }

    private static void RefreshFrameworkElementStyle(FrameworkElement fe)
    {
        Style? currentStyle = fe.Style;
        // Force a style refresh, even if no explicit local style is set.
        if (currentStyle == null)
        {
            fe.InvalidateProperty(FrameworkElement.StyleProperty);
            return;
        }

        // An implicit or resource-derived style is not cloned; invalidating lets WPF resolve it
        // again from the dictionaries already rebuilt above.
        ValueSource source = DependencyPropertyHelper.GetValueSource(fe, FrameworkElement.StyleProperty);

        bool preserveLocalStyle =
            source.BaseValueSource == BaseValueSource.Local ||
            source.BaseValueSource == BaseValueSource.ParentTemplate;

        if (!preserveLocalStyle)
        {
            fe.InvalidateProperty(FrameworkElement.StyleProperty);
            return;
        }

        try
        {
            // Clearing first means the base lookup, which also searches element.Style.Resources,
            // no longer sees the old local style's resources on this element.
            fe.ClearValue(FrameworkElement.StyleProperty);

            // Reassign the style as a clone based on the currently resolved implicit style
            fe.Style = CloneStyleWithCurrentImplicitBase(currentStyle, fe, currentStyle, new Dictionary<Style, Style>());
        }
        catch
        {
            // If the style cannot be recreated, allow inherited style resolution.
            fe.Style = null;
        }
    }

    /// <summary>
    /// Covers dependency properties other than Style that are typed as Style and hold a local
    /// value, such as ItemContainerStyle. Each one is replaced by a clone with a freshly resolved
    /// base. Read-only properties are skipped because SetValue on them would throw.
    /// </summary>
    private static void RefreshLocalStyleProperties(FrameworkElement fe)
    {
        List<(DependencyProperty Property, Style Style)> localStyles = [];

        LocalValueEnumerator localValues = fe.GetLocalValueEnumerator();
        while (localValues.MoveNext())
        {
            LocalValueEntry entry = localValues.Current;
            DependencyProperty property = entry.Property;

            if (property == FrameworkElement.StyleProperty)
                continue;

            if (property.ReadOnly)
                continue;

            if (!typeof(Style).IsAssignableFrom(property.PropertyType))
                continue;

            if (entry.Value is Style style)
                localStyles.Add((property, style));
        }

        foreach ((DependencyProperty property, Style style) in localStyles)
        {
            try
            {
                Style refreshedStyle = CloneStyleWithCurrentImplicitBase(style, fe, style, new Dictionary<Style, Style>());
                fe.SetValue(property, refreshedStyle);
            }
            catch
            {
                // Leave the property untouched if its style cannot be recreated.
                continue;
            }
        }
    }

    /// <summary>
    /// Rebuilds a dictionary in place: each Style entry is replaced under its key by a clone,
    /// nested dictionary instances are kept and walked, and merged dictionaries are walked with the
    /// same skip rule. scope is the element that owns the dictionary, so base lookup starts there.
    /// </summary>
    private static void RefreshResourceDictionaryStyles(ResourceDictionary? resources, FrameworkElement scope, Uri? themeUriToSkip)
    {
        if (resources == null)
            return;

        // The newly added theme dictionary is left as loaded
        if ((themeUriToSkip != null) && (resources.Source != null) && resources.Source.Equals(themeUriToSkip))
            return;

        // Keys are snapshotted because entries are reassigned inside the loop.
        object[] keys = resources.Keys.Cast<object>().ToArray();
        // One cache per dictionary, so a Style reached twice among these entries, for instance as
        // an entry and as another entry's setter value, maps to a single clone.
        Dictionary<Style, Style> cache = [];
        foreach (object key in keys)
        {
            object value = resources[key];

            if (value is Style style)
            {
                resources[key] = CloneStyleWithCurrentImplicitBase(style, scope, style, cache);
                continue;
            }

            // Keep nested dictionary instances stable, but refresh styles inside them.
            if (value is ResourceDictionary nested)
            {
                RefreshResourceDictionaryStyles(nested, scope, themeUriToSkip);
            }
        }

        foreach (ResourceDictionary merged in resources.MergedDictionaries.ToArray())
        {
            RefreshResourceDictionaryStyles(merged, scope, themeUriToSkip);
        }
    }

    /// <summary>
    /// Only the lookup sets the clone's BasedOn; oldStyle.BasedOn is not read. styleToIgnore keeps
    /// a style from becoming its own base.
    /// </summary>
    private static Style CloneStyleWithCurrentImplicitBase(Style oldStyle, FrameworkElement scope, Style styleToIgnore, Dictionary<Style, Style> cache)
    {
        if (cache.TryGetValue(oldStyle, out Style? existing))
            return existing;

        Type? targetType = oldStyle.TargetType;

        Style? implicitBase = null;
        if (targetType != null)
            implicitBase = FindImplicitStyle(scope, targetType, styleToIgnore);

        Style newStyle = CreateStyle(targetType, implicitBase);

        // Registered before setters and triggers are cloned, so a value that refers back to
        // oldStyle receives newStyle instead of recursing without end.
        cache[oldStyle] = newStyle;

        foreach (SetterBase setter in oldStyle.Setters)
            newStyle.Setters.Add(CloneSetterBase(setter, scope, cache));

        foreach (TriggerBase trigger in oldStyle.Triggers)
            newStyle.Triggers.Add(CloneTriggerBase(trigger, scope, cache));

        CopyResourceDictionaryRefreshingStyles(oldStyle.Resources, newStyle.Resources, scope, cache);

        return newStyle;
    }

    private static Style CreateStyle(Type? targetType, Style? basedOn)
    {
        if (targetType != null)
        {
            if (basedOn == null)
                return new Style(targetType);

            return new Style(targetType, basedOn);
        }

        var style = new Style();
        if (basedOn != null)
            style.BasedOn = basedOn;

        return style;
    }

    /// <summary>
    /// A Setter whose value is a Style gets a cloned value, and every other value is shared by
    /// reference. An EventSetter keeps its event, handler and HandledEventsToo.
    /// </summary>
    private static SetterBase CloneSetterBase(SetterBase setterBase, FrameworkElement scope, Dictionary<Style, Style> cache)
    {
        if (setterBase is Setter setter)
        {
            object? value = setter.Value;

            if (value is Style styleValue)
                value = CloneStyleWithCurrentImplicitBase(styleValue, scope, styleValue, cache);

            return new Setter(setter.Property, value, setter.TargetName);
        }

        if (setterBase is EventSetter eventSetter)
        {
            return new EventSetter(eventSetter.Event, eventSetter.Handler)
            {
                HandledEventsToo = eventSetter.HandledEventsToo
            };
        }

        // Fallback for unusual setter implementations.
        return setterBase;
    }

    /// <summary>
    /// Style values are cloned, nested dictionaries are copied into new instances, and all other
    /// values are shared. A merged dictionary with a Source is recreated from that URI instead of
    /// being copied entry by entry.
    /// </summary>
    private static void CopyResourceDictionaryRefreshingStyles(ResourceDictionary source, ResourceDictionary target, FrameworkElement scope, Dictionary<Style, Style> cache)
    {
        foreach (object key in source.Keys.Cast<object>().ToArray())
        {
            object value = source[key];

            if (value is Style style)
            {
                target[key] = CloneStyleWithCurrentImplicitBase(style, scope, style, cache);
            }
            else if (value is ResourceDictionary nested)
            {
                ResourceDictionary copiedNested = new ResourceDictionary();
                CopyResourceDictionaryRefreshingStyles(nested, copiedNested, scope, cache);
                target[key] = copiedNested;
            }
            else
            {
                target[key] = value;
            }
        }

        foreach (ResourceDictionary merged in source.MergedDictionaries)
        {
            ResourceDictionary copiedMerged = new ResourceDictionary();

            // Preserve external dictionary references when possible.
            if (merged.Source != null)
            {
                copiedMerged.Source = merged.Source;
            }
            else
            {
                CopyResourceDictionaryRefreshingStyles(merged, copiedMerged, scope, cache);
            }

            target.MergedDictionaries.Add(copiedMerged);
        }
    }

    /// <summary>
    /// Walks up from scope, checking each element's Resources and then its Style's Resources, and
    /// finally the application resources, using the Type as the implicit-style key. Example:
    /// Window.Resources holds style S under typeof(Button), and a merged theme holds T under the
    /// same key. Cloning S skips S, finds T in the merged dictionaries, and the clone is BasedOn T.
    /// </summary>
    private static Style? FindImplicitStyle(FrameworkElement scope, Type targetType, Style styleToIgnore)
    {
        object key = targetType;

        for (DependencyObject? current = scope; current != null; current = GetParent(current))
        {
            if (current is not FrameworkElement element)
                continue;

            if (TryFindStyleInDictionary(element.Resources, key, styleToIgnore, out Style? style))
                return style;

            if ((element.Style != null) && TryFindStyleInDictionary(element.Style.Resources, key, styleToIgnore, out style))
                return style;
        }

        if ((Application.Current != null) && TryFindStyleInDictionary(Application.Current.Resources, key, styleToIgnore, out Style? appStyle))
            return appStyle;

        return null;
    }

    /// <summary>
    /// Scans this dictionary's own keys. A hit that is not a Style, or that is the ignored style,
    /// stops the scan and falls through to the merged dictionaries. Those are searched last-added
    /// first, matching WPF's rule that later merged dictionaries win.
    /// </summary>
    private static bool TryFindStyleInDictionary(ResourceDictionary? dictionary, object key, Style styleToIgnore, out Style? style)
    {
        style = null;

        if (dictionary == null)
            return false;

        foreach (object currentKey in dictionary.Keys.Cast<object>())
        {
            if (!Equals(currentKey, key))
                continue;

            Style? candidate = dictionary[currentKey] as Style;

            // If the entry is the style being replaced, continue with the merged dictionaries
            if ((candidate == null) || ReferenceEquals(candidate, styleToIgnore))
                break;

            style = candidate;
            return true;
        }

        for (int i = dictionary.MergedDictionaries.Count - 1; i >= 0; i--)
        {
            if (TryFindStyleInDictionary(dictionary.MergedDictionaries[i], key, styleToIgnore, out style))
                return true;
        }

        return false;
    }

    /// <summary>
    /// Uses the logical parent when there is one and otherwise the visual parent. Returns null,
    /// which ends the walk, when VisualTreeHelper rejects the object.
    /// </summary>
    private static DependencyObject? GetParent(DependencyObject dependencyObject)
    {
        if ((dependencyObject is FrameworkElement element) && (element.Parent != null))
            return element.Parent;

        try
        {
            return VisualTreeHelper.GetParent(dependencyObject);
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// DataTrigger and Trigger are rebuilt with their conditions copied and their setters cloned
    /// through the shared cache. Enter and exit actions are reused as the same instances.
    /// </summary>
    private static TriggerBase CloneTriggerBase(TriggerBase trigger, FrameworkElement scope, Dictionary<Style, Style> cache)
    {
        if (trigger is DataTrigger dataTrigger)
        {
            DataTrigger newTrigger = new DataTrigger
            {
                Binding = dataTrigger.Binding,
                Value = dataTrigger.Value
            };

            foreach (SetterBase setter in dataTrigger.Setters)
                newTrigger.Setters.Add(CloneSetterBase(setter, scope, cache));

            foreach (TriggerAction action in dataTrigger.EnterActions)
                newTrigger.EnterActions.Add(action);

            foreach (TriggerAction action in dataTrigger.ExitActions)
                newTrigger.ExitActions.Add(action);

            return newTrigger;
        }

        if (trigger is Trigger propertyTrigger)
        {
            Trigger newTrigger = new Trigger
            {
                Property = propertyTrigger.Property,
                Value = propertyTrigger.Value,
                SourceName = propertyTrigger.SourceName
            };

            foreach (SetterBase setter in propertyTrigger.Setters)
                newTrigger.Setters.Add(CloneSetterBase(setter, scope, cache));

            foreach (TriggerAction action in propertyTrigger.EnterActions)
                newTrigger.EnterActions.Add(action);

            foreach (TriggerAction action in propertyTrigger.ExitActions)
                newTrigger.ExitActions.Add(action);

            return newTrigger;
        }

        // Unsupported trigger type. Leave it untouched.
        return trigger;
    }
}
