using System;
using System.Linq;
using Android.Webkit;
using JalvoFen.Droid.Services;
using JalvoFen.Interfaces;
using Newtonsoft.Json.Linq;
using Xunit;

namespace JalvoFen.Tests
{
    /// <summary>More jobs of the Android head, from the app's launcher through the host's test API, against the local server.</summary>
    [Collection("app")]
    public class DroidMoreJobTests
    {
        private readonly Host host;

        public DroidMoreJobTests(Host host)
        {
            this.host = host;
        }

        [Fact]
        public void LogOnPageResetsAPasswordAndStartsTheDemo()
        {
            using var app = new DroidApp(host, signIn: false);
            app.Send("type emailEditText ana.operator@plant.example");
            Events(app, "tap resetPasswordButton", "toast: " + app.Get<ILocalizationService>().Localize("ResetPasswordEmailSent"));
            Assert.Contains(host.Server.Data["ResetPassword"], r => (string)r["UserName"] == "ana.operator@plant.example");

            // The demo signs in with the account the server gives, in its only tenant.
            app.Send("tap demoButton");
            app.WaitFor("#AcceptLayout");
            app.Send("tap AcceptLayout");
            app.WaitFor("[1] Line 1 overview");
            Assert.Contains("#userTextView \"demo@plant.example\"", app.Send("tap settingsTabButton"));
        }

        [Fact]
        public void AForcedUpgradeOpensTheStoreAndClosesTheApp()
        {
            var upgrade = host.Server.Data["upgrades"]["ANDROID"];
            upgrade["MinimumVersion"] = "2.0";
            try
            {
                using var app = new DroidApp(host);
                app.WaitFor("dialog: New version");
                var after = app.Send("tap Update");
                Assert.Contains("intent: android.intent.action.VIEW market://details?id=com.jalvofen.insightmobile2", after);
                Assert.Contains("app finished", after);
            }
            finally
            {
                upgrade["MinimumVersion"] = "1.0";
            }
        }

        [Fact]
        public void DownloadAllFetchesTheContentsData()
        {
            using var app = new DroidApp(host);
            int Fetches() => host.Server.Requests.ToList().Count(r => r.EndsWith("/GetTagDataBySourceEntityId"));
            var before = Fetches();
            app.Send("tap settingsTabButton");
            app.Send("tap downloadAllButton");
            app.WaitFor("| " + app.Get<ILocalizationService>().Localize("AllContentDownloaded"));
            Assert.Equal(before + 3, Fetches());
        }

        [Fact]
        public void DashboardAndGraphicContentOpenAsSignedInPortalPages()
        {
            using var app = new DroidApp(host);
            app.Send("tap Energy dashboard");
            app.WaitFor("== DashboardActivity");
            Assert.Equal(host.Server.BaseAddress + "/framework/dashboard/dashboard-energy?mobileMode=true&platform=ANDROID#HideNavigation", SignedInPage(app));

            app.Send("back");
            app.Send("tap Boiler graphic");
            app.WaitFor("== FrameworkContentActivity");
            Assert.Equal(host.Server.BaseAddress + "/framework/content/graphic-boiler?mobileMode=true#HideNavigation", SignedInPage(app));
            Assert.Contains(host.Server.Data["LogUserEvent"], e => (string)e["UserEvent"] == "OpenCIMV3Content");
        }

        [Fact]
        public void MapTabLoadsTheMapPageAndAnswersItsScript()
        {
            using var app = new DroidApp(host);
            app.Send("tap reportListView:1");
            app.WaitFor("TALDATRAReportDetailsActivity");
            app.Send("tap Show map button text");
            Assert.Equal(host.Server.BaseAddress + "/map/index.html?platform=ANDROID", Web(app).Url);

            // The page asks for the tags with a place, selects one off, then opens the chart.
            JToken Tag() => JArray.Parse((string)JObject.Parse(app.Send("js SG.GetMapData").Split('\n')[0].Substring("js: ".Length))["Tags"]).Single();
            Assert.Equal(new[] { "North.Boiler1.Temperature", "45.5,-73.5", "True" }, new[] { "name", "geoLocation", "isSelected" }.Select(k => (string)Tag()[k]));
            app.Send("js SG.ToggleTagSelection North.Boiler1.Temperature");
            Assert.False((bool)Tag()["isSelected"]);
            app.Send("js SG.OpenChart");
            app.WaitFor("[*Show chart view button text]");
        }

        [Fact]
        public void DataCroppedByTheSubscriptionIsToldWithALinkToLearnMore()
        {
            using var app = new DroidApp(host);
            app.Send("tap reportListView:1");
            app.WaitFor("TALDATRAReportDetailsActivity");
            app.Send("menu TimeFilterMenuItem");
            app.Send("tap 7");

            app.WaitFor(app.Get<ILocalizationService>().Localize("MessageBasicSubscriptionError"));
            Assert.Contains("intent: android.intent.action.VIEW https://exchange.example/insight-operational-saasplatform", app.Send("tap buttonLayoutToastButton"));
        }

        [Fact]
        public void AlertIsSuspendedThenActivatedAgain()
        {
            using var app = new DroidApp(host);
            app.Send("tap alertsTabButton");
            foreach (var (action, button, state) in new[] { ("Suspend alert", "Alert suspend button", "Alert suspended"), ("Activate alert", "Alert activate button", "Alert activated") })
            {
                app.WaitFor("[0] Boiler overheat | /North Plant");
                app.Send("longtap Boiler overheat");
                app.Send("tap Edit alert");
                app.WaitFor("greater than | Value - | 85");
                app.Send("tap more_menu_vertical.png");
                app.Send("tap " + action);
                app.WaitFor(button);
                app.Send("tap " + button);
                app.WaitFor("[0] Boiler overheat | /North Plant | " + state);
            }
        }

        [Fact]
        public void ADashboardsLauncherShortcutOpensTheDashboard()
        {
            using var app = new DroidApp(host);
            app.Send("tap Energy dashboard");
            app.WaitFor("== DashboardActivity");
            app.Send("back");
            app.WaitFor("== MainActivity");

            app.Send("shortcut Energy dashboard");
            app.WaitFor("== DashboardActivity");
        }

        [Fact]
        public void AStateTagsGanttChartTurnsToParetoOverTheSameRange()
        {
            using var app = new DroidApp(host);
            app.Send("tap reportListView:1");
            app.WaitFor("TALDATRAReportDetailsActivity");
            app.Send("tap Show quick view button text");
            app.WaitFor("[0] Boiler1.Temperature");
            app.Send("tap Boiler1.Temperature");
            app.Send("tap Show chart view button text");
            app.WaitFor(app.Get<ILocalizationService>().Localize("ChartSwitchPareto"));

            app.Send("tap chartToggleTimingButton");
            app.WaitFor("#paretoTimerangeHeaderText");
            app.Send("wait 1000");
            Assert.Contains("#title2 \"Last hour\"", app.Screen);
        }

        /// <summary>Sends the command, then waits until the events it causes (toasts, intents) have the text (at most 60 s).</summary>
        private static void Events(DroidApp app, string line, string text)
        {
            for (var until = DateTime.UtcNow.AddSeconds(60); !app.Send(line).Contains(text); line = "wait 50")
            {
                Assert.True(DateTime.UtcNow < until, "no " + text);
            }
        }

        /// <summary>The web view of the screen, once it has loaded a page.</summary>
        private static WebView Web(DroidApp app)
        {
            WebView web = null;
            for (var until = DateTime.UtcNow.AddSeconds(60); web?.Url == null; app.Send("wait 50"))
            {
                Assert.True(DateTime.UtcNow < until, app.Screen);
                app.OnUi(() => web = ChartScreens.Views(app.Get<ActivityService>().CurrentActivity.ContentView).OfType<WebView>().FirstOrDefault(w => w.IsShown));
            }

            return web;
        }

        /// <summary>The URL of the page shown, which is sent the user's valid token as its IDToken cookie.</summary>
        private string SignedInPage(DroidApp app)
        {
            var url = Web(app).Url;
            var cookie = CookieManager.Instance.GetCookie(url);
            Assert.StartsWith("IDToken=", cookie);
            Assert.NotNull(host.Server.ValidateToken(cookie.Substring("IDToken=".Length)));
            return url;
        }
    }
}
