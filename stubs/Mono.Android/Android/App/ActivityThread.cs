// Stand-in for Android's ActivityThread (the system side of an app process): holds the app's Application, its stack
// of activities, services and receivers, and runs their lifecycles on the main Looper, as Android's system does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.Res;
using Android.OS;

namespace Android.App
{
    public static partial class ActivityThread
    {
        static readonly List<Activity> stack = new List<Activity>();
        static readonly Dictionary<Type, Service> services = new Dictionary<Type, Service>();
        static readonly List<(BroadcastReceiver Receiver, IntentFilter Filter)> receivers = new List<(BroadcastReceiver, IntentFilter)>();
        static string dataRoot;
        static int pendingStarts;

        public static string PackageName { get; set; } = "app";
        public static string VersionName { get; set; } = "1.0";
        public static int VersionCode { get; set; } = 1;
        public static Assembly AppAssembly { get; private set; }
        public static Application Application { get; private set; }
        /// <summary>The started activities, bottom first.</summary>
        public static IReadOnlyList<Activity> Activities { get { lock (stack) return stack.ToArray(); } }
        public static Activity Current { get { lock (stack) return stack.LastOrDefault(); } }
        /// <summary>Dialogs being shown, oldest first.</summary>
        public static readonly List<Dialog> Dialogs = new List<Dialog>();
        /// <summary>Intents that no activity of the app takes (a browser, a dialer, a share sheet...).</summary>
        public static readonly List<Intent> ExternalIntents = new List<Intent>();
        /// <summary>Errors thrown by posted work on the main thread.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();
        public static bool Exited { get; private set; }
        public static event EventHandler ExitRequested;

        /// <summary>Readies the process for an app: its assembly (for the Resource designer), resource and asset folders, data folder.</summary>
        public static void Load(Assembly app, IEnumerable<string> resourceDirectories, IEnumerable<string> assetDirectories, string dataDirectory)
        {
            AppAssembly = app;
            dataRoot = dataDirectory;
            var designers = app.GetTypes().Where(t => t.Name == "Resource" && t.GetNestedTypes().Any()).ToList();
            Resources.App = new Resources(new ResourceTable(designers, resourceDirectories));
            AssetManager.App = new AssetManager(assetDirectories.Where(Directory.Exists).ToArray());
            // As on a device, the app's documents folder (Environment.SpecialFolder.Personal) is its files folder.
            System.Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", DataDirectory("files"));
        }

        public static string DataDirectory(string sub)
        {
            var root = dataRoot ?? Path.Combine(Path.GetTempPath(), "AndroidHost", PackageName);
            var dir = Path.Combine(root, sub ?? "");
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static void Post(Action action) => Looper.MainLooper.Post(action);

        public static void ReportError(Exception e) { lock (Errors) Errors.Add(e); }

        /// <summary>Creates the Application (the app's [Application] class, if any) and starts the launcher activity.</summary>
        public static void Launch(Type applicationType, Type launcher)
        {
            Post(() =>
            {
                Application = applicationType == null ? new Application() : CreateApplication(applicationType);
                Application.PerformCreate();
                var intent = new Intent(Application, launcher).SetAction(Intent.ActionMain).AddCategory(Intent.CategoryLauncher);
                Start(intent);
            });
        }

        static Application CreateApplication(Type t)
        {
            var ctor = t.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(IntPtr), typeof(Android.Runtime.JniHandleOwnership) }, null);
            return (Application)(ctor != null ? ctor.Invoke(new object[] { IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer }) : Activator.CreateInstance(t, true));
        }

        internal static void StartActivity(Intent intent)
        {
            var t = intent.ComponentType;
            if (t == null || !typeof(Activity).IsAssignableFrom(t)) { lock (ExternalIntents) ExternalIntents.Add(intent); return; }
            System.Threading.Interlocked.Increment(ref pendingStarts);
            Post(() => { System.Threading.Interlocked.Decrement(ref pendingStarts); Start(new Intent(intent)); });
        }

        static void Start(Intent intent)
        {
            var prev = Current;
            if ((intent.Flags & ActivityFlags.ClearTask) != 0)
                foreach (var a in Activities) Destroy(a, false);
            else if ((intent.Flags & ActivityFlags.ClearTop) != 0)
            {
                var existing = Activities.LastOrDefault(a => a.GetType() == intent.ComponentType);
                if (existing != null)
                {
                    foreach (var a in Activities.SkipWhile(a => a != existing).Skip(1).Reverse()) Destroy(a, false);
                    existing.PerformNewIntent(intent);
                    Resume(existing);
                    return;
                }
            }
            var activity = (Activity)Activator.CreateInstance(intent.ComponentType);
            activity.Intent = intent;
            lock (stack) stack.Add(activity);
            if (prev != null && prev.State == Activity.LifeState.Resumed) prev.PerformPause();
            activity.PerformCreate(null);
            if (activity.IsFinishing) { Destroy(activity, true); return; }
            activity.PerformStart();
            activity.PerformResume();
            if (prev != null && prev.State == Activity.LifeState.Paused) prev.PerformStop();
            if (prev != null && (intent.Flags & ActivityFlags.NoHistory) == 0 && prev.NoHistory) Destroy(prev, false);
        }

        internal static void Finish(Activity activity) => Post(() => Destroy(activity, true));

        static void Destroy(Activity activity, bool resumeNext)
        {
            bool wasTop = activity == Current;
            lock (stack) if (!stack.Remove(activity)) return;
            if (activity.State == Activity.LifeState.Resumed) activity.PerformPause();
            if (activity.State == Activity.LifeState.Paused || activity.State == Activity.LifeState.Started) activity.PerformStop();
            activity.PerformDestroy();
            Android.Views.WindowManager.Close(activity);
            if (!resumeNext || !wasTop) return;
            var next = Current;
            if (next != null) Resume(next);
            else if (pendingStarts == 0) Exit();
        }

        static void Resume(Activity a)
        {
            if (a.State == Activity.LifeState.Stopped) { a.PerformRestart(); a.PerformStart(); }
            if (a.State != Activity.LifeState.Resumed) a.PerformResume();
        }

        /// <summary>A frame, after each piece of the main thread's work: the top activity's views are laid out on the
        /// display (1080×1920), each at its share, as a device's layout pass does.</summary>
        internal static void LayOut()
        {
            var a = Current;
            if (a?.ContentView == null || a.State != Activity.LifeState.Resumed) return;
            var display = a.Resources.DisplayMetrics;
            a.ContentView.LayOut(0, 0, display.WidthPixels, display.HeightPixels);
        }

        /// <summary>What the back key does: a shown dialog is cancelled, else the windows over the top activity (the last
        /// shown first) may take it (a popup closes), else the top activity's OnBackPressed runs.</summary>
        public static void Back()
        {
            Dialog d;
            lock (Dialogs) d = Dialogs.LastOrDefault();
            if (d != null) { if (d.Cancelable) d.Cancel(); return; }
            var back = new Android.Views.KeyEvent(Android.Views.KeyEventActions.Up, Android.Views.Keycode.Back);
            if (Android.Views.WindowManager.Shown(Current).Reverse().Any(w => w.DispatchKeyEvent(back))) return;
            Current?.OnBackPressed();
        }

        /// <summary>Forgets the app's activities, services and records, for the next app of this process.</summary>
        public static void Reset()
        {
            lock (stack) stack.Clear();
            lock (services) services.Clear();
            lock (receivers) receivers.Clear();
            lock (Dialogs) Dialogs.Clear();
            lock (ExternalIntents) ExternalIntents.Clear();
            lock (Errors) Errors.Clear();
            Android.Views.WindowManager.Clear();
            Application = null;
            Exited = false;
            pendingStarts = 0;
        }

        public static void Exit()
        {
            if (Exited) return;
            Exited = true;
            ExitRequested?.Invoke(null, EventArgs.Empty);
        }

        internal static ComponentName StartService(Context from, Intent intent)
        {
            var t = intent.ComponentType;
            if (t == null || !typeof(Service).IsAssignableFrom(t)) return null;
            Post(() => { var s = ServiceFor(t); s.OnStartCommand(intent, StartCommandFlags.None, 1); });
            return intent.Component;
        }

        static Service ServiceFor(Type t)
        {
            lock (services)
            {
                if (services.TryGetValue(t, out var s)) return s;
                s = (Service)Activator.CreateInstance(t);
                services[t] = s;
                s.OnCreate();
                return s;
            }
        }

        internal static void StopService(Service s)
        {
            lock (services) { var k = services.FirstOrDefault(kv => kv.Value == s).Key; if (k == null) return; services.Remove(k); }
            Post(s.OnDestroy);
        }

        internal static bool BindService(Context from, Intent intent, IServiceConnection conn)
        {
            var t = intent.ComponentType;
            if (t == null || !typeof(Service).IsAssignableFrom(t)) return false;
            Post(() => { var s = ServiceFor(t); var binder = s.OnBind(intent); conn.OnServiceConnected(intent.Component, binder); });
            return true;
        }

        internal static void SendBroadcast(Context from, Intent intent)
        {
            if (intent.ComponentType != null && typeof(BroadcastReceiver).IsAssignableFrom(intent.ComponentType))
            {
                Post(() => ((BroadcastReceiver)Activator.CreateInstance(intent.ComponentType)).OnReceive(Application, intent));
                return;
            }
            List<BroadcastReceiver> targets;
            lock (receivers) targets = receivers.Where(x => x.Filter.HasAction(intent.Action)).Select(x => x.Receiver).ToList();
            foreach (var r in targets) Post(() => r.OnReceive(Application, intent));
        }

        static readonly Android.Views.WindowManager windowManager = new Android.Views.WindowManager();
        static readonly NotificationManager notificationManager = new NotificationManager();

        internal static object GetSystemService(Context context, string name) => name switch
        {
            Context.LayoutInflaterService => new Android.Views.LayoutInflater(context),
            Context.WindowService => windowManager,
            Context.InputMethodService => new Android.Views.InputMethods.InputMethodManager(),
            Context.NotificationService => notificationManager,
            _ => OtherSystemService(context, name),
        };
    }
}
