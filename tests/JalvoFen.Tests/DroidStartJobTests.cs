using System;
using System.Linq;
using System.Threading;
using JalvoFen.Interfaces;
using JalvoFen.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace JalvoFen.Tests
{
    /// <summary>The jobs of the app's start (tour, survey, banners, launcher shortcuts), from its launcher through the host's test API.</summary>
    [Collection("app")]
    public class DroidStartJobTests
    {
        private readonly Host host;

        public DroidStartJobTests(Host host)
        {
            this.host = host;
        }

        [Fact]
        public void FirstStartShowsTheTourBeforeTheLogOnPage()
        {
            using var app = new DroidApp(host, signIn: false, firstUse: true);
            Assert.Contains(app.Get<ILocalizationService>().Localize("ContentListScreenTitle"), app.WaitFor("Got It"));
            app.Send("tap Got It");
            app.WaitFor("== LoginActivity");
            Assert.True(app.Get<IUserPreferencesService>().DoesKeyExist("FirstUserXpShown"));
        }

        [Fact]
        public void FifteenthSessionAsksForFeedbackAndSendsIt()
        {
            using var app = new DroidApp(host, signIn: false);
            var text = app.Get<ILocalizationService>();
            app.Get<IUserPreferencesService>().SaveUserPreference("SessionCount", "14");
            app.SignIn(tenant: "0");
            app.WaitFor("dialog: " + text.Localize("SurveyGeneralTitle"));
            app.Send("tap " + text.Localize("Yes"));

            app.WaitFor("dialog: " + text.Localize("SurveyGeneralShareImprovementMessage"));
            app.Send("type dialog More trends");
            app.Send("tap " + text.Localize("Yes"));
            DroidApp.Until(() => host.Server.Data["SendUserFeedback"]?.Any(f => (string)f["Feedback"] == "User enjoy Jalvofen. Feedback: More trends") == true);
        }

        [Fact]
        public void LatestBannerShowsAndItsButtonOpensItsLinkAndClosesIt()
        {
            var banner = new JObject { ["BannerId"] = "maintenance", ["BannerMessage"] = "Maintenance on Sunday", ["BannerLink"] = "https://status.example/maintenance", ["BannerButtonText"] = "Details", ["CanShow"] = 1 };
            ((JArray)host.Server.Data["banners"]["Banner"]).Add(banner);
            try
            {
                using var app = new DroidApp(host);
                app.WaitFor("#buttonLayoutToastTextView \"Maintenance on Sunday\"");
                Assert.Contains("intent: android.intent.action.VIEW https://status.example/maintenance", app.Send("tap buttonLayoutToastButton"));
                DroidApp.Until(() => !JsonConvert.DeserializeObject<Banners>(app.Get<IUserPreferencesService>().RetrieveStringUserPreference("UserBanners")).Banner.Single().CanOpenBanner);
            }
            finally
            {
                banner.Remove();
            }
        }

        [Fact]
        public void OpenedContentBecomesALauncherShortcutThatStartsTheAppOnIt()
        {
            string folder;
            using (var first = new DroidApp(host))
            {
                first.Send("tap Line 1 overview");
                first.WaitFor("TALDATRAReportDetailsActivity");
                first.Send("back");
                folder = first.Folder;
            }

            // The launcher keeps it: in a new run of the app it starts it on that content.
            using var app = new DroidApp(host, signIn: false, folder: folder);
            Assert.Contains("shortcut 0: Line 1 overview", app.Send("shortcut"));

            app.Send("shortcut 0");
            Assert.Contains("#title1 \"Line 1 overview\"", app.WaitFor("== TALDATRAReportDetailsActivity"));
            app.Send("back");
            app.WaitFor("== MainActivity");
        }
    }
}
