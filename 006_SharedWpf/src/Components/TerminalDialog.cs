/*
 * Dialog window that scales its template content by the factors from TerminalInterfaceManager,
 * which it resolves through ServiceLocator, and owns itself to the terminal window once that
 * window is loaded. OnApplyTemplate captures the named template parts and applies the scale.
 * OnSourceInitialized records the monitor work area and hides the window. ContentRendered then
 * enlarges and recentres the window, shows it, maximizing it if it outgrows that work area, and
 * only then attaches SizeChanged so ResizeContent keeps the content sized to the window. Typed
 * text is forwarded to the DataContext, and the window dims when it loses activation.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shell;
using Shared.DI.Infrastructure;
using Shared.Wpf.Helper;
using Shared.Wpf.Interfaces;
using Shared.Wpf.Managers;

namespace Shared.Wpf.Components;

public class TerminalDialog: BaseTerminalWindow
{
    public static readonly DependencyProperty IsClosableProperty =
        DependencyProperty.Register(nameof(IsClosable), typeof(bool), typeof(TerminalDialog), new PropertyMetadata(true));
    
    /// <summary>
    /// Defaults to true; the template close button checks it before calling Close.
    /// </summary>
    public bool IsClosable
    {
        get => (bool)GetValue(IsClosableProperty);
        set => SetValue(IsClosableProperty, value);
    }
    
    private readonly TerminalInterfaceManager _terminalInterfaceManager;
    private double _scaleX = 1;
    private double _scaleY = 1;
    private Rect _workArea;
    private WindowChrome _windowChrome;
    private Border _titleBorder;
    private double _originalWidth;
    private double _originalHeight;
    private Grid _rootGrid;
    private Grid _contentGrid;
    
    static TerminalDialog()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(TerminalDialog), 
            new FrameworkPropertyMetadata(typeof(TerminalDialog)));
    }
    
    public TerminalDialog()
    {
        _terminalInterfaceManager = ServiceLocator.GetRequiredService<TerminalInterfaceManager>();

        _scaleX = _terminalInterfaceManager.ScaleX;
        _scaleY = _terminalInterfaceManager.ScaleY;
        
        // Manual placement keeps the Left and Top offsets that ContentRendered applies.
        WindowStartupLocation = WindowStartupLocation.Manual;

        if (_terminalInterfaceManager.TerminalWindow != null && _terminalInterfaceManager.TerminalWindow.IsLoaded)
        {
            Owner = _terminalInterfaceManager.TerminalWindow;
        }

        Loaded += TerminalDialog_Loaded;
        ContentRendered += TerminalDialog_ContentRendered;

        Activated += BaseTerminalWindow_Activated;
        Deactivated += BaseTerminalWindow_Deactivated;
    }
    
    private void TerminalDialog_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        ResizeContent();
    }
    
    /// <summary>
    /// Does nothing until OnApplyTemplate has stored all four parts.
    /// </summary>
    protected void ResizeContent()
    {
        if(_contentGrid is null || _rootGrid is null || _windowChrome is null || _titleBorder is null)
            return;
        
        // Avoids dividing by zero, which would give infinite grid sizes.
        if (_scaleX == 0 || _scaleY == 0)
            return;
        
        // Divides by the scale because the grid is drawn through the ScaleTransform; a 1200-wide
        // root at scale 1.5 gets an 800-wide grid that renders 1200 wide.
        _contentGrid.Width = _rootGrid.ActualWidth / _scaleX;
        _contentGrid.Height = _rootGrid.ActualHeight / _scaleY;
    
        // Converts the title border's layout height to its scaled height, e.g. 30 at scale 1.5
        // gives a 45-unit draggable caption.
        _windowChrome.CaptionHeight = (_titleBorder.ActualHeight * _scaleY);
    }

    protected override void OnSourceInitialized(EventArgs e)
    {
        base.OnSourceInitialized(e);
        _workArea = WpfWindowHelper.GetCurrentMonitorWorkArea(this);
        if (WindowState != WindowState.Maximized)
        {
            // The window stays hidden until ContentRendered shows it through ShowFast.
            WpfWindowHelper.HideFast(this);
        }
    }

    protected override async Task ParseTextAsync(string text)
    {
        // Text is dropped when the DataContext does not implement ITextInputHandler.
        if (DataContext is not ITextInputHandler handler)
            return;

        await handler.HandleTextInputAsync(text);
    }
    
    private void TerminalDialog_Loaded(object sender, RoutedEventArgs e)
    {
    }

    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
        
        var root = GetTemplateChild("RootGrid") as Grid;
        var content = GetTemplateChild("ContentGrid") as Grid;
        var contentScaleTransform = GetTemplateChild("ContentScaleTransform") as ScaleTransform;
        var titleBorder = GetTemplateChild("TitleBorder") as Border;
        var windowChrome = WindowChrome.GetWindowChrome(this);
        var closeButton = GetTemplateChild("CloseButton") as Border;

        if (closeButton != null)
        {
            closeButton.MouseLeftButtonUp += CloseButton_MouseLeftButtonUp;
        }
        
        // The template must define ContentScaleTransform; without it this line throws. CloseButton
        // is optional, and the other parts only gate ResizeContent.
        contentScaleTransform!.ScaleX = _scaleX;
        contentScaleTransform.ScaleY = _scaleY;
        
        _windowChrome = windowChrome!;
        _titleBorder = titleBorder!;
        _rootGrid = root!;
        _contentGrid = content!;
    }
    
    private void CloseButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        if (IsClosable)
        {
            Close();
        }
    }
    

    private void TerminalDialog_ContentRendered(object sender, EventArgs e)
    {
        // Records the rendered size, then switches to manual sizing so the explicit Width and
        // Height below stick.
        _originalWidth = Width;
        _originalHeight = ActualHeight;
        SizeToContent = SizeToContent.Manual;
        Width = _originalWidth * _scaleX;
        Height = _originalHeight * _scaleY;

        var monitor = WpfWindowHelper.GetCurrentMonitorWorkArea(this);
        Width = Math.Min(Width, monitor.Width);
        Height = Math.Min(Height, monitor.Height);
        
        // Shifts by half the growth to keep the centre; 400x300 at scale 1.5 becomes 600x450,
        // moving Left by -100 and Top by -75.
        Left -= (Width - _originalWidth) / 2;
        Top -= (Height - _originalHeight)  / 2;
        // Then moves the window up, e.g. a Top of 300 becomes about 272.7.
        Top /= 1.1;
        
        if (WindowState != WindowState.Maximized)
        {
            ShowInTaskbar = true;
            
            // Uses the work area captured in OnSourceInitialized, not the monitor just read.
            var needsMaximize = _workArea.Width < Width || _workArea.Height < Height;
            
            WpfWindowHelper.ShowFast(this, _workArea, needsMaximize);
        }

        ResizeContent();
        // Attached only now, so size changes during the initial rescaling do not call
        // ResizeContent.
        SizeChanged += TerminalDialog_SizeChanged;

    }
    
    private void BaseTerminalWindow_Deactivated(object sender, EventArgs e)
    {
        // Dims only when keyboard focus has left the window as well.
        if (!IsKeyboardFocusWithin)
        {
            Opacity = 0.5;
        }
    }


    private void BaseTerminalWindow_Activated(object sender, EventArgs e)
    {
        // Restores only the exact 0.5 set by deactivation, so other Opacity values are left as
        // they are.
        if (Opacity == 0.5)
        {
            Opacity = 1.0;
        }
    }
}
