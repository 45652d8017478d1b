// Plain stand-in for the chart library that src/ uses, which no registry here serves. It holds only the
// members that src/ calls: it lays the axes and series over the plot area and maps a pointer's X to a
// category position, but it draws no lines and no labels.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.infragistics.com/xaml", "Infragistics.Controls.Charts")]

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// The chart: its axes and series are stretched over the plot area, which the ContentPresenter of
    /// the chart's template shows.
    /// </summary>
    public class XamDataChart : ContentControl
    {
        private readonly Grid plot = new Grid();

        public XamDataChart()
        {
            Content = plot;
            HorizontalContentAlignment = HorizontalAlignment.Stretch;
            VerticalContentAlignment = VerticalAlignment.Stretch;
            Axes.CollectionChanged += OnItemsAdded;
            Series.CollectionChanged += OnItemsAdded;
        }

        public ObservableCollection<Axis> Axes { get; } = new ObservableCollection<Axis>();

        public ObservableCollection<LineSeries> Series { get; } = new ObservableCollection<LineSeries>();

        /// <summary>
        /// The part of the chart in view, in 0-to-1 units: the whole chart, as nothing zooms.
        /// </summary>
        public Rect WindowRect { get; } = new Rect(0, 0, 1, 1);

        private void OnItemsAdded(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (FrameworkElement item in e.NewItems)
            {
                if (item is Axis axis)
                {
                    axis.SeriesViewer = this;
                }
                plot.Children.Add(item);
            }
        }
    }

    public class Axis : FrameworkElement
    {
        public XamDataChart SeriesViewer { get; internal set; }
    }

    public class NumericYAxis : Axis
    {
    }

    public class CategoryXAxis : Axis
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            nameof(ItemsSource), typeof(IEnumerable), typeof(CategoryXAxis));

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// The label format; kept, not drawn.
        /// </summary>
        public string Label { get; set; }

        public bool IsInverted { get; set; }

        /// <summary>
        /// Maps a pixel X in the viewport to a category position: the n items share the chart's width
        /// equally, item i over [i, i + 1), seen through the window rect.
        /// </summary>
        public double GetUnscaledValue(double scaledValue, ScalerParams p)
        {
            var inView = (scaledValue - p.ViewportRect.Left) / p.ViewportRect.Width;
            if (p.IsInverted)
            {
                inView = 1 - inView;
            }
            var inChart = p.WindowRect.Left + inView * p.WindowRect.Width;
            return inChart * ItemsSource.Cast<object>().Count();
        }
    }

    public class ScalerParams
    {
        public ScalerParams(Rect window, Rect viewport, bool isInverted)
        {
            WindowRect = window;
            ViewportRect = viewport;
            IsInverted = isInverted;
        }

        public Rect WindowRect { get; }
        public Rect ViewportRect { get; }
        public bool IsInverted { get; }
    }

    /// <summary>
    /// A series: it covers the plot area, transparent, so that its ToolTip opens over the plot.
    /// </summary>
    public class LineSeries : FrameworkElement
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            CategoryXAxis.ItemsSourceProperty.AddOwner(typeof(LineSeries));

        public static readonly DependencyProperty XAxisProperty = DependencyProperty.Register(
            nameof(XAxis), typeof(CategoryXAxis), typeof(LineSeries));

        public static readonly DependencyProperty YAxisProperty = DependencyProperty.Register(
            nameof(YAxis), typeof(NumericYAxis), typeof(LineSeries));

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public string ValueMemberPath { get; set; }

        public CategoryXAxis XAxis
        {
            get { return (CategoryXAxis)GetValue(XAxisProperty); }
            set { SetValue(XAxisProperty, value); }
        }

        public NumericYAxis YAxis
        {
            get { return (NumericYAxis)GetValue(YAxisProperty); }
            set { SetValue(YAxisProperty, value); }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(Brushes.Transparent, null, new Rect(RenderSize));
        }

        /// <summary>
        /// Gives the tooltip's content a new object whose Series is this series at each opening, so that
        /// its bindings run again for the pointer's new place.
        /// </summary>
        protected override void OnToolTipOpening(ToolTipEventArgs e)
        {
            if (ToolTip is FrameworkElement content)
            {
                content.DataContext = new { Series = this };
            }
            base.OnToolTipOpening(e);
        }
    }
}
