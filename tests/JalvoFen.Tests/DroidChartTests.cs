using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Widget;
using Infragistics.Controls.Charts;
using JalvoFen.Droid.Activities.ReportDetails;
using JalvoFen.Droid.Services;
using JalvoFen.Interfaces;
using Syncfusion.SfDataGrid;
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
            Assert.Equal(5, series.Single(s => s.Name == "North.Boiler1.Temperature").ItemsSource.Cast<object>().Count());
            Assert.Contains(series, s => s.Name == "North.Pump1.State" && s.ItemsSource.Cast<object>().Any());

            // With the chart laid out at its share of the screen, the refresh centres the cursor and puts the seeded
            // comment (half an hour ago: the middle) and alarm on the chart.
            var chart = app.Chart();
            int Left(View v) => ((FrameLayout.LayoutParams)v.LayoutParameters).LeftMargin;
            View cursor = null, comment = null;
            for (var until = System.DateTime.UtcNow.AddSeconds(60); comment == null || Left(cursor) != chart.Width / 2 || !chart.Series.Any(s => s.Name == "alarm-1"); System.Threading.Thread.Sleep(50))
            {
                Assert.True(System.DateTime.UtcNow < until, app.Screen);
                app.OnUi(() =>
                {
                    cursor = ChartScreens.Views((View)chart.Parent).First(v => v.GetType() == typeof(View));
                    comment = ChartScreens.Views(app.Get<ActivityService>().CurrentActivity.ContentView).OfType<ImageButton>().FirstOrDefault(b => b.Tag?.ToString().Contains("Burner adjusted") == true);
                });
            }

            Assert.InRange(Left(comment), chart.Width / 2 - 20, chart.Width / 2);

            // The legend gives each tag's value at the cursor: the state tag's state then.
            app.WaitFor("[1] [x] | Pump1.State | Running");
        }

        [Fact]
        public void QuickViewTabListsTheTagsWithTheirLatestValues()
        {
            using var app = new DroidApp(host);
            app.Send("tap reportListView:1");
            app.WaitFor("TALDATRAReportDetailsActivity");

            app.Send("tap Show quick view button text");
            var screen = app.WaitFor("[0] Boiler1.Temperature | 88.1");
            Assert.Contains("[1] Pump1.State | 75 in state | Running", screen);
        }
    }

    [Collection("app")]
    public class DroidClassicReportTests
    {
        private readonly Host host;

        public DroidClassicReportTests(Host host)
        {
            this.host = host;
        }

        /// <summary>Opens the classic report screen on the boilers report, as the notification handler does.</summary>
        private static void OpenClassicReport(DroidApp app)
        {
            var report = app.Get<IDataAccessService>().RetrieveReportList().Result.Data.Reports.Single(r => r.ReportId == "report-boilers");
            app.OnUi(() =>
            {
                app.Get<ICurrentlySelectedService>().Report = report;
                var current = app.Get<ActivityService>().CurrentActivity;
                current.StartActivity(new Android.Content.Intent(current, typeof(ReportDetailsActivity)));
            });
            app.WaitFor("== ReportDetailsActivity");
        }

        [Fact]
        public void ClassicReportGridShowsTheTagsValuesAndASelectedRowGoesOnTheChart()
        {
            using var app = new DroidApp(host);
            OpenClassicReport(app);

            app.Send("tap Show grid button text");
            app.WaitFor("SfDataGrid");
            var cells = new List<string>();
            app.OnUi(() => cells = ChartScreens.Views(app.Get<ActivityService>().CurrentActivity.ContentView).OfType<GridCell>().Select(c => c.ContentDescription).ToList());
            Assert.Equal(new[] { "Boiler 1 temperature", "81.5", "83", "86.2", "84.9", "88.1" }, cells.Where(c => c != null));

            app.OnUi(() => ChartScreens.Views(app.Get<ActivityService>().CurrentActivity.ContentView).OfType<VirtualizingCellsControl>().Last().PerformClick());
            app.Send("tap Show chart view button text");
            app.WaitFor("[0] Boiler 1 temperature");
        }

        [Fact]
        public void ClassicQuickViewTagLongPressOffersItsAlert()
        {
            using var app = new DroidApp(host);
            OpenClassicReport(app);

            app.Send("tap Show quick view button text");
            app.WaitFor("Boiler 1 temperature");
            app.Send("longtap reportDetailsTagListView:0");

            app.WaitFor("#AlertTextView \"" + app.Get<ILocalizationService>().Localize("AddAlert") + "\"");
        }
    }

    /// <summary>
    /// A messenger of the app's own for the time of a test, as a new app process has: the view models of
    /// screens that earlier tests' apps left open stay registered on the one before and hear nothing.
    /// </summary>
    internal static class ChartScreens
    {
        /// <summary>The chart view of the current screen's chart tab (the quick view's rows beside it draw sparklines on chart views too).</summary>
        public static DataChartView Chart(this DroidApp app)
        {
            DataChartView chart = null;
            app.OnUi(() => chart = Views(app.Get<ActivityService>().CurrentActivity.FindViewById(JalvoFen.Droid.Resource.Id.ReportDetailsChartLayout)).OfType<DataChartView>().First());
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
