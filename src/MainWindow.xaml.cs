/*
 * Builds a chart window: the constructor makes random-walk series data and a matching list of axis
 * labels, and binds each to the chart and to the x axis. The converter turns the axis into the
 * label of the category under the mouse. It maps the pointer's x position through the chart's zoom
 * window back to an item index.
 */
using Infragistics.Controls.Charts;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Data;
using System.Windows;
using Infragistics.Windows;

namespace LineSeriesToolTip
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            // Generate chart and axis data
            var chartData = ChartData.GenerateData(10);

            // Holds one entry per chart item, so an index the converter finds in this list matches
            // the series item at that position.
            var axisData = new ObservableCollection<AxisData>();
            // One label for each data point.
            for (int i = 0; i < chartData.Count; i++)
            {
                axisData.Add(new AxisData { Index = i, Label = "Item " + i, Date = DateTime.Now.AddDays(i) });
            }

            // The series and the x axis get separate data contexts: the series read the values,
            // while the axis reads its labels from axisData.
            xamDataChart1.DataContext = chartData;
            xAxis.DataContext = axisData;
        }
    }

    public class AxisCoordinateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var axis = value as CategoryXAxis;
            // The viewport spans the axis width and the chart height. Together with WindowRect, it
            // lets the scaler undo zoom and pan, so the result is an item position rather than a
            // pixel.
            var viewportRect = new Rect(0, 0, axis.ActualWidth, axis.SeriesViewer.ActualHeight);
            var windowRect = axis.SeriesViewer.WindowRect;
            var cp = Utilities.GetDescendantFromType(
                    axis.SeriesViewer, typeof(ContentPresenter), false) as ContentPresenter;
            // The pointer is measured relative to the first ContentPresenter inside the chart, the
            // same space as the viewport.
            Point mousePosition = Mouse.GetPosition(cp);
            var px = axis.GetUnscaledValue(mousePosition.X, new ScalerParams(
                windowRect, viewportRect, axis.IsInverted));
            // The cast truncates the fractional position, so 3.7 selects the item at index 3.
            var item = axis.ItemsSource.Cast<AxisData>().ElementAt((int) px);
            return item.Label;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class ChartData
    {
        public double Value1 { get; set; }
        public double Value2 { get; set; }
        public double Value3 { get; set; }

        public static ObservableCollection<ChartData> GenerateData(int count)
        {
            var data = new ObservableCollection<ChartData>();
            var r = new Random();
            // The first point's three values are whole numbers from 20 to 39, since Next excludes
            // its upper bound.
            var dp = new ChartData { Value1 = r.Next(20, 40), Value2 = r.Next(20, 40), Value3 = r.Next(20, 40) };
            data.Add(dp);

            for (int i = 1; i < count; i++)
            {
                var dp2 = new ChartData();

                // One coin flip per step moves all three values the same way, each by its own
                // amount below 1. For example, 30 becomes 30.4 or 29.6.
                if (r.NextDouble() > .5)
                {
                    dp2.Value1 = data[i - 1].Value1 + r.NextDouble();
                    dp2.Value2 = data[i - 1].Value2 + r.NextDouble();
                    dp2.Value3 = data[i - 1].Value3 + r.NextDouble();
                }
                else
                {
                    dp2.Value1 = data[i - 1].Value1 - r.NextDouble();
                    dp2.Value2 = data[i - 1].Value2 - r.NextDouble();
                    dp2.Value3 = data[i - 1].Value3 - r.NextDouble();
                }
                data.Add(dp2);
            }

            return data;
        }
    }

    public class AxisData
    {
        public int Index { get; set; }
        public string Label { get; set; }
        public DateTime Date { get; set; }
    }
}
