/*
 * Paging control that exposes five bindable navigation commands with CurrentPage and TotalPages
 * dependency properties, and publishes PageNumbers, the window of page buttons to show. A change
 * of CurrentPage goes through the static property callback to HandleCurrentPageChanged, which
 * rebuilds PageNumbers from CurrentPage, TotalPages and MaxPageButtons. TotalPages has no change
 * callback, so PageNumbers is recomputed only when CurrentPage changes.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Wpf.Components;

/// <summary>
/// Interaction logic for Pager.xaml
/// </summary>
[ObservableObject]
public partial class Pager
{
    /// <summary>
    /// Width of the button window; with 5, integer division puts the current page 2 buttons from
    /// the window's first page when the range allows.
    /// </summary>
    private const int MaxPageButtons = 5;
    public Pager()
    {
        InitializeComponent();
    }

    public static readonly DependencyProperty GoFirstCommandProperty =
        DependencyProperty.Register(
            nameof(GoFirstCommand),
            typeof(ICommand),
            typeof(Pager),
            new PropertyMetadata(null));

    public ICommand GoFirstCommand
    {
        get => (ICommand)GetValue(GoFirstCommandProperty);
        set => SetValue(GoFirstCommandProperty, value);
    }

    public static readonly DependencyProperty GoLastCommandProperty =
        DependencyProperty.Register(
            nameof(GoLastCommand),
            typeof(ICommand),
            typeof(Pager),
            new PropertyMetadata(null));

    public ICommand GoLastCommand
    {
        get => (ICommand)GetValue(GoLastCommandProperty);
        set => SetValue(GoLastCommandProperty, value);
    }

    public static readonly DependencyProperty GoPreviousCommandProperty =
        DependencyProperty.Register(
            nameof(GoPreviousCommand),
            typeof(ICommand),
            typeof(Pager),
            new PropertyMetadata(null));

    public ICommand GoPreviousCommand
    {
        get => (ICommand)GetValue(GoPreviousCommandProperty);
        set => SetValue(GoPreviousCommandProperty, value);
    }

    public static readonly DependencyProperty GoNextCommandProperty =
        DependencyProperty.Register(
            nameof(GoNextCommand),
            typeof(ICommand),
            typeof(Pager),
            new PropertyMetadata(null));

    public ICommand GoNextCommand
    {
        get => (ICommand)GetValue(GoNextCommandProperty);
        set => SetValue(GoNextCommandProperty, value);
    }

    public static readonly DependencyProperty GoPageCommandProperty =
        DependencyProperty.Register(
            nameof(GoPageCommand),
            typeof(ICommand),
            typeof(Pager),
            new PropertyMetadata(null));

    public ICommand GoPageCommand
    {
        get => (ICommand)GetValue(GoPageCommandProperty);
        set => SetValue(GoPageCommandProperty, value);
    }

    public static readonly DependencyProperty CurrentPageProperty =
        DependencyProperty.Register(
            nameof(CurrentPage),
            typeof(int),
            typeof(Pager),
            new PropertyMetadata(0, OnCurrentPageChanged));

    public int CurrentPage
    {
        get => (int)GetValue(CurrentPageProperty);
        set => SetValue(CurrentPageProperty, value);
    }

    public static readonly DependencyProperty TotalPagesProperty =
        DependencyProperty.Register(
            nameof(TotalPages),
            typeof(int),
            typeof(Pager),
            new PropertyMetadata(0));

    public int TotalPages
    {
        get => (int)GetValue(TotalPagesProperty);
        set => SetValue(TotalPagesProperty, value);
    }

    /// <summary>
    /// WPF calls this only when CurrentPage's effective value changes, so setting the same page
    /// again does not rebuild PageNumbers.
    /// </summary>
    private static void OnCurrentPageChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var control = (Pager)d;
        var newValue = (int)e.NewValue;
        var oldValue = (int)e.OldValue;
        control.HandleCurrentPageChanged(oldValue, newValue);
    }

    /// <summary>
    /// Both arguments are ignored; the range is read back from the current property values.
    /// </summary>
    public void HandleCurrentPageChanged(int oldPage, int newPage)
    {
        UpdatePageNumbers();
    }

    /// <summary>
    /// The toolkit generates a PageNumbers property that raises PropertyChanged; UpdatePageNumbers
    /// assigns a new list each time, so bindings see the change without a collection-change
    /// notification.
    /// </summary>
    [ObservableProperty] private List<int> pageNumbers = new();

    private void UpdatePageNumbers()
    {
        PageNumbers = CalculatePageButtonRange(CurrentPage, TotalPages,MaxPageButtons);
    }

    /// <summary>
    /// Returns up to maxPageButtons consecutive 1-based page numbers around the current page,
    /// kept within 1..totalPages; e.g. page 7 of 20 gives 5..9. No pages give an empty list.
    /// </summary>
    private List<int> CalculatePageButtonRange(int currentPage, int totalPages, int maxPageButtons)
    {
        var pages = new List<int>();
        if (totalPages <= 0 || maxPageButtons <= 0)
            return pages;

        // Centres the window on the current page, but not before page 1; for page 1 of 20, 1 - 2
        // is clamped to 1.
        var first = Math.Max(1, currentPage - maxPageButtons / 2);
        var last = Math.Min(totalPages, first + maxPageButtons - 1);
        // Pulls first back when last was clamped at the end, keeping a full window; page 19 of 20
        // gives first 17, last 20, then first 16, so 16..20. With 3 total pages, first is clamped
        // to 1, giving 1..3.
        first = Math.Max(1, last - maxPageButtons + 1);
        for (var page = first; page <= last; page++)
            pages.Add(page);

        return pages;
    }
    
}
