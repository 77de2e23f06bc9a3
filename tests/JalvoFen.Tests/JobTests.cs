using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using GalaSoft.MvvmLight.Views;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.Model;
using JalvoFen.ServerSchema;
using JalvoFen.Services;
using JalvoFen.ViewModel;
using JalvoFen.ViewModel.TALDATRA;
using Xunit;
using static JalvoFen.Tests.Host;

namespace JalvoFen.Tests
{
    /// <summary>One test per job group, through the app's services against the local server.</summary>
    [Collection("app")]
    public class JobTests
    {
        private readonly Host host;

        public JobTests(Host host)
        {
            this.host = host;
        }

        [Fact]
        public async Task LogOnWithPasswordGivesTheTenantTokenAndTheRegionsTenants()
        {
            var token = await host.LogOn.RetrieveAccessToken();

            var holder = Get<ITokenParsingService>().ParseAccessToken(token);
            Assert.Equal("ana.operator@plant.example", holder.UserEmail);
            Assert.Equal("tenant-north", holder.UserSelectedTenantId);
            Assert.Equal(new[] { "North Plant", "South Plant" }, (await Get<IJalvoFenService>().GetUserTenants(token, "us")).Select(t => t.TenantName));
        }

        [Fact]
        public async Task ContentListOpensFavouritesAndRecents()
        {
            var list = Get<ReportListViewModel>();
            await list.Refresh();
            Assert.Equal(new[] { "Boilers", "Line 1 overview" }, list.FilteredReports.Select(r => r.Name1));

            var line = list.FilteredReports.Single(r => r.Name1 == "Line 1 overview");
            await list.ToggleFavorite(line);
            await list.OnReportSelected(line);

            var again = Get<ReportListViewModel>();
            await again.Refresh();
            Assert.Equal("Line 1 overview", again.FilteredFavoriteList.Single().Name1);
            Assert.Equal("content-line1", again.MostRecentReports.First().Id);
            Assert.Equal("TALDATRAReportDetail", Get<Navigation>().CurrentPageKey);
            await again.ToggleFavorite(again.FilteredFavoriteList.Single());
        }

        [Fact]
        public async Task OpenedContentLoadsTagsValuesAndStates()
        {
            await OpenLine1();
            var details = Get<ICurrentlySelectedService>().TALDATRADataService.CurrentContentDetails;

            var analog = (TALDATRAAnalogTag)details.GetTag("North.Boiler1.Temperature");
            Assert.Equal(new[] { 81.5, 83.0, 86.2, 84.9, 88.1 }, analog.Values.Select(v => v.Value));
            var state = (TALDATRAStringTag)details.GetTag("North.Pump1.State");
            Assert.Equal(3, state.StateTransitionsSeries.Transitions.Count);
            var timing = Get<IChartSeriesCreator>().CreateTimingDiagramSeries(details.EndTime.Value, state);
            Assert.Equal(new[] { "Running", "Stopped" }, timing.Select(s => s.StateName).Where(n => !string.IsNullOrEmpty(n)).Distinct().OrderBy(s => s));
            Assert.Equal(5, Get<IChartSeriesCreator>().CreateLineSerie(analog).Values.Count);

            var selected = Get<ICurrentlySelectedService>();
            var quickView = new TALDATRAQuickViewModel(Get<ILocalizationService>(), Get<IAlertService>(), Get<IAnalytics>(), selected.TALDATRASelectionService, selected.TALDATRADataService, Get<IReportDataProcessor>());
            quickView.Setup();
            Assert.Equal(2, quickView.Tags.Count);
            Assert.Equal("88.1", quickView.Tags.OfType<TALDATRAAnalogTagViewModel>().Single().LastValue);
            quickView.Cleanup();
        }

        [Fact]
        public async Task ClassicTagReportShowsItsTagsGridRowsAndChart()
        {
            var selected = Get<ICurrentlySelectedService>();
            selected.Report = (await Get<IDataAccessService>().RetrieveReportList()).Data.Reports.Single(r => r.ReportId == "report-boilers");
            var selection = Get<ISelectionService>();
            var details = IOCManager.Container.Resolve<ReportDetailsViewModel>(new NamedParameter("selectionService", selection));
            var quickView = ReportDetailsDisplayViewModelFactory.CreateQuickViewViewModel(details, selection);
            var grid = ReportDetailsDisplayViewModelFactory.CreateGridViewViewModel(ReportType.Tag, details, selection);
            var chart = new ChartViewModel(details, selection, Get<ILocalizationService>(), selected, Get<IDateFormatterService>(), Get<IDataAccessService>(), Get<IAnalytics>(), Get<IChartSeriesCreator>(), Get<INavigationService>(), Get<IDialogService>());
            var rowsShown = new TaskCompletionSource<bool>();
            details.DataChanged += (s, e) => rowsShown.TrySetResult(true);

            await quickView.Refresh();
            await rowsShown.Task.WaitAsync(TimeSpan.FromSeconds(30));

            var tag = (AnalogTagViewModel)quickView.Tags.Single();
            Assert.Equal("88.1", tag.LastValue);
            Assert.Equal(new[] { 81.5, 83.0, 86.2, 84.9, 88.1 }, tag.Values);
            Assert.Equal("Outlet temperature of boiler 1", grid.ReportData.Rows.Single().RowData.Information);
            Assert.True(details.ReportMetadata.IsClassicContent);
            quickView.OnTagSelected(tag);
            Assert.Equal(5, chart.Series.Single().Values.Count);
        }

        [Fact]
        public async Task CommentIsSavedAndShownOnTheChart()
        {
            var comment = new CommentViewModel { FQN = "North.Boiler1.Temperature", CommentText = "Valve checked", TimeStampUTC = DateTime.UtcNow.AddMinutes(-5), IsPrivate = true };
            await comment.Save();

            var comments = await Get<IDataAccessService>().RetrieveChartComments(new[] { "North.Boiler1.Temperature" }, DateTime.UtcNow.AddHours(-1), DateTime.UtcNow);
            Assert.Equal(DataAccessState.LoadedOnlineData, comments.DataAccessState);
            Assert.Contains("Valve checked", comments.Data.TagComments.Single().CommentSeries.Select(c => c.Text));
        }

        [Fact]
        public async Task AlertsAreListedConfiguredAndMultiTagAlertsKept()
        {
            var alerts = await Get<IAlertListService>().RetrieveAlertList();
            Assert.Equal("North.Boiler1.Temperature", alerts.Data.Alerts.Single().RowName);

            var token = await host.LogOn.RetrieveAccessToken();
            var alertService = Get<IAlertService>();
            await alertService.ConfigureTagAlertSetting("content-line1", "North.Pump1.State", "Stopped", null, "=", token, AlertType.STRINGTAG, true);
            Assert.Equal("Stopped", (string)host.Server.Data["alertSettings"].Single(s => (string)s["Row"] == "North.Pump1.State")["Value"]);

            await alertService.CreatedMultiTagAlert(token, new MultiTagAlert { Name = "Pump and boiler" });
            Assert.Equal(2, (await Get<IDataAccessService>().RetrieveMultiTagAlertList()).Data.multiTagAlerts.Count);
            Assert.True(await alertService.DeleteMutliTagsAlert(token, "Pump and boiler"));
            Assert.False(await alertService.DeleteMutliTagsAlert(token, "Pump and boiler"));
        }

        [Fact]
        public async Task QuietHoursAreSavedPerWeekday()
        {
            var settings = Get<IUserSettingsService>();
            await settings.RefreshSettings();
            await settings.Update(3, new AcceptNotificationsPeriod { DayOfWeek = 3, Never = true });

            await settings.RefreshSettings();
            Assert.True(settings.GetNotificationSettingPeriodForDayOfWeek(3).Never);
            Assert.False(settings.GetNotificationSettingPeriodForDayOfWeek(4).Never);
        }

        [Fact]
        public async Task OfflineTheEncryptedCacheIsUsed()
        {
            var data = Get<IDataAccessService>();
            await data.RetrieveReportList();
            var connectivity = Get<Connectivity>();
            connectivity.Online = false;
            try
            {
                var cached = await data.RetrieveReportList();
                Assert.Equal(DataAccessState.LoadedCachedData, cached.DataAccessState);
                Assert.Equal(2, cached.Data.Reports.Count);
            }
            finally
            {
                connectivity.Online = true;
            }

            Assert.DoesNotContain("Line 1 overview", File.ReadAllText(Path.Combine(Host.Folder, "ReportList")));
        }

        internal static async Task OpenLine1()
        {
            Get<Dialogs>().Messages.Clear();
            await Get<IDataAccessService>().RetrieveReportList();
            Get<ICurrentlySelectedService>().Setup();
            await Get<IContentService>().OpenContent("content-line1", ContentType.Chart, "Line 1 overview");
            await Get<ICurrentlySelectedService>().TALDATRADataService.RefreshContent(false);
            Assert.Empty(Get<Dialogs>().Messages);
        }
    }
}
