using System.Collections.Generic;
using System.Linq;
using Android.Views;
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
            using var messenger = new FreshMessenger();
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
            using var messenger = new FreshMessenger();
            using var app = new DroidApp(host);
            app.Send("tap reportListView:1");
            app.WaitFor("TALDATRAReportDetailsActivity");

            app.Send("tap Show quick view button text");
            var screen = app.WaitFor("[0] Boiler1.Temperature | 88.1");
            Assert.Contains("[1] Pump1.State | 81.8 in state | Running", screen);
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

        [Fact]
        public void ClassicReportGridShowsTheTagsValuesAndASelectedRowGoesOnTheChart()
        {
            using var messenger = new FreshMessenger();
            using var app = new DroidApp(host);
            var report = app.Get<IDataAccessService>().RetrieveReportList().Result.Data.Reports.Single(r => r.ReportId == "report-boilers");
            app.OnUi(() =>
            {
                app.Get<ICurrentlySelectedService>().Report = report;
                var current = app.Get<ActivityService>().CurrentActivity;
                current.StartActivity(new Android.Content.Intent(current, typeof(ReportDetailsActivity)));
            });
            app.WaitFor("== ReportDetailsActivity");

            app.Send("tap Show grid button text");
            app.WaitFor("SfDataGrid");
            var cells = new List<string>();
            app.OnUi(() => cells = ChartScreens.Views(app.Get<ActivityService>().CurrentActivity.ContentView).OfType<GridCell>().Select(c => c.ContentDescription).ToList());
            Assert.Equal(new[] { "Boiler 1 temperature", "81.5", "83", "86.2", "84.9", "88.1" }, cells.Where(c => c != null));

            app.OnUi(() => ChartScreens.Views(app.Get<ActivityService>().CurrentActivity.ContentView).OfType<VirtualizingCellsControl>().Last().PerformClick());
            app.Send("tap Show chart view button text");
            app.WaitFor("[0] Boiler 1 temperature");
        }
    }

    /// <summary>
    /// A messenger of the app's own for the time of a test, as a new app process has: the view models of
    /// screens that earlier tests' apps left open stay registered on the one before and hear nothing.
    /// </summary>
    internal sealed class FreshMessenger : System.IDisposable
    {
        private readonly GalaSoft.MvvmLight.Messaging.IMessenger before = GalaSoft.MvvmLight.Messaging.Messenger.Default;

        public FreshMessenger()
        {
            GalaSoft.MvvmLight.Messaging.Messenger.OverrideDefault(new GalaSoft.MvvmLight.Messaging.Messenger());
        }

        public void Dispose()
        {
            GalaSoft.MvvmLight.Messaging.Messenger.OverrideDefault(before);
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
