using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using JalvoFen.Interfaces;
using JalvoFen.Model;
using JalvoFen.ServerSchema;
using JalvoFen.ViewModel;
using Xunit;
using static JalvoFen.Tests.Host;

namespace JalvoFen.Tests
{
    /// <summary>The rules the jobs rest on.</summary>
    [Collection("app")]
    public class RuleTests
    {
        private readonly Host host;

        public RuleTests(Host host)
        {
            this.host = host;
        }

        [Fact]
        public async Task TokenRefreshIsRetriedOnceThenFails()
        {
            await host.LogOn.RetrieveAccessToken();
            int Refreshes() => host.Server.Requests.Count(r => r.EndsWith("/oauth/token"));

            var before = Refreshes();
            host.Server.FailNextRefreshes = 1;
            await host.LogOn.ForceUpdateRefreshToken();
            Assert.Equal(before + 2, Refreshes());

            host.Server.FailNextRefreshes = 2;
            await Assert.ThrowsAsync<SGException>(() => host.LogOn.ForceUpdateRefreshToken());
            Assert.Equal(before + 4, Refreshes());
            host.Server.FailNextRefreshes = 0;
        }

        [Fact]
        public async Task RejectedRefreshTokenLogsOffAndShowsTheLogOnPage()
        {
            await host.LogOn.RetrieveAccessToken();
            var pages = host.LogOn.PagesShown;
            Get<ITokenPersistenceService>().SaveRefreshToken("revoked");

            await host.LogOn.ForceUpdateRefreshToken();

            Assert.True(host.LogOn.PagesShown > pages);
            Assert.NotEqual("revoked", Get<ITokenPersistenceService>().RetrieveRefreshToken());
            Assert.NotNull(host.Server.ValidateToken(await host.LogOn.RetrieveAccessToken()));
        }

        [Fact]
        public async Task AlertThresholdsAreReadInTheUsersCultureAndRangesNeedTwo()
        {
            var config = Get<AlertConfigurationViewModel>();
            config.Initialize(new Dictionary<string, object>
            {
                { "reportId", "content-line1" }, { "alertName", "North.Boiler1.Temperature" }, { "formattedAlertName", "Boiler 1 temperature" },
                { "typeOfAlert", AlertType.TAG }, { "threshold", "" }, { "threshold2", "" }, { "operator", "gt" }, { "IsAlertConfigured", false }
            });
            int Index(string acronym) => config.Operations.IndexOf(config.Operations.First(o => o.OperatorAcronym == acronym));
            var dialogs = Get<Dialogs>();
            var german = new CultureInfo("de-DE");

            await config.ConfigureAlert("1.234,5", null, Index("gt"), 0, german, false);
            Assert.Equal("1234.5", (string)host.Server.Data["alertSettings"].Last()["Value"]);

            var settings = host.Server.Data["alertSettings"].Count();
            await config.ConfigureAlert("warm", null, Index("gt"), 0, german, false);
            await config.ConfigureAlert("10", "", Index("wr"), 0, german, false);
            Assert.Equal(settings, host.Server.Data["alertSettings"].Count());
            Assert.Equal(new[] { "Invalid threshold error", "Invalid threshold2" }, dialogs.Messages.Skip(dialogs.Messages.Count - 2));
        }

        [Fact]
        public void TagAndCellAlertsMatchIgnoringCase()
        {
            var alerts = new Services.AlertService(Get<IJalvoFenService>());
            alerts.UpdateAlerts("r1", new List<Alert>
            {
                new Alert { TypeOfAlert = AlertType.ROW, RowName = "Boiler1", ColumnName = "Temp", ValueInAlert = "90" },
                new Alert { TypeOfAlert = AlertType.COL, ColumnName = "Flow", RowName = "Pump1", ValueInAlert = "3" }
            });

            Assert.True(alerts.IsTableReportCellInAlert("r1", "temp", "BOILER1", "90"));
            Assert.False(alerts.IsTableReportCellInAlert("r1", "temp", "boiler1", "91"));
            Assert.True(alerts.IsTableRowInAlert("r1", "pump1"));
            Assert.False(alerts.IsReportInAlert("r2"));
        }

        [Fact]
        public void TimeFramesStartAtTheRightMidnightOrMonday()
        {
            var details = new TALDATRAContentDetails { NowDatetime = new DateTime(2024, 5, 10, 15, 0, 0, DateTimeKind.Local) };

            details.UpdateContentTimeFrame(TimeframeType.Last7Days);
            Assert.Equal(new DateTime(2024, 5, 4), details.StartTime.Value.ToLocalTime());
            details.UpdateContentTimeFrame(TimeframeType.LastWeek);
            Assert.Equal((new DateTime(2024, 4, 29), new DateTime(2024, 5, 6)), (details.StartTime.Value.ToLocalTime(), details.EndTime.Value.ToLocalTime()));
            details.UpdateContentTimeFrame(TimeframeType.Last24Hours);
            Assert.Equal(new DateTime(2024, 5, 9, 15, 0, 0), details.StartTime.Value.ToLocalTime());
            Assert.Throws<ArgumentOutOfRangeException>(() => details.UpdateContentTimeFrame(TimeframeType.ThisYear));
        }

        [Fact]
        public void RecentsKeepThirtyAndMoveAReopenedOneFirst()
        {
            var recents = Get<IMostRecentlyUsedService>();
            for (var i = 0; i < 31; i++)
            {
                recents.UpdateMostRecentReportsList(new Recent { Id = "c" + i });
            }

            recents.UpdateMostRecentReportsList(new Recent { Id = "C5" });

            Assert.Equal(30, recents.MostRecentReportsList.RecentItems.Count);
            Assert.Equal(new[] { "C5", "c30", "c29" }, recents.MostRecentReportsList.RecentItems.Take(3).Select(r => r.Id));
            Assert.DoesNotContain(recents.MostRecentReportsList.RecentItems, r => r.Id == "c0");
        }

        [Fact]
        public async Task CacheReadWithAnotherKeyGivesNoPlainText()
        {
            var files = Get<IFileAccessService>();
            files.SaveFavoriteReportList("{\"FavoritesItems\":[]}");
            Assert.Equal("{\"FavoritesItems\":[]}", await files.RetrieveFavoriteReportListFromDisk());

            var keyChain = Get<IKeyChainService>();
            keyChain.SaveKeyChainValue("EncryptionKey", "another-device-key");
            try
            {
                Assert.DoesNotContain("FavoritesItems", await files.RetrieveFavoriteReportListFromDisk() ?? "");
            }
            finally
            {
                keyChain.SaveKeyChainValue("EncryptionKey", "test-device-key");
            }
        }
    }
}
