using System;
using System.IO;
using System.Linq;
using System.Threading;
using Autofac;
using GalaSoft.MvvmLight.Views;
using JalvoFen.Droid;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.ViewModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace JalvoFen.Tests
{
    /// <summary>One test per job of the Android head, from the app's launcher through the host's test API, against the local server.</summary>
    [Collection("app")]
    public class DroidJobTests
    {
        private readonly Host host;

        public DroidJobTests(Host host)
        {
            this.host = host;
        }

        [Fact]
        public void StartSignsInAcceptsTheTermsAndUsesTheChosenTenant()
        {
            using var app = new DroidApp(host, signIn: false);
            Assert.Contains("== LoginActivity", app.Screen);
            app.SignIn(tenant: "1", shows: "[0] Packing line | South Plant");

            Assert.DoesNotContain("Line 1 overview", app.Screen);
            Assert.Contains(host.Server.Data["termsAnswers"], a => (string)a["Answer"] == "AcceptTermsAndConditions");
            var settings = app.Send("tap settingsTabButton");
            Assert.Contains("TextView #tenantTextView \"South Plant\"", settings);
            Assert.Contains("TextView #regionTextView \"North America\"", settings);
        }

        [Fact]
        public void WrongPasswordKeepsTheLogOnPageWithItsMessage()
        {
            using var app = new DroidApp(host, signIn: false);
            app.Send("type emailEditText ana.operator@plant.example");
            app.Send("type passwordEditText wrong");
            app.Send("tap loginButton");

            Assert.Contains("#errorTextView \"" + app.Get<ILocalizationService>().Localize("WrongEmailOrPassword") + "\"", app.WaitFor("#errorTextView"));
            Assert.Contains("== LoginActivity", app.Screen);
        }

        [Fact]
        public void ContentOpensAndItsTimeFrameChanges()
        {
            using var app = new DroidApp(host);
            app.Send("tap reportListView:1");
            Assert.Contains("TextView #title1 \"Line 1 overview\"", app.WaitFor("TALDATRAReportDetailsActivity"));

            app.Send("menu TimeFilterMenuItem");
            app.Send("tap 3");
            app.WaitFor("#title2 \"Last3 days\"");
            var details = app.Get<ICurrentlySelectedService>().TALDATRADataService.CurrentContentDetails;
            Assert.Equal(TimeframeType.Last3Days, details.TimeFrame);
            Assert.Equal(2, details.Tags.Count);
        }

        [Fact]
        public void ContentOpensAgainAfterItFailedOnce()
        {
            using var app = new DroidApp(host);
            var tag = (JObject)host.Server.Data["tags"].Single(t => (string)t["Fqn"] == "North.Pump1.State");
            tag["IsSelected"] = JValue.CreateNull();
            try
            {
                app.Send("tap reportListView:1");
                app.WaitFor("dialog: JalvoFen | " + app.Get<ILocalizationService>().Localize("UnexpectedErrorMessage"));
            }
            finally
            {
                tag.Remove("IsSelected");
            }
            app.Send("tap OK");
            app.Send("back");
            app.WaitFor("== MainActivity");

            app.Send("tap reportListView:1");
            Assert.DoesNotContain("dialog:", app.WaitFor("[1] [x] | Pump1.State | Running"));
        }

        [Fact]
        public void StateTagWithNoStatesInTheTimeFrameStillCharts()
        {
            using var app = new DroidApp(host);
            var tag = (JObject)host.Server.Data["tags"].Single(t => (string)t["Fqn"] == "North.Pump1.State");
            var states = tag["states"];
            tag["states"] = new JArray();
            try
            {
                app.Send("tap reportListView:1");
                app.WaitFor("[1] [x] | Pump1.State");
            }
            finally
            {
                tag["states"] = states;
            }
            Assert.DoesNotContain("dialog:", app.WaitFor("[0] [x] | Boiler1.Temperature"));
        }

        [Fact]
        public void CommentOpensFromItsIconOnTheChart()
        {
            using var app = new DroidApp(host);
            app.Send("tap reportListView:1");
            app.WaitFor("ImageButton ic_comment");
            app.Send("tap ic_comment");

            Assert.Contains("EditText #commentEditText \"Burner adjusted\"", app.WaitFor("== CommentActivity"));
        }

        [Fact]
        public void ContentListPulledToRefreshShowsAContentRenamedSince()
        {
            var line1 = host.Server.Data["content"].Single(c => (string)c["Id"] == "content-line1");
            using var app = new DroidApp(host);
            line1["ReportNameLine1"] = "Line 1 renamed";
            try
            {
                app.Send("pull pullToRefresh");
                app.WaitFor("[1] Line 1 renamed");
            }
            finally
            {
                line1["ReportNameLine1"] = "Line 1 overview";
            }
        }

        [Fact]
        public void StarredContentIsAFavouriteAndOpenedContentARecent()
        {
            using var app = new DroidApp(host);
            app.Send("tap favoriteImageButton:1");
            app.Send("tap Favorites");
            app.WaitFor("[0] Line 1 overview");

            app.Send("tap Line 1 overview");
            app.WaitFor("TALDATRAReportDetailsActivity");
            app.Send("back");
            app.Send("tap List section recent");
            app.WaitFor("[0] Line 1 overview");
        }

        [Fact]
        public void AlertListOpensAnAlertsTagsAgainAndTheTagSearchForANewOne()
        {
            using var app = new DroidApp(host);
            Assert.Contains("[0] Boiler overheat | /North Plant", app.Send("tap alertsTabButton") + app.WaitFor("Boiler overheat"));
            Assert.Contains("TextView #title1 \"Boiler overheat\"", app.Send("tap alertListView:0") + app.WaitFor("TALDATRAReportDetailsActivity"));
            app.Send("back");

            // Opened again, it is left for the alert list again (which stays below it).
            app.Send("tap alertListView:0");
            app.WaitFor("TALDATRAReportDetailsActivity");
            app.Send("back");
            app.WaitFor("== MainActivity");
            Assert.Contains("SearchTags", app.Send("tap addAlertButton") + app.WaitFor("FormsPageActivity"));
        }

        [Fact]
        public void AlertIsEditedFromTheListWithItsStoredSettingsAndKeepsItsState()
        {
            using var app = new DroidApp(host);
            app.Send("tap alertsTabButton");
            app.WaitFor("Boiler overheat");
            app.Send("longtap Boiler overheat");
            app.Send("tap Edit alert");
            Assert.Contains("Label \"1 selected\"", app.WaitFor("greater than | Value - | 85"));
            app.Send("tap more_menu_vertical.png");
            app.Send("tap Pop up save");
            app.WaitFor("SaveMultiTagAlert");
            app.Send("tap Alert save");

            app.WaitFor("[0] Boiler overheat | /North Plant | Alert activated");
            Assert.Single(host.Server.Data["multiTagAlerts"], a => (string)a["Name"] == "Boiler overheat");
        }

        [Fact]
        public void CommentIsWrittenOnItsScreenWithTheVisibilityPicked()
        {
            using var app = new DroidApp(host);
            var comment = new CommentViewModel { FQN = "North.Boiler1.Temperature", TimeStampUTC = DateTime.UtcNow.AddMinutes(-2) };
            app.OnUi(() => app.Get<INavigationService>().NavigateTo(NavigationKeys.CommentKey, comment));
            var onlyMe = app.Get<ILocalizationService>().Localize("VisibleOnlyToMe");
            Assert.Single(app.WaitFor("CommentActivity").Split('\n'), l => l.EndsWith("] " + onlyMe));

            app.Send("type visibilitySpinner " + onlyMe);
            app.Send("type commentEditText Pump noise checked");
            app.Send("tap saveButton");
            app.WaitFor("== MainActivity");
            Assert.Contains(host.Server.Data["comments"], c => (string)c["Text"] == "Pump noise checked" && (string)c["SharedMode"] == "Private");
        }

        [Fact]
        public void QuietHoursAreSetForADay()
        {
            using var app = new DroidApp(host);
            app.Send("tap settingsTabButton");
            app.Send("tap notificationsButton");
            app.WaitFor("[5] SATURDAY");
            app.Send("tap dayListView:5");
            app.WaitFor("NotificationDaySettingActivity");
            app.Send("tap neverSwitch");
            app.Send("tap saveButton");

            Assert.Contains("[5] SATURDAY: " + app.Get<ILocalizationService>().Localize("Never"), app.WaitFor("NotificationSettingActivity"));
            var days = host.Server.Data["userSettings"]["AcceptNotificationsPeriods"];
            Assert.True((bool)days.Single(p => (int)p["DayOfWeek"] == 6)["Never"]);
            Assert.False((bool)days.Single(p => (int)p["DayOfWeek"] == 5)["Never"]);
        }

        [Fact]
        public void PushAlertIsRegisteredShownAndOpensItsDayTrend()
        {
            using var app = new DroidApp(host);
            var token = Firebase.Messaging.FirebaseMessaging.Token;
            DroidApp.Until(() => host.Server.Data["pushIds"]?.Any(p => (string)p == token) == true);

            app.Send("push TypeOfAlert=TAG RowName=North.Boiler1.Temperature Message=Boiler 1 temperature above 90 degC");
            app.WaitFor("| Boiler 1 temperature above 90 degC");
            app.Send("push TypeOfAlert=TAG RowName=North.Boiler2.Pressure Message=Boiler 2 pressure above 12 bar");
            Assert.Contains("notification:0 JalvoFen | Boiler 1 temperature above 90 degC", app.WaitFor("notification:1 JalvoFen | Boiler 2 pressure above 12 bar"));
            app.Send("tap notification:1");

            var screen = app.WaitFor("TALDATRAReportDetailsActivity");
            Assert.Contains("#title1 \"North.Boiler2.Pressure\"", screen);
            Assert.Contains("notification:0 JalvoFen | Boiler 1 temperature above 90 degC", screen);
            Assert.DoesNotContain("notification:1", screen);
            Assert.Equal(TimeframeType.Last24Hours, app.Get<ICurrentlySelectedService>().Report.ContentTimeFrameType);
            DroidApp.Until(() => host.Server.Data["LogUserEvent"]?.Any(e => (string)e["UserEvent"] == "AlertNotificationAccessed") == true);

            // The other notification, tapped over that tag's screen, starts the app's task again on its own tag.
            app.Send("tap notification:0");
            app.WaitFor("#title1 \"North.Boiler1.Temperature\"");
            app.Send("back");
            app.WaitFor("[1] Line 1 overview");
        }

        [Fact]
        public void LogOffGoesBackToTheLogOnPage()
        {
            using var app = new DroidApp(host);
            app.Send("tap settingsTabButton");
            app.Send("tap logOffButton");

            app.WaitFor("== LoginActivity");
            Assert.False(app.Get<ILogOnService>().IsUserLoggedIn());
        }
    }

    /// <summary>
    /// The Android app run by the host on its own UI thread, with its own container, messenger and data
    /// (a process of its own); the fixture's are put back when it ends. Its stored region points at the fixture's server.
    /// </summary>
    public sealed class DroidApp : IDisposable
    {
        private static readonly string PartFolder = FindPart();
        private readonly IContainer fixtureContainer = IOCManager.Container;
        private readonly Xamarin.Forms.Application fixtureApplication = Xamarin.Forms.Application.Current;
        private readonly GalaSoft.MvvmLight.Messaging.IMessenger fixtureMessenger = GalaSoft.MvvmLight.Messaging.Messenger.Default;
        private readonly AndroidHost.Host device;

        /// <param name="firstUse">A device where the app starts for the first time (its first-use tour shows); else the tour was seen.</param>
        /// <param name="folder">The data folder of an earlier run (the same device again); else a new one.</param>
        public DroidApp(Host host, bool signIn = true, bool firstUse = false, string folder = null)
        {
            Folder = folder ??= Path.Combine(Host.Folder, "droid-" + Guid.NewGuid().ToString("N"));
            Android.OS.Looper.MainLooper.Quit();
            GalaSoft.MvvmLight.Messaging.Messenger.OverrideDefault(new GalaSoft.MvvmLight.Messaging.Messenger());
            Environment.SetEnvironmentVariable("XAMARIN_ESSENTIALS_APPDATA", Path.Combine(folder, "essentials"));
            Environment.SetEnvironmentVariable("ANDROID_PREFERENCES", "CurrentRegionInformation=" + JsonConvert.SerializeObject(new { ServerBaseUrl = host.Server.BaseAddress + "/api" }) + (firstUse ? "" : ";FirstUserXpShown=True"));
            device = AndroidHost.Host.Start(typeof(SplashActivity).Assembly, PartFolder, folder);
            if (signIn)
            {
                SignIn(tenant: "0");
            }
        }

        public string Screen => device.Screen();

        public string Folder { get; }

        public T Get<T>() => IOCManager.Container.Resolve<T>();

        public string Send(string line) => device.Send(line);

        public void OnUi(Action action) => device.OnUi(() => { action(); return 0; });

        /// <summary>Waits until the condition holds (at most 60 s).</summary>
        public static void Until(Func<bool> condition)
        {
            for (var until = DateTime.UtcNow.AddSeconds(60); !condition(); Thread.Sleep(50))
            {
                Assert.True(DateTime.UtcNow < until, "not within 60 s");
            }
        }

        /// <summary>The screen once it shows the text (at most 60 s).</summary>
        public string WaitFor(string text)
        {
            for (var until = DateTime.UtcNow.AddSeconds(60); ; Thread.Sleep(50))
            {
                device.Settle(50);
                var screen = device.Screen();
                if (screen.Contains(text)) return screen;
                if (DateTime.UtcNow > until) throw new TimeoutException("no \"" + text + "\" on\n" + screen);
            }
        }

        /// <summary>Signs in to the first region, in the tenant at that row of the list, and waits for its content list.</summary>
        public void SignIn(string tenant, string shows = "[1] Line 1 overview")
        {
            Send("type emailEditText ana.operator@plant.example");
            Send("type passwordEditText Operator#1");
            Send("tap loginButton");
            WaitFor("[1] Europe");
            Send("tap North America");
            WaitFor("#AcceptLayout");
            Send("tap AcceptLayout");
            WaitFor("dialog:");
            Send("tap " + tenant);
            WaitFor(shows);
        }

        public void Dispose()
        {
            device.Dispose();
            IOCManager.Container = fixtureContainer;
            Xamarin.Forms.Application.Current = fixtureApplication;
            GalaSoft.MvvmLight.Messaging.Messenger.OverrideDefault(fixtureMessenger);
            Environment.SetEnvironmentVariable("XAMARIN_ESSENTIALS_APPDATA", Host.Folder);
            new Thread(Android.OS.Looper.Loop) { IsBackground = true, Name = "ui" }.Start();
        }

        private static string FindPart()
        {
            for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
            {
                if (Directory.Exists(Path.Combine(dir.FullName, "026_JalvoFenDroid"))) return Path.Combine(dir.FullName, "026_JalvoFenDroid");
            }

            throw new DirectoryNotFoundException("026_JalvoFenDroid");
        }
    }
}
