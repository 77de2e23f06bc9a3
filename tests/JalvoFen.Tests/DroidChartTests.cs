using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Infragistics.Controls.Charts;
using JalvoFen.Droid.Services;
using Xunit;

namespace JalvoFen.Tests
{
    /// <summary>The content screen's chart and quick view tabs (026 with the Infragistics chart views, 012) through the host's test API.</summary>
    [Collection("app")]
    public class DroidChartTests
    {
        private readonly Host host;

        public DroidChartTests(Host host)
        {
            this.host = host;
        }

        [Fact]
        public void ChartTabDrawsTheContentsTagsAsSeriesOfTheirData()
        {
            using var app = new DroidApp(host);
            app.Send("tap reportListView:1");
            app.WaitFor("TALDATRAReportDetailsActivity");

            app.Send("tap Show chart view button text");
            var screen = app.WaitFor("[0] [x] | Boiler1.Temperature");
            Assert.Contains("[1] [x] | Pump1.State", screen);
            var series = app.Chart().Series.Where(s => s.ItemsSource != null).ToList();
            Assert.Contains(series, s => s.ItemsSource.Cast<object>().Any());
            Assert.True(series.Count >= 2);
        }

        [Fact]
        public void QuickViewTabListsTheTagsWithTheirLatestValues()
        {
            using var app = new DroidApp(host);
            app.Send("tap reportListView:1");
            app.WaitFor("TALDATRAReportDetailsActivity");

            app.Send("tap Show quick view button text");
            var screen = app.WaitFor("[0] Boiler1.Temperature | 88.1");
            Assert.Contains("[1] Pump1.State | 81.8 in state | Running", screen);
        }
    }

    internal static class ChartScreens
    {
        /// <summary>The chart view shown on the current screen.</summary>
        public static DataChartView Chart(this DroidApp app)
        {
            DataChartView chart = null;
            app.OnUi(() => chart = Views(app.Get<ActivityService>().CurrentActivity.ContentView).OfType<DataChartView>().First());
            return chart;
        }

        public static IEnumerable<View> Views(View view)
        {
            yield return view;
            if (view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    foreach (var child in Views(group.GetChildAt(i)))
                        yield return child;
        }
    }
}
