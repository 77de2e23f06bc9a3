// Stand-in for Syncfusion's SfChart (Syncfusion.SfChart.XForms): a chart that holds its axes, series, legend and
// behaviours; a series takes its points from ItemsSource through XBindingPath/YBindingPath. Nothing is drawn: a double
// tap on the chart reaches its behaviours as the renderer's touch handling would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using Xamarin.Forms;

namespace Syncfusion.SfChart.XForms
{
    public class SfChart : View
    {
        public SfChart()
        {
            ChartBehaviors.CollectionChanged += (s, e) => { foreach (ChartBehavior b in ChartBehaviors) b.Chart = this; };
            var doubleTap = new TapGestureRecognizer { NumberOfTapsRequired = 2 };
            doubleTap.Tapped += (s, e) => { foreach (var b in ChartBehaviors) b.OnDoubleTap(0, 0); };
            GestureRecognizers.Add(doubleTap);
        }

        public ChartAxis PrimaryAxis { get; set; }
        public RangeAxisBase SecondaryAxis { get; set; }
        public ChartLegend Legend { get; set; }
        public ObservableCollection<ChartSeries> Series { get; } = new ObservableCollection<ChartSeries>();
        public ObservableCollection<ChartBehavior> ChartBehaviors { get; } = new ObservableCollection<ChartBehavior>();
    }

    public abstract class ChartAxis
    {
        public ChartAxisTitle Title { get; set; } = new ChartAxisTitle();
        public bool OpposedPosition { get; set; }
        public double ZoomFactor { get; set; } = 1;
        public double ZoomPosition { get; set; }
    }

    public class ChartAxisTitle
    {
        public string Text { get; set; }
    }

    public class CategoryAxis : ChartAxis
    {
    }

    public abstract class RangeAxisBase : ChartAxis
    {
    }

    public class NumericalAxis : RangeAxisBase
    {
    }

    public abstract class ChartSeries
    {
        public IEnumerable ItemsSource { get; set; }
        public string XBindingPath { get; set; }
        public string YBindingPath { get; set; }
        public string Label { get; set; }
        public bool IsVisibleOnLegend { get; set; }

        /// <summary>The (x, y) points the series plots: each item's XBindingPath and YBindingPath properties.</summary>
        public IEnumerable<(object X, object Y)> Points
        {
            get
            {
                if (ItemsSource == null) yield break;
                foreach (var item in ItemsSource)
                    yield return (Read(item, XBindingPath), Read(item, YBindingPath));
            }
        }

        static object Read(object item, string path) =>
            string.IsNullOrEmpty(path) ? null : item?.GetType().GetProperty(path, BindingFlags.Public | BindingFlags.Instance)?.GetValue(item);
    }

    public class LineSeries : ChartSeries
    {
        public RangeAxisBase YAxis { get; set; }
    }

    public enum ChartLegendOverflowMode
    {
        Scroll,
        Wrap
    }

    public class ChartLegend
    {
        public bool ToggleSeriesVisibility { get; set; }
        public ChartLegendOverflowMode OverflowMode { get; set; }
    }

    public abstract class ChartBehavior
    {
        public SfChart Chart { get; internal set; }

        internal virtual void OnDoubleTap(float pointX, float pointY)
        {
        }
    }

    public class ChartZoomPanBehavior : ChartBehavior
    {
        /// <summary>Shows the whole range again on every axis of the chart.</summary>
        public void Reset()
        {
            if (Chart == null) return;
            var axes = new List<ChartAxis> { Chart.PrimaryAxis, Chart.SecondaryAxis };
            foreach (var s in Chart.Series) if (s is LineSeries line) axes.Add(line.YAxis);
            foreach (var axis in axes)
            {
                if (axis == null) continue;
                axis.ZoomFactor = 1;
                axis.ZoomPosition = 0;
            }
        }
    }

    public enum TrackballActivationMode
    {
        Touch,
        LongPress,
        None
    }

    public class ChartTrackballBehavior : ChartBehavior
    {
        public TrackballActivationMode ActivationMode { get; set; }
        public bool ShowLabel { get; set; }
        public bool ShowLine { get; set; }
    }

    public class ChartTooltipBehavior : ChartBehavior
    {
        internal override void OnDoubleTap(float pointX, float pointY) => DoubleTap(pointX, pointY);

        protected virtual void OnTouchDown(float pointX, float pointY)
        {
        }

        protected virtual void OnTouchMove(float pointX, float pointY)
        {
        }

        protected virtual void OnTouchUp(float pointX, float pointY)
        {
        }

        protected virtual void DoubleTap(float pointX, float pointY)
        {
        }

        /// <summary>Shows the tooltip at the point (the stand-in draws none).</summary>
        public void Show(float pointX, float pointY, bool canAnimate)
        {
        }
    }
}
