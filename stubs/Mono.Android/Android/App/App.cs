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
    public enum StartCommandResult { NotSticky = 2, Sticky = 1 }
    [Flags] public enum StartCommandFlags { None = 0 }
    [Flags] public enum PendingIntentFlags { Immutable = 67108864 }

    public class Application : ContextWrapper
    {
        static Application current;
        public Application() { current = this; }
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { current = this; }
        /// <summary>The app's context (Application.Context in Xamarin).</summary>
        public static Context Context => current ??= new Application();
        public override Context ApplicationContext => this;
        public virtual void OnCreate() { }
        internal void PerformCreate() => OnCreate();
        internal readonly List<IActivityLifecycleCallbacks> Callbacks = new List<IActivityLifecycleCallbacks>();

        public interface IActivityLifecycleCallbacks : IJavaObject
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityStarted(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityStopped(Activity activity);
            void OnActivityDestroyed(Activity activity);
        }
    }

    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper() { }
        protected ContextThemeWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class ActionBar : Java.Lang.Object
    {
        public string Title { get; set; }
        public bool IsShowing { get; private set; } = true;
        public void Show() => IsShowing = true;
        public void Hide() => IsShowing = false;
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { }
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
        internal bool NoHistory => (GetType().GetCustomAttributes(typeof(ActivityAttribute), true).FirstOrDefault() as ActivityAttribute)?.NoHistory ?? false;
        /// <summary>The view tree set by SetContentView.</summary>
        public View ContentView => content;
        public Window Window => window ??= new Window(this);
        public IWindowManager WindowManager => Window.WindowManager;
        public virtual LayoutInflater LayoutInflater => new LayoutInflater(this);
        public virtual MenuInflater MenuInflater => new MenuInflater(this);
        public bool IsFinishing { get; private set; }
        public bool IsDestroyed => State == LifeState.Destroyed;
        public View CurrentFocus => null;
        public string Title { get => title ?? Resources.Table.Resolve((GetType().GetCustomAttributes(typeof(ActivityAttribute), true).FirstOrDefault() as ActivityAttribute)?.Label); set { title = value; OnTitleChanged(new Java.Lang.String(value), Android.Graphics.Color.Black); } }
        protected virtual void OnTitleChanged(Java.Lang.ICharSequence title, Android.Graphics.Color color) { }
        public FragmentManager FragmentManager { get; } = new FragmentManager();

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
        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }
        public virtual void OnWindowFocusChanged(bool hasFocus) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }
        public virtual void OnBackPressed() => Finish();
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual bool OnMenuItemSelected(int featureId, IMenuItem item) => OnOptionsItemSelected(item);

        void Each(Action<Application.IActivityLifecycleCallbacks> f) { if (ActivityThread.Application != null) foreach (var c in ActivityThread.Application.Callbacks.ToArray()) f(c); }
        internal void PerformCreate(Bundle b) { OnCreate(b); State = LifeState.Created; Each(c => c.OnActivityCreated(this, b)); OnPostCreate(b); }
        internal void PerformStart() { OnStart(); State = LifeState.Started; Each(c => c.OnActivityStarted(this)); }
        internal void PerformRestart() => OnRestart();
        internal void PerformResume() { OnResume(); State = LifeState.Resumed; Each(c => c.OnActivityResumed(this)); OnPostResume(); OnWindowFocusChanged(true); }
        internal void PerformPause() { OnPause(); State = LifeState.Paused; Each(c => c.OnActivityPaused(this)); }
        internal void PerformStop() { OnStop(); State = LifeState.Stopped; Each(c => c.OnActivityStopped(this)); }
        internal void PerformDestroy() { OnDestroy(); State = LifeState.Destroyed; content?.Attach(false); Each(c => c.OnActivityDestroyed(this)); }
        internal void PerformNewIntent(Intent i) { Intent = i; OnNewIntent(i); }

        public virtual void SetContentView(int layoutResID) => SetContentView(LayoutInflater.Inflate(layoutResID, null, false));
        public virtual void SetContentView(View view)
        {
            content?.Attach(false);
            content = view;
            view.Attach(true);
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

        public virtual void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            ActivityThread.Finish(this);
        }
        public void FinishAffinity() { foreach (var a in ActivityThread.Activities) a.Finish(); }
        public override void StartActivity(Intent intent) => ActivityThread.StartActivity(intent);
        public void RunOnUiThread(Action action) { if (Looper.MainLooper.IsCurrentThread) action(); else ActivityThread.Post(action); }
        public override string ToString() => GetType().Name;
    }

    public class Service : ContextWrapper
    {
        public Service() { }
        public virtual void OnCreate() { }
        public virtual StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
        public virtual IBinder OnBind(Intent intent) => null;
        public virtual void OnDestroy() { }
        public void StopSelf() => ActivityThread.StopService(this);
        public void StartForeground(int id, Notification notification) { }
    }

    public abstract partial class IntentService : Service
    {
        protected IntentService() { }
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
        public Dialog(Context context) { Context = context; }
        public Context Context { get; }
        public string Title { get; set; }
        public bool Cancelable { get; private set; } = true;
        public bool IsShowing { get; private set; }
        public View ContentView => content;
        public event EventHandler DismissEvent;
        public event EventHandler CancelEvent;
        public event EventHandler ShowEvent;
        public void SetCancelable(bool flag) => Cancelable = flag;
        public void SetContentView(View view) { content = view; }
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
            content?.Attach(true);
            ShowEvent?.Invoke(this, EventArgs.Empty);
        }
        public virtual void Dismiss()
        {
            if (!IsShowing) return;
            IsShowing = false;
            lock (ActivityThread.Dialogs) ActivityThread.Dialogs.Remove(this);
            content?.Attach(false);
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
        public const int ButtonPositive = -1, ButtonNegative = -2;

        public AlertDialog(Context context) : base(context) { }
        public string Message { get; set; }
        public IReadOnlyList<string> Items => items;
        public IReadOnlyDictionary<int, string> ButtonTexts => buttons.ToDictionary(b => b.Key, b => b.Value.Text);
        public void SetMessage(string message) => Message = message;
        public void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler) => buttons[whichButton] = (text, handler);
        /// <summary>A tap on a button (ButtonPositive/Negative) or on item number which (0 and up).</summary>
        public void Click(int which)
        {
            if (which >= 0) itemHandler?.Invoke(this, new DialogClickEventArgs(which));
            else if (buttons.TryGetValue(which, out var b)) b.Handler?.Invoke(this, new DialogClickEventArgs(which));
            Dismiss();
        }

        public class Builder : BuilderBase<Builder, AlertDialog>
        {
            public Builder(Context context) : base(context, c => new AlertDialog(c)) { }
        }
    }

    public abstract partial class BuilderBase<TBuilder, TDialog> : Java.Lang.Object where TBuilder : BuilderBase<TBuilder, TDialog> where TDialog : AlertDialog
    {
        readonly Func<Context, TDialog> create;
        readonly List<Action<TDialog>> steps = new List<Action<TDialog>>();
        protected BuilderBase(Context context, Func<Context, TDialog> create) { Context = context; this.create = create; }
        public Context Context { get; }
        TBuilder Step(Action<TDialog> a) { steps.Add(a); return (TBuilder)this; }
        static EventHandler<DialogClickEventArgs> H(IDialogInterfaceOnClickListener l) => l == null ? null : (s, e) => l.OnClick((IDialogInterface)s, e.Which);
        public TBuilder SetTitle(string title) => Step(d => d.Title = title);
        public TBuilder SetMessage(string message) => Step(d => d.Message = message);
        public TBuilder SetCancelable(bool cancelable) => Step(d => d.SetCancelable(cancelable));
        public TBuilder SetView(View view) => Step(d => d.SetContentView(view));
        public TBuilder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Step(d => d.SetButton(AlertDialog.ButtonPositive, text, handler));
        public TBuilder SetPositiveButton(string text, IDialogInterfaceOnClickListener listener) => SetPositiveButton(text, H(listener));
        public TBuilder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Step(d => d.SetButton(AlertDialog.ButtonNegative, text, handler));
        public TBuilder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) => Step(d => { d.items = items; d.itemHandler = handler; });
        public TBuilder SetOnDismissListener(IDialogInterfaceOnDismissListener listener) => Step(d => d.SetOnDismissListener(listener));
        public TDialog Create() { var d = create(Context); foreach (var s in steps) s(d); return d; }
        public TDialog Show() { var d = Create(); d.Show(); return d; }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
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
            if (kind == 0) ActivityThread.StartActivity(Intent);
            else if (kind == 1) ActivityThread.StartService(context, Intent);
            else ActivityThread.SendBroadcast(context, Intent);
        }
    }

    public class TaskStackBuilder : Java.Lang.Object
    {
        readonly Context context;
        readonly List<Intent> intents = new List<Intent>();
        TaskStackBuilder(Context context) { this.context = context; }
        public static TaskStackBuilder Create(Context context) => new TaskStackBuilder(context);
        public TaskStackBuilder AddNextIntent(Intent nextIntent) { intents.Add(nextIntent); return this; }
        /// <summary>As Android's does: the first intent is the root of a new task, which replaces the task that was there.</summary>
        public void StartActivities()
        {
            if (intents.Count > 0) intents[0] = new Intent(intents[0]).AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            foreach (var i in intents) context.StartActivity(i);
        }
    }

    public class Notification : Java.Lang.Object
    {
        public string ContentTitle { get; internal set; }
        public string ContentText { get; internal set; }
        public PendingIntent ContentIntent { get; internal set; }
        public NotificationFlags Flags { get; set; }

        public class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();
            public Builder(Context context) { }
            public Builder(Context context, string channelId) { }
            public Builder SetContentTitle(string title) { n.ContentTitle = title; return this; }
            public Builder SetContentText(string text) { n.ContentText = text; return this; }
            public Builder SetContentIntent(PendingIntent intent) { n.ContentIntent = intent; return this; }
            public Builder SetSmallIcon(int icon) => this;
            /// <summary>Auto-cancel: a tap on the notification removes it.</summary>
            public Builder SetAutoCancel(bool autoCancel) { n.Flags = autoCancel ? n.Flags | NotificationFlags.AutoCancel : n.Flags & ~NotificationFlags.AutoCancel; return this; }
            public Builder SetPriority(int pri) => this;
            public Notification Build() => n;
        }
    }

    [Flags]
    public enum NotificationFlags { AutoCancel = 16 }

    public enum NotificationImportance { Max = 5 }

    public partial class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; }
        public string Id { get; }
        public string Name { get; }
        public string Description { get; set; }
        public void EnableLights(bool lights) { }
    }

    /// <summary>Keeps the notifications posted, in the order posted, by tag and id (a new one with the same pair replaces the old); the host prints them.</summary>
    public class NotificationManager : Java.Lang.Object
    {
        public static readonly OrderedDictionary<(string Tag, int Id), Notification> Posted = new OrderedDictionary<(string Tag, int Id), Notification>();
        public void Notify(int id, Notification notification) => Notify(null, id, notification);
        public void Notify(string tag, int id, Notification notification) { lock (Posted) Posted[(tag, id)] = notification; }
        public void Cancel(int id) { lock (Posted) Posted.Remove((null, id)); }
        public void CreateNotificationChannel(NotificationChannel channel) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public string Name { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public LaunchMode LaunchMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public bool Exported { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
    }
}
