// Example: a Xamarin.Forms page holding a XamDataChart (a line series over a week of readings on a category X axis and a
// numeric Y axis), a XamRadialGauge (today's reading, a warning range) and a XamSparkline (the week's readings), rendered
// the way the Android platform renders a page's views; it then reads back what the native chart, gauge and sparkline were
// given and what the engine made of it.
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.XamarinForms;
using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Charts;
using Infragistics.XamarinForms.Controls.Gauges;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Native = Infragistics.Controls;
using SolidColorBrush = Infragistics.XamarinForms.SolidColorBrush;

static class Program
{
    public class Reading
    {
        public string Day { get; set; }
        public double Temperature { get; set; }
    }

    static void Main()
    {
        Forms.Init(Android.App.Application.Context, null);

        var week = new List<Reading>
        {
            new Reading { Day = "Mon", Temperature = 71 }, new Reading { Day = "Tue", Temperature = 74 },
            new Reading { Day = "Wed", Temperature = 88 }, new Reading { Day = "Thu", Temperature = 93 },
            new Reading { Day = "Fri", Temperature = 84 },
        };

        var days = new CategoryXAxis { ItemsSource = week, Label = "Day" };
        var degrees = new NumericYAxis { Title = "Coolant (°C)" };
        var chart = new XamDataChart { HeightRequest = 240 };
        chart.Axes.Add(days);
        chart.Axes.Add(degrees);
        chart.Series.Add(new LineSeries { ItemsSource = week, XAxis = days, YAxis = degrees, ValueMemberPath = "Temperature", Title = "Coolant", Brush = new SolidColorBrush(Color.SteelBlue) });

        var gauge = new XamRadialGauge { MinimumValue = 40, MaximumValue = 120, Value = week.Last().Temperature, HeightRequest = 240 };
        gauge.Ranges.Add(new RadialGaugeRange { StartValue = 100, EndValue = 120, Brush = new SolidColorBrush(Color.Red) });

        var sparkline = new XamSparkline { ItemsSource = week, ValueMemberPath = "Temperature", VerticalAxisVisibility = Infragistics.Core.Visibility.Visible, HeightRequest = 60 };
        var labels = new List<string>();
        sparkline.FormatLabel += (s, e) => { e.Label = $"{e.Value}°C"; labels.Add(e.Label); };

        var page = new ContentPage { Title = "Engine", Content = new StackLayout { Children = { chart, gauge, sparkline } } };
        Console.WriteLine($"Page '{page.Title}': {string.Join(", ", ((StackLayout)page.Content).Children.Select(v => v.GetType().Name))}");

        var nativeChart = (Native.Charts.DataChartView)Render(chart);
        var nativeSeries = (Native.Charts.LineSeries)nativeChart.Series[0];
        var nativeY = (Native.Charts.NumericYAxis)nativeChart.Axes[1];
        Console.WriteLine($"Chart: {nativeChart.Series.Count} series, {nativeChart.Axes.Count} axes; line '{nativeSeries.Title}' reads '{nativeSeries.ValueMemberPath}' of {((System.Collections.IList)nativeSeries.ItemsSource).Count} readings");
        Console.WriteLine($"Chart Y axis range worked out from the data: {nativeY.ActualMinimumValue} to {nativeY.ActualMaximumValue}; the Forms axis reads {degrees.ActualMinimumValue} to {degrees.ActualMaximumValue}");

        var nativeGauge = (Native.Gauges.RadialGaugeView)Render(gauge);
        Console.WriteLine($"Gauge: value {nativeGauge.Value} on {nativeGauge.MinimumValue}-{nativeGauge.MaximumValue}, range {nativeGauge.Ranges[0].StartValue}-{nativeGauge.Ranges[0].EndValue}, needle at {gauge.ScaleValue(gauge.Value) * 180 / Math.PI:0.#}°");

        gauge.Value = 105;
        Console.WriteLine($"Gauge after Value = 105: native value {nativeGauge.Value}, needle at {gauge.ScaleValue(gauge.Value) * 180 / Math.PI:0.#}°");

        var nativeSparkline = (Native.Charts.SparklineView)Render(sparkline);
        nativeSparkline.Draw(new Android.Graphics.Canvas());
        Console.WriteLine($"Sparkline: reads '{nativeSparkline.ValueMemberPath}' of {((System.Collections.IList)nativeSparkline.ItemsSource).Count} readings; vertical axis labels {string.Join(" and ", labels)}; visual data {sparkline.ExportSerializedVisualData()}");
    }

    static object Render(VisualElement view)
    {
        return ((IControlRenderer)Platform.CreateRendererWithContext(view, Android.App.Application.Context)).Control;
    }
}
