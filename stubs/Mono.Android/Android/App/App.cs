// Stand-in for Android.App (Mono.Android): Activity runs its lifecycle under the host's ActivityThread, builds its
// views from layout XML and its options menu from menu XML; Application, Service, dialogs, notifications and the
// manifest attributes keep what they are given.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }
    public enum StartCommandResult { NotSticky = 2, Sticky = 1, RedeliverIntent = 3, StickyCompatibility = 0 }
    [Flags] public enum StartCommandFlags { None = 0, Redelivery = 1, Retry = 2 }
    [Flags] public enum PendingIntentFlags { OneShot = 1073741824, NoCreate = 536870912, CancelCurrent = 268435456, UpdateCurrent = 134217728, Immutable = 67108864, Mutable = 33554432 }

    public class Application : ContextWrapper
    {
        static Application current;
        public Application() { current = this; }
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { current = this; }
        /// <summary>The app's context (Application.Context in Xamarin).</summary>
        public static Context Context => current ??= new Application();
        public override Context ApplicationContext => this;
        public virtual void OnCreate() { }
        public virtual void OnTerminate() { }
        public virtual void OnLowMemory() { }
        internal void PerformCreate() => OnCreate();
        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => Callbacks.Add(callback);
        public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => Callbacks.Remove(callback);
        internal readonly List<IActivityLifecycleCallbacks> Callbacks = new List<IActivityLifecycleCallbacks>();

        public interface IActivityLifecycleCallbacks : IJavaObject
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityStarted(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityStopped(Activity activity);
            void OnActivitySaveInstanceState(Activity activity, Bundle outState);
            void OnActivityDestroyed(Activity activity);
        }
    }

    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper() { }
        public ContextThemeWrapper(Context @base, int themeResId) : base(@base) { }
        protected ContextThemeWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public virtual void SetTheme(int resid) { }
    }

    public class ActionBar : Java.Lang.Object
    {
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public bool IsShowing { get; private set; } = true;
        public void Show() => IsShowing = true;
        public void Hide() => IsShowing = false;
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { }
        public void SetHomeButtonEnabled(bool enabled) { }
        public void SetDisplayShowTitleEnabled(bool showTitle) { }
        public void SetDisplayShowHomeEnabled(bool showHome) { }
        public void SetIcon(int resId) { }
        public void SetHomeAsUpIndicator(int resId) { }
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d) { }
        public View CustomView { get; set; }
        public void SetDisplayShowCustomEnabled(bool enabled) { }
        public float Elevation { get; set; }
    }

    public class Activity : ContextThemeWrapper
    {
        public enum LifeState { Initialized, Created, Started, Resumed, Paused, Stopped, Destroyed }

        View content;
        Window window;
        Menu menu;
        string title;

        public Activity() { }
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public LifeState State { get; private set; }
        public Intent Intent { get; set; }
        internal Activity Caller { get; private set; }
        internal int RequestCode { get; private set; } = -1;
        internal Result ResultCode { get; private set; } = Result.Canceled;
        internal Intent ResultData { get; private set; }
        internal bool NoHistory => (GetType().GetCustomAttributes(typeof(ActivityAttribute), true).FirstOrDefault() as ActivityAttribute)?.NoHistory ?? false;
        /// <summary>The view tree set by SetContentView.</summary>
        public View ContentView => content;
        public Window Window => window ??= new Window(this);
        public IWindowManager WindowManager => Window.WindowManager;
        public virtual LayoutInflater LayoutInflater => new LayoutInflater(this);
        public virtual MenuInflater MenuInflater => new MenuInflater(this);
        public Application Application => ActivityThread.Application;
        public bool IsFinishing { get; private set; }
        public bool IsDestroyed => State == LifeState.Destroyed;
        public ActionBar ActionBar { get; } = new ActionBar();
        public ComponentName CallingActivity => Caller == null ? null : new ComponentName(PackageName, Caller.GetType().FullName);
        public Activity Parent => null;
        public View CurrentFocus => null;
        public string Title { get => title ?? Resources.Table.Resolve((GetType().GetCustomAttributes(typeof(ActivityAttribute), true).FirstOrDefault() as ActivityAttribute)?.Label); set { title = value; OnTitleChanged(new Java.Lang.String(value), Android.Graphics.Color.Black); } }
        public Java.Lang.ICharSequence TitleFormatted { get => new Java.Lang.String(Title); set => Title = value?.ToString(); }
        public void SetTitle(int titleId) => Title = GetString(titleId);
        protected virtual void OnTitleChanged(Java.Lang.ICharSequence title, Android.Graphics.Color color) { }
        public FragmentManager FragmentManager { get; } = new FragmentManager();

        internal void Attach(Intent intent, Activity caller, int requestCode) { Intent = intent; Caller = caller; RequestCode = requestCode; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnPostCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPostResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        protected virtual void OnRestoreInstanceState(Bundle savedInstanceState) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        protected virtual void OnUserLeaveHint() { }
        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }
        public virtual void OnWindowFocusChanged(bool hasFocus) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }
        public virtual void OnBackPressed() => Finish();
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual bool OnMenuItemSelected(int featureId, IMenuItem item) => OnOptionsItemSelected(item);
        public virtual void OnAttachedToWindow() { }
        public virtual void OnDetachedFromWindow() { }
        public virtual void OnLowMemory() { }

        void Each(Action<Application.IActivityLifecycleCallbacks> f) { if (ActivityThread.Application != null) foreach (var c in ActivityThread.Application.Callbacks.ToArray()) f(c); }
        internal void PerformCreate(Bundle b) { OnCreate(b); State = LifeState.Created; Each(c => c.OnActivityCreated(this, b)); OnPostCreate(b); }
        internal void PerformStart() { OnStart(); State = LifeState.Started; Each(c => c.OnActivityStarted(this)); }
        internal void PerformRestart() => OnRestart();
        internal void PerformResume() { OnResume(); State = LifeState.Resumed; Each(c => c.OnActivityResumed(this)); OnPostResume(); OnWindowFocusChanged(true); }
        internal void PerformPause() { OnPause(); State = LifeState.Paused; Each(c => c.OnActivityPaused(this)); }
        internal void PerformStop() { OnStop(); State = LifeState.Stopped; Each(c => c.OnActivityStopped(this)); }
        internal void PerformDestroy() { OnDestroy(); State = LifeState.Destroyed; content?.Attach(false); Each(c => c.OnActivityDestroyed(this)); }
        internal void PerformNewIntent(Intent i) { Intent = i; OnNewIntent(i); }
        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

        public virtual void SetContentView(int layoutResID) => SetContentView(LayoutInflater.Inflate(layoutResID, null, false));
        public virtual void SetContentView(View view)
        {
            content?.Attach(false);
            content = view;
            view.Attach(true);
        }
        public virtual void SetContentView(View view, ViewGroup.LayoutParams @params) { view.LayoutParameters = @params; SetContentView(view); }
        public virtual void AddContentView(View view, ViewGroup.LayoutParams @params)
        {
            if (content is ViewGroup g) g.AddView(view, @params); else SetContentView(view, @params);
        }
        public T FindViewById<T>(int id) where T : View => content?.FindViewById<T>(id);
        public View FindViewById(int id) => content?.FindViewById(id);

        /// <summary>The options menu as OnCreateOptionsMenu and OnPrepareOptionsMenu build it (built once, until invalidated).</summary>
        public Menu OptionsMenu
        {
            get
            {
                if (menu == null) { var m = new Menu(); if (OnCreateOptionsMenu(m)) menu = m; else return null; }
                OnPrepareOptionsMenu(menu);
                return menu;
            }
        }
        public virtual void InvalidateOptionsMenu() => menu = null;

        public virtual void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            ActivityThread.Finish(this);
        }
        public void FinishAffinity() { foreach (var a in ActivityThread.Activities) a.Finish(); }
        public void FinishAndRemoveTask() => Finish();
        public bool MoveTaskToBack(bool nonRoot) => true;
        public void SetResult(Result resultCode) { ResultCode = resultCode; ResultData = null; }
        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }
        public override void StartActivity(Intent intent) => ActivityThread.StartActivity(this, intent, -1);
        public void StartActivityForResult(Intent intent, int requestCode) => ActivityThread.StartActivity(this, intent, requestCode);
        public void StartActivityForResult(Type activityType, int requestCode) => StartActivityForResult(new Intent(this, activityType), requestCode);
        public void RunOnUiThread(Action action) { if (Looper.MainLooper.IsCurrentThread) action(); else ActivityThread.Post(action); }
        public void RunOnUiThread(Java.Lang.IRunnable action) => RunOnUiThread(action.Run);
        public void RequestPermissions(string[] permissions, int requestCode) =>
            ActivityThread.Post(() => OnRequestPermissionsResult(requestCode, permissions, permissions.Select(_ => Permission.Granted).ToArray()));
        public bool ShouldShowRequestPermissionRationale(string permission) => false;
        public void OverridePendingTransition(int enterAnim, int exitAnim) { }
        public void SetFinishOnTouchOutside(bool finish) { }
        public void RegisterForContextMenu(View view) { }
        public override string ToString() => GetType().Name;
    }

    public class Service : ContextWrapper
    {
        public Service() { }
        protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Application Application => ActivityThread.Application;
        public virtual void OnCreate() { }
        public virtual StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
        public virtual IBinder OnBind(Intent intent) => null;
        public virtual bool OnUnbind(Intent intent) => false;
        public virtual void OnDestroy() { }
        public virtual void OnTaskRemoved(Intent rootIntent) { }
        public void StopSelf() => ActivityThread.StopService(this);
        public void StopSelf(int startId) => StopSelf();
        public void StartForeground(int id, Notification notification) { }
        public void StopForeground(bool removeNotification) { }
    }

    public abstract class IntentService : Service
    {
        protected IntentService() { }
        protected IntentService(string name) { }
        protected abstract void OnHandleIntent(Intent intent);
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            System.Threading.Tasks.Task.Run(() => { try { OnHandleIntent(intent); } catch (Exception e) { ActivityThread.ReportError(e); } });
            return StartCommandResult.NotSticky;
        }
    }

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        View content;
        Window window;
        public Dialog(Context context) { Context = context; }
        public Dialog(Context context, int themeResId) : this(context) { }
        public Context Context { get; }
        public string Title { get; set; }
        public bool Cancelable { get; private set; } = true;
        public bool IsShowing { get; private set; }
        public View ContentView => content;
        public Window Window => window ??= new Window(Context);
        public event EventHandler DismissEvent;
        public event EventHandler CancelEvent;
        public event EventHandler ShowEvent;
        public void SetTitle(string title) => Title = title;
        public void SetTitle(int titleId) => Title = Context.GetString(titleId);
        public void SetCancelable(bool flag) => Cancelable = flag;
        public void SetCanceledOnTouchOutside(bool cancel) { }
        public void SetContentView(View view) { content = view; }
        public void SetContentView(int layoutResID) => content = LayoutInflater.From(Context).Inflate(layoutResID, null, false);
        public T FindViewById<T>(int id) where T : View => content?.FindViewById<T>(id);
        public void SetOnDismissListener(IDialogInterfaceOnDismissListener listener) => dismissListener = listener;
        public void SetOnCancelListener(IDialogInterfaceOnCancelListener listener) => cancelListener = listener;
        IDialogInterfaceOnDismissListener dismissListener;
        IDialogInterfaceOnCancelListener cancelListener;
        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        bool created;
        public virtual void Show()
        {
            if (IsShowing) return;
            if (!created) { created = true; OnCreate(null); }
            OnStart();
            IsShowing = true;
            lock (ActivityThread.Dialogs) ActivityThread.Dialogs.Add(this);
            ShowEvent?.Invoke(this, EventArgs.Empty);
        }
        public virtual void Dismiss()
        {
            if (!IsShowing) return;
            IsShowing = false;
            lock (ActivityThread.Dialogs) ActivityThread.Dialogs.Remove(this);
            dismissListener?.OnDismiss(this);
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }
        public void Hide() => Dismiss();
        public virtual void Cancel() { cancelListener?.OnCancel(this); CancelEvent?.Invoke(this, EventArgs.Empty); Dismiss(); }
    }

    public interface IDialogInterfaceOnDismissListener : IJavaObject { void OnDismiss(IDialogInterface dialog); }
    public interface IDialogInterfaceOnCancelListener : IJavaObject { void OnCancel(IDialogInterface dialog); }

    /// <summary>An alert: title, message, up to three buttons and a list of items; Click(which) is what a tap on one does.</summary>
    public class AlertDialog : Dialog
    {
        internal readonly Dictionary<int, (string Text, EventHandler<DialogClickEventArgs> Handler)> buttons = new Dictionary<int, (string, EventHandler<DialogClickEventArgs>)>();
        internal string[] items;
        internal EventHandler<DialogClickEventArgs> itemHandler;
        public const int ButtonPositive = -1, ButtonNegative = -2, ButtonNeutral = -3;

        public AlertDialog(Context context) : base(context) { }
        public string Message { get; set; }
        public IReadOnlyList<string> Items => items;
        public IReadOnlyDictionary<int, string> ButtonTexts => buttons.ToDictionary(b => b.Key, b => b.Value.Text);
        public void SetMessage(string message) => Message = message;
        public void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler) => buttons[whichButton] = (text, handler);
        public Android.Widget.Button GetButton(int whichButton)
        {
            if (!buttons.TryGetValue(whichButton, out var b)) return null;
            var button = new Android.Widget.Button(Context) { Text = b.Text };
            button.Click += (s, e) => Click(whichButton);
            return button;
        }
        /// <summary>A tap on a button (ButtonPositive/Negative/Neutral) or on item number which (0 and up).</summary>
        public void Click(int which)
        {
            if (which >= 0) itemHandler?.Invoke(this, new DialogClickEventArgs(which));
            else if (buttons.TryGetValue(which, out var b)) b.Handler?.Invoke(this, new DialogClickEventArgs(which));
            Dismiss();
        }

        public class Builder : BuilderBase<Builder, AlertDialog>
        {
            public Builder(Context context) : base(context, c => new AlertDialog(c)) { }
            public Builder(Context context, int themeResId) : this(context) { }
        }
    }

    public abstract partial class BuilderBase<TBuilder, TDialog> : Java.Lang.Object where TBuilder : BuilderBase<TBuilder, TDialog> where TDialog : AlertDialog
    {
        readonly Func<Context, TDialog> create;
        readonly List<Action<TDialog>> steps = new List<Action<TDialog>>();
        protected BuilderBase(Context context, Func<Context, TDialog> create) { Context = context; this.create = create; }
        public Context Context { get; }
        TBuilder Step(Action<TDialog> a) { steps.Add(a); return (TBuilder)this; }
        string S(int id) => Context.GetString(id);
        static EventHandler<DialogClickEventArgs> H(IDialogInterfaceOnClickListener l) => l == null ? null : (s, e) => l.OnClick((IDialogInterface)s, e.Which);
        public TBuilder SetTitle(string title) => Step(d => d.Title = title);
        public TBuilder SetTitle(int titleId) => SetTitle(S(titleId));
        public TBuilder SetTitle(Java.Lang.ICharSequence title) => SetTitle(title?.ToString());
        public TBuilder SetMessage(string message) => Step(d => d.Message = message);
        public TBuilder SetMessage(int messageId) => SetMessage(S(messageId));
        public TBuilder SetMessage(Java.Lang.ICharSequence message) => SetMessage(message?.ToString());
        public TBuilder SetIcon(int iconId) => (TBuilder)this;
        public TBuilder SetIcon(Android.Graphics.Drawables.Drawable icon) => (TBuilder)this;
        public TBuilder SetCancelable(bool cancelable) => Step(d => d.SetCancelable(cancelable));
        public TBuilder SetView(View view) => Step(d => d.SetContentView(view));
        public TBuilder SetView(int layoutResId) => Step(d => d.SetContentView(layoutResId));
        public TBuilder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Step(d => d.SetButton(AlertDialog.ButtonPositive, text, handler));
        public TBuilder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton(S(textId), handler);
        public TBuilder SetPositiveButton(string text, IDialogInterfaceOnClickListener listener) => SetPositiveButton(text, H(listener));
        public TBuilder SetPositiveButton(int textId, IDialogInterfaceOnClickListener listener) => SetPositiveButton(S(textId), H(listener));
        public TBuilder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Step(d => d.SetButton(AlertDialog.ButtonNegative, text, handler));
        public TBuilder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetNegativeButton(S(textId), handler);
        public TBuilder SetNegativeButton(string text, IDialogInterfaceOnClickListener listener) => SetNegativeButton(text, H(listener));
        public TBuilder SetNegativeButton(int textId, IDialogInterfaceOnClickListener listener) => SetNegativeButton(S(textId), H(listener));
        public TBuilder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => Step(d => d.SetButton(AlertDialog.ButtonNeutral, text, handler));
        public TBuilder SetNeutralButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetNeutralButton(S(textId), handler);
        public TBuilder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) => Step(d => { d.items = items; d.itemHandler = handler; });
        public TBuilder SetItems(int itemsId, EventHandler<DialogClickEventArgs> handler) => SetItems(Context.Resources.GetStringArray(itemsId), handler);
        public TBuilder SetSingleChoiceItems(string[] items, int checkedItem, EventHandler<DialogClickEventArgs> handler) => SetItems(items, handler);
        public TBuilder SetOnDismissListener(IDialogInterfaceOnDismissListener listener) => Step(d => d.SetOnDismissListener(listener));
        public TBuilder SetOnCancelListener(IDialogInterfaceOnCancelListener listener) => Step(d => d.SetOnCancelListener(listener));
        public TDialog Create() { var d = create(Context); foreach (var s in steps) s(d); return d; }
        public TDialog Show() { var d = Create(); d.Show(); return d; }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
        public bool Indeterminate { get; set; }
        public int Progress { get; set; }
        public int Max { get; set; } = 100;
        public static ProgressDialog Show(Context context, string title, string message) => Show(context, title, message, true);
        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
        {
            var d = new ProgressDialog(context) { Title = title, Message = message, Indeterminate = indeterminate };
            d.Show();
            return d;
        }
    }

    public partial class Fragment : Java.Lang.Object { }
    public class FragmentManager : Java.Lang.Object { }

    public partial class PendingIntent : Java.Lang.Object
    {
        PendingIntent(Context context, Intent intent, int kind) { this.context = context; Intent = intent; this.kind = kind; }
        readonly Context context;
        readonly int kind;
        public Intent Intent { get; }
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent, 0);
        public static PendingIntent GetService(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent, 1);
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent, 2);
        /// <summary>What a tap on the notification (or an alarm) does.</summary>
        public void Send()
        {
            if (kind == 0) ActivityThread.StartActivity(context, Intent, -1);
            else if (kind == 1) ActivityThread.StartService(context, Intent);
            else ActivityThread.SendBroadcast(context, Intent);
        }
        public void Cancel() { }
    }

    public class TaskStackBuilder : Java.Lang.Object
    {
        readonly Context context;
        readonly List<Intent> intents = new List<Intent>();
        TaskStackBuilder(Context context) { this.context = context; }
        public static TaskStackBuilder Create(Context context) => new TaskStackBuilder(context);
        public TaskStackBuilder AddParentStack(Type sourceActivityClass) => this;
        public TaskStackBuilder AddParentStack(Activity sourceActivity) => this;
        public TaskStackBuilder AddNextIntent(Intent nextIntent) { intents.Add(nextIntent); return this; }
        public PendingIntent GetPendingIntent(int requestCode, PendingIntentFlags flags) => PendingIntent.GetActivity(context, requestCode, intents.LastOrDefault(), flags);
        public void StartActivities() { foreach (var i in intents) context.StartActivity(i); }
    }

    public class Notification : Java.Lang.Object
    {
        public string ContentTitle { get; internal set; }
        public string ContentText { get; internal set; }
        public PendingIntent ContentIntent { get; internal set; }

        public class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();
            public Builder(Context context) { }
            public Builder(Context context, string channelId) { }
            public Builder SetContentTitle(string title) { n.ContentTitle = title; return this; }
            public Builder SetContentText(string text) { n.ContentText = text; return this; }
            public Builder SetContentIntent(PendingIntent intent) { n.ContentIntent = intent; return this; }
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetAutoCancel(bool autoCancel) => this;
            public Builder SetOngoing(bool ongoing) => this;
            public Builder SetPriority(int pri) => this;
            public Builder SetChannelId(string channelId) => this;
            public Notification Build() => n;
        }
    }

    public enum NotificationImportance { None = 0, Min = 1, Low = 2, Default = 3, High = 4, Max = 5 }

    public partial class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; }
        public string Id { get; }
        public string Name { get; }
        public string Description { get; set; }
        public void EnableVibration(bool vibration) { }
        public void EnableLights(bool lights) { }
        public void SetShowBadge(bool showBadge) { }
    }

    /// <summary>Keeps the notifications posted, by id; the host prints them.</summary>
    public class NotificationManager : Java.Lang.Object
    {
        public static readonly Dictionary<int, Notification> Posted = new Dictionary<int, Notification>();
        public void Notify(int id, Notification notification) { lock (Posted) Posted[id] = notification; }
        public void Notify(string tag, int id, Notification notification) => Notify(id, notification);
        public void Cancel(int id) { lock (Posted) Posted.Remove(id); }
        public void CancelAll() { lock (Posted) Posted.Clear(); }
        public void CreateNotificationChannel(NotificationChannel channel) { }
        public bool AreNotificationsEnabled() => true;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string RoundIcon { get; set; }
        public string Theme { get; set; }
        public string Name { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public bool Exported { get; set; }
        public bool Enabled { get; set; }
        public bool AlwaysRetainTaskState { get; set; }
        public bool ExcludeFromRecents { get; set; }
        public bool ClearTaskOnLaunch { get; set; }
        public bool FinishOnTaskLaunch { get; set; }
        public bool Immersive { get; set; }
        public bool HardwareAccelerated { get; set; }
        public string TaskAffinity { get; set; }
        public string ParentActivity { get; set; }
        public Type ParentActivityType { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public LaunchMode LaunchMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string RoundIcon { get; set; }
        public string Theme { get; set; }
        public string Name { get; set; }
        public bool AllowBackup { get; set; }
        public bool Debuggable { get; set; }
        public bool LargeHeap { get; set; }
        public bool UsesCleartextTraffic { get; set; }
        public bool SupportsRtl { get; set; }
        public string NetworkSecurityConfig { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public bool Exported { get; set; }
        public bool Enabled { get; set; }
        public bool IsolatedProcess { get; set; }
        public string Permission { get; set; }
        public string Process { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string[] DataSchemes { get; set; }
        public string DataHost { get; set; }
        public string DataPath { get; set; }
        public string DataPathPrefix { get; set; }
        public string DataMimeType { get; set; }
        public string Label { get; set; }
        public string Icon { get; set; }
        public int Priority { get; set; }
        public bool AutoVerify { get; set; }
    }
}
