using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable;
using Infragistics.Portable.Controls;
using Xunit;

namespace Infragistics.Tests
{
    /// <summary>A container that runs deferred work at once and draws nowhere.</summary>
    internal class ImmediateContainer : ComponentContainer
    {
        public override RenderingContext GetRenderingContext(bool isHitContext) { return new RenderingContext(null, null); }
        public override int SetTimeout(Action action, int delay) { action(); return 0; }
        public override void ClearTimeout(int id) { }
        public override EventProxy GetEventProxy() { return new NoEvents(); }

        private class NoEvents : EventProxy
        {
            public override EventProxy Clone() { return new NoEvents(); }
            public override void Destroy() { }
            protected internal override Point GetSourceOffsets() { return new Point(0, 0); }
            public override void BindToSource(object source, string sourceId) { }
            public override void UnbindFromSource(object source, string sourceId) { }
        }
    }

    /// <summary>Stands in for the platform wrapper, which hands the adapter its data providers.</summary>
    internal class WrapperAdapter : Infragistics.Core.Controls.Charts.DataAdapters.IExternalDataSeriesAdapter
    {
        public static void Register()
        {
            Infragistics.Portable.Runtime.ExternalObjectFactory.Table[typeof(Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapter)] = o =>
                ((Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapter)o).ExternalObject = new WrapperAdapter();
        }

        public Infragistics.Core.Controls.DataSource.IDataSourceLocalDataProvider GetDataProvider(object itemsSource)
        {
            return new Infragistics.Controls.DataSource.Implementation.DataSourceLocalDataProvider { ItemsSource = itemsSource as System.Collections.IEnumerable };
        }
    }

    public class Reading
    {
        public string Label { get; set; }
        public double Value { get; set; }
        public double Limit { get; set; }
        public DateTime Time { get; set; }
    }

    public class Stamp
    {
        [TitleIntent] public string Name { get; set; }
        public DateTimeOffset At { get; set; }
    }

    public class TitleIntentAttribute : Attribute, Infragistics.Core.Controls.DataSource.IDataIntentAttribute
    {
        public string Intent { get { return "SeriesTitle"; } }
    }

    public class ChartTests
    {
        [Fact]
        public void CalloutBoxIsAsTallAsTheLayersCurrentFont()
        {
            var chart = new XamDataChart();
            chart.ProvideContainer(new ImmediateContainer { Width = 400, Height = 300 });
            var layer = new CalloutLayer();
            chart.Series.Add(layer);
            layer.ProvideContext(new RenderingContext(null, null), null);
            var view = (CalloutLayerView)layer.View;
            var none = new Infragistics.Portable.Graphics.Media.Thickness(0);
            layer.TextStyle = new FontInfo { FontSize = 30 };
            Assert.Equal(30, view.GetSizeForContent("a", none).Height);
            layer.TextStyle = new FontInfo { FontSize = 40 };
            Assert.Equal(40, view.GetSizeForContent("a", none).Height);
        }

        [Fact]
        public void ItemLegendExportsAnItemPerChild()
        {
            var legend = new ItemLegend();
            legend.Children.Add(new Infragistics.Portable.Components.UI.ContentControl());
            Assert.Single(legend.ExportVisualData().Items);
        }

        [Fact]
        public void ProvidingAContainerKeepsTheUsersPaletteAndThickness()
        {
            var chart = new CategoryChart();
            var brushes = new BrushCollection();
            chart.Brushes = brushes;
            chart.Thickness = 3;
            chart.ProvideContainer(new ImmediateContainer());
            Assert.Same(brushes, chart.Brushes);
            Assert.Equal(3, chart.Thickness);
            Assert.NotNull(chart.Outlines);
        }

        [Fact]
        public void AnalyzerDropsTheEarlierPatternsWhenTheFiltersAreReassigned()
        {
            var analyzer = new Infragistics.Core.Controls.Charts.DataAdapters.DataSeriesAdapterRunContext(new Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapter()).Analyzer;
            analyzer.IncludedProperties = new[] { "A*" };
            analyzer.IncludedProperties = new[] { "B*" };
            Assert.False(analyzer.ShouldIncludeProperty("Apple", ""));
            analyzer.IncludedProperties = null;
            analyzer.ExcludedProperties = new[] { "C*" };
            analyzer.ExcludedProperties = new[] { "D*" };
            Assert.True(analyzer.ShouldIncludeProperty("Cherry", ""));
        }

        [Fact]
        public void AnalyzerReadsOffsetDatesAndAnAllNullTitleColumn()
        {
            var context = new Infragistics.Core.Controls.Charts.DataAdapters.DataSeriesAdapterRunContext(new Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapter());
            context.PushDataSource(new Infragistics.Controls.DataSource.Implementation.DataSourceLocalDataProvider
            {
                ItemsSource = new List<Stamp> { new Stamp { At = new DateTimeOffset(2020, 1, 1, 0, 0, 0, TimeSpan.Zero) }, new Stamp { At = new DateTimeOffset(2020, 1, 2, 0, 0, 0, TimeSpan.Zero) } }
            });
            Assert.Equal("At", context.Analyzer.GetFirstDistinctDateTimeProperty(10));
            Assert.Equal("Name", context.Analyzer.GetTitleString(null, null));
        }

        [Fact]
        public void CategoryChartMakesASeriesPerValueColumn()
        {
            WrapperAdapter.Register();
            var chart = new CategoryChart();
            chart.ProvideContainer(new ImmediateContainer());
            chart.ChartType = CategoryChartType.Line;
            chart.ItemsSource = new List<Reading> { new Reading { Label = "a", Value = 3, Limit = 5 }, new Reading { Label = "b", Value = 7, Limit = 5 } };
            chart.Flush();
            Assert.Equal(new[] { "Value", "Limit" }, chart.DataChart.Series.Select(s => Assert.IsType<LineSeries>(s).ValueMemberPath));
            Assert.Equal("Label", chart.DataChart.Axes.OfType<CategoryXAxis>().Single().Label);
        }
    
        [Fact]
        public void DateTimeAxisSpansTheEarliestToTheLatestItem()
        {
            var chart = new XamDataChart();
            chart.ProvideContainer(new ImmediateContainer { Width = 400, Height = 300 });
            chart.NotifyContainerResized();
            var axis = new CategoryDateTimeXAxis { DateTimeMemberPath = "Time" };
            chart.Axes.Add(axis);
            axis.ItemsSource = new List<Reading>
            {
                new Reading { Time = new DateTime(2020, 3, 5) },
                new Reading { Time = new DateTime(2020, 1, 2) },
                new Reading { Time = new DateTime(2020, 2, 9) },
            };
            Assert.Equal(new DateTime(2020, 1, 2), axis.ActualMinimumValue);
            Assert.Equal(new DateTime(2020, 3, 5), axis.ActualMaximumValue);
        }
    
        [Fact]
        public void YAxisTakesTheDataRangeUnlessLimitsAreSet()
        {
            WrapperAdapter.Register();
            var chart = new CategoryChart();
            chart.ProvideContainer(new ImmediateContainer());
            chart.ItemsSource = new List<Reading> { new Reading { Label = "a", Value = 3, Limit = 4 }, new Reading { Label = "b", Value = 7, Limit = 4 } };
            chart.Flush();
            var y = chart.DataChart.Axes.OfType<NumericYAxis>().Single();
            Assert.True(y.ActualMinimumValue <= 3 && y.ActualMaximumValue >= 7);
            chart.YAxisMinimumValue = -20;
            chart.YAxisMaximumValue = 120;
            Assert.Equal(-20, y.ActualMinimumValue);
            Assert.Equal(120, y.ActualMaximumValue);
        }
    
        [Fact]
        public void TimeAxisInfersTheFirstGapWhenTheSpacingIsIrregular()
        {
            var start = new DateTime(2020, 1, 1);
            var hours = new[] { 0, 1, 3, 6, 10 };
            Assert.Equal(TimeSpan.FromHours(1), TimeXAxis.InferInterval(i => start.AddHours(hours[i]), hours.Length));
        }
    
        [Fact]
        public void TimeAxisLabelTakesTheWidestFormatThatFitsTheVisibleRange()
        {
            var formats = new List<TimeAxisLabelFormat>
            {
                new TimeAxisLabelFormat { Range = TimeSpan.FromDays(1), Format = "HH:mm" },
                new TimeAxisLabelFormat { Range = TimeSpan.FromDays(30), Format = "MMM dd" },
            };
            var time = new DateTime(2020, 2, 9, 13, 45, 0);
            var culture = System.Globalization.CultureInfo.InvariantCulture;
            Assert.Equal("13:45", TimeXAxis.GetLabel(time, TimeSpan.FromDays(10), formats, culture));
            Assert.Equal("Feb 09", TimeXAxis.GetLabel(time, TimeSpan.FromDays(60), formats, culture));
            Assert.Null(TimeXAxis.GetLabel(time, TimeSpan.FromHours(1), formats, culture));
        }
    }
}
