/*
 * Draws a row of lane tiles on a canvas from a bindable collection of lane models and keeps the
 * drawing in step with it. Assigning Lanes redraws at once and moves the change subscriptions from
 * the old collection and its items to the new one. After that, a collection change or a Status
 * change on a subscribed lane rebuilds every tile from scratch. Each tile is a grid holding a
 * coloured rectangle, whose fill is bound to the lane's Status through StatusToColorConverter, and
 * a number label. Clicking the rectangle shows a message dialog through the service resolved when
 * the control is constructed.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;
using Backoffice.UI.Common;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.UserControls;

public partial class LaneDisplayControl : UserControl
{
    public ObservableCollection<LaneModel> Lanes
    {
        get => (ObservableCollection<LaneModel>)GetValue(LanesProperty);
        set => SetValue(LanesProperty, value);
    }

    /// <summary>
    /// The default is null, so nothing is drawn until a collection is assigned; the change callback
    /// does the event wiring.
    /// </summary>
    public static readonly DependencyProperty LanesProperty =
        DependencyProperty.Register(
            nameof(Lanes),
            typeof(ObservableCollection<LaneModel>),
            typeof(LaneDisplayControl),
            new PropertyMetadata(null, OnLanesChanged));

    private readonly IMessageDialogService _messageDialogService;
    public LaneDisplayControl()
    {
        InitializeComponent();
        // Resolved once here; every click handler added in RenderLanes uses this instance.
        this._messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();

    }

    /// <summary>
    /// The redraw runs first. Handlers are then detached from the old collection and each of its
    /// lanes and attached to the new ones, so a replaced collection no longer triggers redraws.
    /// </summary>
    private static void OnLanesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is LaneDisplayControl control)
        {
            control.RenderLanes();

            if (e.OldValue is ObservableCollection<LaneModel> oldCollection)
            {
                oldCollection.CollectionChanged -= control.Lanes_CollectionChanged;
                foreach (var lane in oldCollection)
                    lane.PropertyChanged -= control.Lane_PropertyChanged;
            }

            if (e.NewValue is ObservableCollection<LaneModel> newCollection)
            {
                newCollection.CollectionChanged += control.Lanes_CollectionChanged;
                foreach (var lane in newCollection)
                    lane.PropertyChanged += control.Lane_PropertyChanged;
            }
        }
    }

    private void RenderLanes()
    {
        if (this.canvas == null || this.Lanes == null) return;

        // Clearing comes before the empty check, so an emptied collection leaves a blank canvas.
        this.canvas.Children.Clear();

        if (this.Lanes.Count == 0)
        {
            return;
        }

        var laneWidth = 35;
        var laneHeight = 120;
        var laneSpacing = 0;
        var lanesPerRow = 2;
        var gapBetweenRows = 5;

        double currentX = 0;
        double currentY = 0;
        int count = 0;

        // Total strip width: each lane adds 35, each pair after the first adds a 5 gap, and
        // neighbours overlap by 1. With 4 lanes: 140 + 5 - 3 = 142.
        var zeroCenterPoint = laneWidth * this.Lanes.Count + gapBetweenRows * (this.Lanes.Count / 2 - 1) -
                              (this.Lanes.Count - 1);// null point
        // Left offset that centres the strip. Before layout, ActualWidth is 0, the result is
        // negative, and drawing starts at 0.
        var zeroCX = Math.Floor((this.canvas.ActualWidth - zeroCenterPoint) / 2);
        if (zeroCX > 0)
        {
            currentX = zeroCX;
        }

        foreach (var lane in this.Lanes)
        {
            var rect = new Rectangle
            {
                Width = laneWidth,
                Height = laneHeight,
                Stroke = Brushes.Black,
                StrokeThickness = 1,
                Fill = GetBrushForStatus(lane.Status)
            };

            var label = new TextBlock
            {
                Text = lane.Number.ToString(),
                Foreground = Brushes.White,
                FontWeight = FontWeights.Bold,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            };

            var container = new Grid
            {
                Width = laneWidth,
                Height = laneHeight,
                DataContext = lane
            };
            container.Children.Add(rect);
            container.Children.Add(label);

            Canvas.SetLeft(container, currentX);
            Canvas.SetTop(container, currentY);

            // This binding replaces the Fill set in the initializer above, so the converter's
            // colours are the ones shown.
            var binding = new Binding("Status")
            {
                Source = lane,
                Converter = new StatusToColorConverter()
            };
            rect.SetBinding(Shape.FillProperty, binding);

            // The closure captures this iteration's lane, so each tile reports its own number.
            rect.MouseLeftButtonDown += (s, e) =>
            {
                this._messageDialogService.Show(string.Format("Lane {0} clicked.", lane.Number), "",
                    MessageDialogButton.OK);
            };

            this.canvas.Children.Add(container);

            // The step is 34, one less than the width, so adjacent 1px borders overlap. currentY
            // never changes, so all tiles share one top edge.
            currentX += laneWidth + laneSpacing - 1;
            count++;

            // After every second lane the extra 5 is added, which visually groups the tiles in
            // pairs.
            if (count >= lanesPerRow)
            {
                currentX += gapBetweenRows;
                count = 0;
            }
        }
    }

    /// <summary>
    /// A null or unmatched status falls through to light blue.
    /// </summary>
    private Brush GetBrushForStatus(string status)
    {
        return status switch
        {
            "Active" => Brushes.Green,
            "Idle" => Brushes.Gray,
            "Error" => Brushes.Red,
            _ => Brushes.LightBlue
        };
    }

    private void Lanes_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        this.RenderLanes();
    }

    /// <summary>
    /// Only Status changes trigger a redraw, and the whole canvas is rebuilt rather than the one
    /// tile.
    /// </summary>
    private void Lane_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(LaneModel.Status))
        {
            this.RenderLanes();
        }
    }
}

/// <summary>
/// Maps a status string to the brush used by the tile binding. Non-string or unknown values give
/// white. It works one way only, since ConvertBack returns null.
/// </summary>
public class StatusToColorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return (value as string) switch
        {
            "Active" => Brushes.LightGreen,
            "Idle" => Brushes.LightGray,
            "Error" => Brushes.Tomato,
            _ => Brushes.White
        };
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => null;
}
