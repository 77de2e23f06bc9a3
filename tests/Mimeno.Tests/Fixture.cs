using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using FreshMvvm;
using Mimeno.Product.Mobile.Models;
using Mimeno.Product.Mobile.Models.Enums;
using Mimeno.Product.Mobile.Models.MFA.Requests;
using Mimeno.Product.Mobile.Services.Core;
using Mimeno.Product.Mobile.Services.Interfaces;
using Repositories;
using Xunit;

namespace Mimeno.Tests
{
    /// <summary>
    /// The server stand-in at ApiUrl, the services registered as the example does, and DomainServices;
    /// app data (preferences, secure storage, SQLite) in a fresh folder.
    /// </summary>
    public sealed class MimenoFixture : IAsyncLifetime
    {
        public MimenoServer.MimenoServer Server { get; private set; }
        public DomainServices Domains { get; private set; }
        public RecordingAnalytics Analytics { get; } = new RecordingAnalytics();
        public string SignedIn { get; set; }

        private readonly string _data = Path.Combine(Path.GetTempPath(), "mimeno-tests-" + Guid.NewGuid().ToString("N"));

        public async Task InitializeAsync()
        {
            var data = _data;
            Environment.SetEnvironmentVariable("XAMARIN_ESSENTIALS_APPDATA", data);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            Server = await MimenoServer.MimenoServer.StartAsync(AppSettingsManager.Settings["ApiUrl"]);
            Example.Program.Register(Analytics);
            Domains = new DomainServices();
        }

        public async Task DisposeAsync()
        {
            await Server.DisposeAsync();
            Directory.Delete(_data, true);
        }

        public T Resolve<T>() where T : class => FreshIOC.Container.Resolve<T>();

        public int Count(string request) => Server.Requests.Count(r => string.Equals(r, request, StringComparison.OrdinalIgnoreCase));

        /// <summary>Signs in as the host app does: password, member id kept, then the one-time code if asked.</summary>
        public async Task<string> SignInAsync(string user = "jane", string password = "Secret#1")
        {
            var auth = Domains.Authentication;
            if (SignedIn == user)
                return Resolve<ICacheService>().Get<string>("MemberId");
            var login = await auth.LoginAsync(new Credentials { Username = user, Password = password });
            Assert.True(login.Success);
            await Resolve<ISecureStorageService>().SaveAsync("MemberId", login.MemberId);
            if (await auth.MFAStateAsync() != MFAState.Complete)
            {
                await auth.SendOtpAsync(new SendOtpDto { DeliveryMethod = MFAType.Email });
                Assert.True((await auth.VerifyOtpAsync(new VerifyOtpDto { Code = Server.Outbox.Last().Code })).Success);
            }
            Resolve<ICacheService>().Set("MemberId", login.MemberId);
            Resolve<ICacheService>().Set("Profile", await Domains.Profile.GetMemberInfoAsync());
            SignedIn = user;
            return login.MemberId;
        }
    }

    [CollectionDefinition("Mimeno")]
    public class MimenoCollection : ICollectionFixture<MimenoFixture>
    {
    }

    public sealed class RecordingAnalytics : IAnalytics
    {
        public List<Exception> Errors { get; } = new List<Exception>();
        public void TrackError(Exception exception, Dictionary<string, string> properties, AnalyticEvent ev) => Errors.Add(exception);
        public void TrackError(Exception exception, AnalyticEvent ev) => Errors.Add(exception);
        public void TrackAuthEvent(AuthenticationKey analyticEvent, string value = null) { }
        public void TrackMfaEvent(MfaKey analyticEvent, string value = null) { }
        public void TrackInvestmentEvent(InvestmentKey analyticEvent, string value = null) { }
        public void TrackEvent(AnalyticEvent analyticEvent, Dictionary<string, string> properties) { }
        public void TrackEvent(AnalyticEvent analyticEvent, string key, string value = null) { }
        public void TrackPerformanceEvent(string api, TimeSpan marker) { }
        public void BeginStartup(StartupAnalytic analytic, string vm) { }
        public void EndStartup(StartupAnalytic analytic, string vm) { }
        public void PauseStartup(StartupAnalytic analytic) { }
        public void ResetStartupAnalytics() { }
        public void TrackErrorWithTextAttachment(Exception ex, string attachmentText = null, string attachmentFileName = "error.text", Dictionary<string, string> properties = null) { }
    }
}
