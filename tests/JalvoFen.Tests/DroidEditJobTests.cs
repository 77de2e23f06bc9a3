using System;
using System.Linq;
using JalvoFen.Interfaces;
using Newtonsoft.Json.Linq;
using Xunit;

namespace JalvoFen.Tests
{
    /// <summary>Content search, tag search, tag information, editing and deleting content, from the app's launcher through the host's test API, against the local server.</summary>
    [Collection("app")]
    public class DroidEditJobTests
    {
        private readonly Host host;

        public DroidEditJobTests(Host host)
        {
            this.host = host;
        }

        [Fact]
        public void ContentListSearchAsksTheServer()
        {
            using var app = new DroidApp(host);
            int Searches() => host.Server.Requests.ToList().Count(r => r.EndsWith("/GetContentSearchResults"));
            var before = Searches();
            app.Send("type searchEditText overview");

            Assert.DoesNotContain("[1]", app.WaitFor("[0] Line 1 overview"));
            Assert.Equal(before + 1, Searches());
        }

        [Fact]
        public void TagSearchWithOneMatchOffersItForANewAlert()
        {
            using var app = new DroidApp(host);
            app.Send("tap alertsTabButton");
            app.Send("tap addAlertButton");
            app.WaitFor("[2] North.Boiler2.Pressure");
            app.Send("type searchBar Boiler2");

            Assert.DoesNotContain("[1] ", app.WaitFor("[0] North.Boiler2.Pressure"));
            app.Send("tap North.Boiler2.Pressure");
            app.Send("tap Add");
            app.WaitFor("[0] North.Boiler2.Pressure | ");
        }

        [Fact]
        public void ContentWithAddedTagsIsLeftForTheList()
        {
            using var app = new DroidApp(host);
            app.Send("tap Line 1 overview");
            app.WaitFor("TALDATRAReportDetailsActivity");
            app.Send("tap Show quick view button text");
            app.Send("tap report_details_tag_add");
            app.WaitFor("[2] North.Boiler2.Pressure");
            app.Send("tap North.Boiler2.Pressure");
            app.Send("tap Add");
            app.WaitFor("[2] Boiler2.Pressure | ");

            Assert.Contains("== MainActivity", app.Send("back"));
        }

        [Fact]
        public void SavedContentIsEditedInPlaceWithItsAssetAndReopensOnItsTimeFramesRange()
        {
            JToken Line1() => host.Server.Data["content"].Single(c => (string)c["Id"] == "content-line1");
            var seeded = Line1().DeepClone();
            var count = host.Server.Data["content"].Count();
            try
            {
                using var app = new DroidApp(host);
                app.Send("tap Line 1 overview");
                app.WaitFor("TALDATRAReportDetailsActivity");
                app.Send("menu TimeFilterMenuItem");
                app.Send("tap 5");
                app.WaitFor("#title2 \"Last week\"");
                app.Send("menu SaveContentMenuItem");
                Assert.Contains("#linkToAsset \"Boiler 1\"", app.WaitFor("#autosaveContentName \"Line 1 overview\""));
                app.Send("type autosaveContentName Line 1 last week");
                app.Send("tap " + app.Get<ILocalizationService>().Localize("SaveContentButton"));
                DroidApp.Until(() => (string)Line1()["ReportNameLine1"] == "Line 1 last week");
                Assert.Equal(count, host.Server.Data["content"].Count());
                Assert.Equal((string)seeded["AssetId"], (string)Line1()["AssetId"]);

                // Back on the list (reloaded), it opens on the time frame it was saved with: last week's range (ending on Monday), its state tag charted.
                app.Send("back");
                app.Send("tap alertsTabButton");
                app.Send("tap contentTabButton");
                app.WaitFor("[1] Line 1 last week");
                app.Send("tap Line 1 last week");
                Assert.Contains("#title2 \"Last week\"", app.WaitFor("#title1 \"Line 1 last week\""));
                var lastWeek = new Model.TALDATRAContentDetails();
                lastWeek.UpdateContentTimeFrame(TimeframeType.LastWeek);
                Assert.DoesNotContain("Unexpected error", app.WaitFor("Pump1.State | Running"));
                Assert.Equal(lastWeek.EndTime, app.Get<ICurrentlySelectedService>().TALDATRADataService.CurrentContentDetails.EndTime?.ToUniversalTime());
            }
            finally
            {
                Line1().Replace(seeded);
            }
        }

        [Fact]
        public void NewContentIsSavedWithTheAssetPickedOnItsSavePage()
        {
            JToken Saved() => host.Server.Data["content"].SingleOrDefault(c => (string)c["ReportNameLine1"] == "Boiler 2 watch");
            try
            {
                using var app = new DroidApp(host);
                app.Send("push TypeOfAlert=TAG RowName=North.Boiler2.Pressure Message=Boiler 2 pressure above 12 bar");
                app.WaitFor("notification:0");
                app.Send("tap notification:0");
                app.WaitFor("#title1 \"North.Boiler2.Pressure\"");
                app.Send("menu SaveContentMenuItem");
                app.WaitFor("#autosaveContentName");
                app.Send("tap linkToAsset");
                app.Send("type autosearchBar Boiler");
                app.WaitFor("[0] Boiler 1");
                app.Send("tap Boiler 1");
                app.WaitFor("#linkToAsset \"Boiler 1\"");
                app.Send("type autosaveContentName Boiler 2 watch");
                app.Send("tap " + app.Get<ILocalizationService>().Localize("SaveContentButton"));

                DroidApp.Until(() => Saved() != null);
                Assert.Equal((string)host.Server.Data["assets"][0]["Id"], (string)Saved()["AssetId"]);
                app.WaitFor("#title1 \"Boiler 2 watch\"");
                app.Send("tap Show quick view button text");
                Assert.DoesNotContain("[1] Boiler2.Pressure", app.WaitFor("[0] Boiler2.Pressure"));
            }
            finally
            {
                Saved()?.Remove();
            }
        }

        [Fact]
        public void QuickViewTagLongPressOpensItsInformation()
        {
            using var app = new DroidApp(host);
            app.Send("tap reportListView:1");
            app.WaitFor("TALDATRAReportDetailsActivity");
            app.Send("tap Show quick view button text");
            app.WaitFor("[1] Pump1.State");
            app.Send("longtap tagReportTagList:1");
            app.Send("tap " + app.Get<ILocalizationService>().Localize("ViewInfo"));

            Assert.Contains("#InfoTextView \"North.Pump1.State\"", app.WaitFor("== InformationActivity"));
        }

        [Fact]
        public void AlertMenuClosedWithBackOpensAgainAndAsksToConfirmSuspend()
        {
            using var app = new DroidApp(host);
            var text = app.Get<ILocalizationService>();
            app.Send("tap alertsTabButton");
            app.WaitFor("Boiler overheat");
            app.Send("longtap Boiler overheat");
            app.Send("tap Edit alert");
            app.WaitFor("more_menu_vertical.png");
            app.Send("tap more_menu_vertical.png");
            Assert.Contains("AddMultiTagAlert", app.Send("back"));

            app.Send("tap more_menu_vertical.png");
            app.Send("tap " + text.Localize("SuspendAlert"));
            app.WaitFor("dialog: " + text.Localize("SuspendAlertConfirmationTitle"));
            // The dialog takes the taps: the page's menu under it doesn't open.
            Assert.DoesNotContain("AlertMenu", app.Send("tap more_menu_vertical.png"));
            app.Send("tap " + text.Localize("AlertCancelButton"));
        }

        [Fact]
        public void ContentIsDeletedFromItsScreenOnceConfirmed()
        {
            var spare = new JObject { ["Id"] = "content-spare", ["SourceEntityId"] = "content-spare", ["ReportNameLine1"] = "Spare overview", ["ContentType"] = 1, ["TenantId"] = "tenant-north", ["tags"] = new JArray("North.Boiler1.Temperature") };
            ((JArray)host.Server.Data["content"]).Add(spare);
            try
            {
                using var app = new DroidApp(host);
                app.Send("tap Spare overview");
                app.WaitFor("TALDATRAReportDetailsActivity");
                app.Send("menu DeleteContentMenuItem");
                app.Send("tap " + app.Get<ILocalizationService>().Localize("Continue"));

                // Back on the list, which no longer has it.
                for (var until = DateTime.UtcNow.AddSeconds(60); app.Send("wait 50").Contains("Spare overview");)
                {
                    Assert.True(DateTime.UtcNow < until, app.Screen);
                }

                Assert.Contains("[1] Line 1 overview", app.Screen);
                Assert.Null(spare.Parent);
            }
            finally
            {
                if (spare.Parent != null) spare.Remove();
            }
        }
    }
}
