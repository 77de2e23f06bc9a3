using System.Collections.Generic;
using Infragistics.XamarinForms;
using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Charts;
using Xamarin.Forms.Platform.Android;
using Xunit;
using Native = Infragistics.Controls.Charts;

namespace Infragistics.XF.Tests
{
    public class ChartTests
    {
        public class Reading
        {
            public string Day { get; set; }
            public double Value { get; set; }
        }

        private static readonly List<Reading> Data = new List<Reading> { new Reading { Day = "Mon", Value = 10 }, new Reading { Day = "Tue", Value = 35 }, new Reading { Day = "Wed", Value = 20 } };

        private static T Render<T>(Xamarin.Forms.VisualElement element)
        {
            Xamarin.Forms.Forms.Init(Android.App.Application.Context, null);
            return (T)((IControlRenderer)Platform.CreateRendererWithContext(element, Android.App.Application.Context)).Control;
        }

        [Fact]
        public void DataChartSeriesAndAxesReachTheEngineThroughTheRenderer()
        {
            var x = new CategoryXAxis { ItemsSource = Data, Label = "Day" };
            var y = new NumericYAxis();
            var chart = new XamDataChart();
            chart.Axes.Add(x);
            chart.Axes.Add(y);
            chart.Series.Add(new LineSeries { ItemsSource = Data, XAxis = x, YAxis = y, ValueMemberPath = "Value", Brush = new SolidColorBrush(Xamarin.Forms.Color.Blue) });

            var native = Render<Native.DataChartView>(chart);

            var series = (Native.LineSeries)native.Series[0];
            Assert.Equal("Value", series.ValueMemberPath);
            Assert.Same(native.Axes[0], series.XAxis);
            Assert.Equal(35, ((Native.NumericYAxis)native.Axes[1]).ActualMaximumValue);
        }

        [Fact]
        public void FormsAxisTakesTheRangeWorkedOutFromTheData()
        {
            var x = new CategoryXAxis { ItemsSource = Data, Label = "Day" };
            var y = new NumericYAxis();
            var chart = new XamDataChart();
            chart.Axes.Add(x);
            chart.Axes.Add(y);
            var series = new LineSeries { ItemsSource = Data, XAxis = x, YAxis = y, ValueMemberPath = "Value" };
            chart.Series.Add(series);
            Render<Native.DataChartView>(chart);

            Assert.Equal(35, y.ActualMaximumValue);

            series.ItemsSource = new List<Reading> { new Reading { Day = "Thu", Value = 480 }, new Reading { Day = "Fri", Value = 910 } };

            Assert.Equal(450, y.ActualMinimumValue);
            Assert.Equal(950, y.ActualMaximumValue);
        }

        [Fact]
        public void SparklineDrawsTheValuesOfItsItemsThroughItsView()
        {
            var sparkline = new XamSparkline { ItemsSource = Data, ValueMemberPath = "Value", VerticalAxisVisibility = Infragistics.Core.Visibility.Visible };
            var labels = new List<object>();
            sparkline.FormatLabel += (s, e) => labels.Add(e.Value);

            var native = Render<Native.SparklineView>(sparkline);
            native.Draw(new Android.Graphics.Canvas());
            Assert.Equal(new object[] { 35.0, 10.0 }, labels);

            labels.Clear();
            sparkline.ItemsSource = new List<Reading> { new Reading { Value = -4 }, new Reading { Value = 7 } };
            native.Draw(new Android.Graphics.Canvas());
            Assert.Equal(new object[] { 7.0, -4.0 }, labels);
            Assert.Equal("{ count: 2, minimum: -4, maximum: 7 }", sparkline.ExportSerializedVisualData());
        }

        [Fact]
        public void CategoryChartSettingsReachItsNativeChartAndItsSeriesComeBack()
        {
            var chart = new XamCategoryChart { ItemsSource = Data, YAxisMaximumValue = 1000, ChartType = CategoryChartType.Spline };
            chart.MarkerTypes = (MarkerTypeCollection)new MarkerTypeCollectionConverter().ConvertFromInvariantString("Unset");

            var native = Render<Native.CategoryChartView>(chart);

            Assert.Equal(Native.CategoryChartType.Spline, native.ChartType);
            Assert.Equal(1000, native.YAxisMaximumValue);
            Assert.Single(chart.DataChart.Series);
        }
    }
}
