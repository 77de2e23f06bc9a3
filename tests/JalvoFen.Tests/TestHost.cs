// The host's part for the tests: the platform services the Android head registers (preferences, dialogs, navigation, files, log-on page), in plain form, Xamarin.Forms on a UI thread, and the local server.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using GalaSoft.MvvmLight.Views;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.Model;
using JalvoFen.ServerSchema;
using JalvoFen.Services;
using JalvoFen.ViewModel;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JalvoFen.Tests
{
    public sealed class Host : IDisposable
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "jalvofen-tests-" + Guid.NewGuid().ToString("N"));

        public Host()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("XAMARIN_ESSENTIALS_APPDATA", Folder);
            Server = new JalvoFenServer.LocalServer();
            Server.Start();
            IOCManager.Init(new TestModule());
            var preferences = IOCManager.Container.Resolve<IUserPreferencesService>();
            var regions = JsonConvert.DeserializeObject<ServerSchema.RegionInformationResponse>(JsonConvert.SerializeObject(new { AvailableRegions = Server.Data["regions"], AuthenticationConnections = Server.Data["authenticationConnections"] }));
            preferences.SaveUserPreference("CurrentRegionInformation", JsonConvert.SerializeObject(System.Linq.Enumerable.First(regions.AvailableRegions)));
            preferences.SaveUserPreference("CurrentAuthenticationConnectionInformation", JsonConvert.SerializeObject(System.Linq.Enumerable.First(regions.AuthenticationConnections)));
            IOCManager.Container.Resolve<IKeyChainService>().SaveKeyChainValue("EncryptionKey", "test-device-key");
            LogOn = (TestLogOnService)IOCManager.Container.Resolve<ILogOnService>();
            new Thread(Android.OS.Looper.Loop) { IsBackground = true, Name = "ui" }.Start();
            Xamarin.Forms.Forms.Init(null, null);
        }

        public JalvoFenServer.LocalServer Server { get; }

        public TestLogOnService LogOn { get; }

        public static T Get<T>() => IOCManager.Container.Resolve<T>();

        public void Dispose()
        {
            Server.Dispose();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<Host> { }

    public class TestModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<AppCenterAnalyticsService>().As<IAnalytics>().SingleInstance();
            builder.RegisterType<Preferences>().As<IUserPreferencesService>().SingleInstance();
            builder.RegisterType<Dialogs>().AsSelf().As<IDialogService>().SingleInstance();
            builder.RegisterType<Navigation>().AsSelf().As<INavigationService>().SingleInstance();
            builder.RegisterType<Files>().As<IFileStorageService>().SingleInstance();
            builder.RegisterType<Platform>().As<IPlatformInformation>().As<ILauncherShortcutManager>().As<ICultureInformationService>()
                .As<INumberFormatterService>().As<IDateFormatterService>().As<IToastService>().SingleInstance();
            builder.RegisterType<Connectivity>().AsSelf().As<IInternetConnectivityService>().SingleInstance();
            builder.RegisterType<TestLogOnService>().As<ILogOnService>().SingleInstance();
        }
    }

    /// <summary>The log-on page: the real LoginViewModel signing in with the seeded user.</summary>
    public class TestLogOnService : BaseLogOnService
    {
        public TestLogOnService(ITokenPersistenceService t, IAnalytics a, ITokenParsingService p, IUserPreferencesService u, ILocalizationService l, ILauncherShortcutManager s, IFileAccessService f, IJalvoFenService j, IPlatformInformation i, IKeyChainService k)
            : base(t, a, p, u, l, s, f, j, i, k) { }

        public string Password { get; set; } = "Operator#1";

        public int PagesShown { get; private set; }

        protected override async Task<AuthenticationInfo> ShowLogOnPage()
        {
            PagesShown++;
            var result = new TaskCompletionSource<AuthenticationInfo>();
            var login = IOCManager.Container.Resolve<LoginViewModel>();
            login.Callback = result.SetResult;
            login.UserName = "ana.operator@plant.example";
            login.Password = Password;
            if (!await login.LogIn() && !(login.Regions.Count > 1 && login.SelectRegion(login.Regions[0]))) throw new InvalidOperationException(login.ErrorMessage);
            return await result.Task;
        }
    }

    public class Preferences : IUserPreferencesService
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public event EventHandler<SharedPreferenceChangedEventArgs> SharedPreferenceChanged;
        public void SaveUserPreference(string key, bool value) { lock (values) values[key] = value; SharedPreferenceChanged?.Invoke(this, new SharedPreferenceChangedEventArgs(key, value)); }
        public void SaveUserPreference(string key, string value) { lock (values) values[key] = value; SharedPreferenceChanged?.Invoke(this, new SharedPreferenceChangedEventArgs(key, value)); }
        public bool RetrieveBoolUserPreference(string key) { lock (values) return values.TryGetValue(key, out var v) && v is bool b && b; }
        public string RetrieveStringUserPreference(string key) { lock (values) return values.TryGetValue(key, out var v) ? v as string : null; }
        public bool DoesKeyExist(string key) { lock (values) return values.ContainsKey(key); }
        public void DeleteUserPreference(string key) { lock (values) values.Remove(key); }
    }

    public class Dialogs : IDialogService
    {
        public List<string> Messages { get; } = new List<string>();
        public Task ShowError(string message, string title, string buttonText, Action afterHideCallback) { Messages.Add(message); return Task.CompletedTask; }
        public Task ShowError(Exception error, string title, string buttonText, Action afterHideCallback) { Messages.Add(error.Message); return Task.CompletedTask; }
        public Task ShowMessage(string message, string title) { Messages.Add(message); return Task.CompletedTask; }
        public Task ShowMessage(string message, string title, string buttonText, Action afterHideCallback) { Messages.Add(message); return Task.CompletedTask; }
        public Task<bool> ShowMessage(string message, string title, string buttonConfirmText, string buttonCancelText, Action<bool> afterHideCallback) { Messages.Add(message); afterHideCallback?.Invoke(true); return Task.FromResult(true); }
        public Task ShowMessageBox(string message, string title) { Messages.Add(message); return Task.CompletedTask; }
    }

    public class Navigation : INavigationService
    {
        public List<string> Keys { get; } = new List<string>();
        public string CurrentPageKey => Keys.Count > 0 ? Keys[Keys.Count - 1] : null;
        public void GoBack() => Keys.Add("back");
        public void NavigateTo(string pageKey) => Keys.Add(pageKey);
        public void NavigateTo(string pageKey, object parameter) => Keys.Add(pageKey);
    }

    public class Files : IFileStorageService
    {
        private static string PathOf(string fileName, string subFolderName)
        {
            var folder = subFolderName == null ? Host.Folder : Path.Combine(Host.Folder, subFolderName);
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, Uri.EscapeDataString(fileName));
        }

        public void SaveData(string fileName, string jsonData, string subFolderName = null) => File.WriteAllText(PathOf(fileName, subFolderName), jsonData);

        public Task<string> RetrieveDataFromDisk(string fileName, string subFolderName = null)
        {
            var path = PathOf(fileName, subFolderName);
            return Task.FromResult(File.Exists(path) ? File.ReadAllText(path) : null);
        }
    }

    public class Connectivity : IInternetConnectivityService
    {
        public bool Online { get; set; } = true;
        public Task<bool> IsConnected() => Task.FromResult(Online);
    }

    public class Platform : IPlatformInformation, ILauncherShortcutManager, ICultureInformationService, INumberFormatterService, IDateFormatterService, IToastService
    {
        public string PlatformName => "ANDROID";
        public string Version => "1.0";
        public string AppName => "insightmobile2";
        public int DeviceWidth => 400;
        public string DeviceID => "test-device";
        public HttpClientHandler clientHandler => new HttpClientHandler();
        public void UpdateShorcuts(List<Model.Recent> reports) { }
        public void ClearShorcuts() { }
        public void CreateHomeScreenShortcut(string contentId, string contentName, int contentType) { }
        public CultureInfo RetrieveCurrentCultureInfo() => CultureInfo.InvariantCulture;
        public string FormatNumber(double numberToFormat) => numberToFormat.ToString("0.##", CultureInfo.InvariantCulture);
        public string FormatNumber(double numberToFormat, int numberOfDecimals) => numberToFormat.ToString("F" + numberOfDecimals, CultureInfo.InvariantCulture);
        public string GetFormattedTime(DateTime dateToFormat) => dateToFormat.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
        public string GetFormattedTimeWithoutSecond(int hour, int minute) => $"{hour:00}:{minute:00}";
        public string GetFormattedDate(DateTime dateToFormat) => dateToFormat.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        public string GetFormattedDateTime(DateTime dateToFormat) => dateToFormat.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
        public void ShowTost(string message) { }
        public void Show(string message, string backgroundHexColor, string textHexColor) { }
        public void Show(string message, string buttonText, Action buttonAction) { }
        public void Dismiss() { }
    }
}
