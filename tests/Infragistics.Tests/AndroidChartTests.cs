using System.Collections.Generic;
using Infragistics.Controls.Charts;
using Xunit;

namespace Infragistics.Tests
{
    /// <summary>The Android data chart view (012) over the engine chart.</summary>
    public class AndroidChartTests
    {
        public class Point { public string Label { get; set; } public double Value { get; set; } }

        [Fact]
        public void SeriesAndAxesAddedToTheViewReachTheEngineChartWithTheirData()
        {
            var data = new List<Point> { new Point { Label = "a", Value = 3 }, new Point { Label = "b", Value = 40 }, new Point { Label = "c", Value = 12 } };
            var view = new DataChartView(Android.App.Application.Context);
            var x = new CategoryXAxis { ItemsSource = data, Label = "Label" };
            var y = new NumericYAxis();
            var series = new LineSeries { ItemsSource = data, ValueMemberPath = "Value", XAxis = x, YAxis = y };
            view.Axes.Add(x);
            view.Axes.Add(y);
            view.Series.Add(series);

            var engine = view.Implementation.Series[0];
            Assert.Same(series.Implementation, engine);
            Assert.Same(view.Implementation, engine.SeriesViewer);
            Assert.Same(series, view.Series[0]);
            Assert.Same(y, series.YAxis);
            Assert.Equal(3, ((Infragistics.Controls.Charts.Implementation.LineSeries)engine).ValueColumn.Count);
            Assert.True(y.ActualMinimumValue <= 3 && y.ActualMaximumValue >= 40);
        }

        [Fact]
        public void CompositeToolTipPlacedRelativelyMovesOnceItHasAParent()
        {
            var context = Android.App.Application.Context;
            var content = new ChartCompositeToolTipContent(null, context);
            content.UpdateRelativePosition(5, 6);
            new Android.Widget.FrameLayout(context).AddView((Android.Views.View)content.NativeContent);
            content.UpdateRelativePosition(7, 8);

            var placed = (Android.Widget.FrameLayout.LayoutParams)((Android.Views.View)content.NativeContent).LayoutParameters;
            Assert.Equal((7, 8), (placed.LeftMargin, placed.TopMargin));
        }

        [Fact]
        public void ShownRenderingContainerIsAddedToTheWindow()
        {
            var container = new RenderingContainer(Android.App.Application.Context);
            var window = (Android.Views.View)container.CurrentContent;
            container.EnsureShown();
            try { Assert.Contains(window, Android.Views.WindowManager.Shown(null)); }
            finally { new Android.Views.WindowManager().RemoveView(window); }
        }
    }
}
