// Stand-in for the Android members JalvoFen's head (026) calls: preferences, Java text and date formats, shortcuts, notifications, web view hooks, power locks, shapes, and child fragments in pagers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android
{
    /// <summary>The framework's own resource ids.</summary>
    public partial class Resource
    {
        public partial class Id
        {
            public const int Home = 16908332;
            public const int Text1 = 16908308;
        }

        public partial class Layout
        {
            public const int SelectDialogItem = 17367057;
        }
    }
}

namespace Android.App
{
    public static partial class ActivityThread
    {
        static readonly Android.OS.PowerManager powerManager = new Android.OS.PowerManager();
        static readonly Android.Content.PM.ShortcutManager shortcutManager = new Android.Content.PM.ShortcutManager();

        static object OtherSystemService(Context context, string name) => name switch
        {
            Context.PowerService => powerManager,
            Context.ShortcutService => shortcutManager,
            _ => null,
        };
    }

    public partial class Fragment
    {
        public Activity Activity { get; internal set; }
    }

    /// <summary>A fragment shown as a dialog over the activity on top; dismissing the dialog tells the fragment.</summary>
    public class DialogFragment : Fragment, IDialogInterfaceOnDismissListener, IDialogInterfaceOnCancelListener
    {
        public DialogFragment() { }
        protected DialogFragment(IntPtr javaReference, JniHandleOwnership transfer) { }
        public Dialog Dialog { get; private set; }
        public string Tag { get; private set; }
        public virtual Dialog OnCreateDialog(Android.OS.Bundle savedInstanceState) => new Dialog(Activity);
        public virtual void OnDismiss(IDialogInterface dialog) { }
        public virtual void OnCancel(IDialogInterface dialog) { }

        public void Show(FragmentManager manager, string tag)
        {
            Activity = ActivityThread.Current;
            Tag = tag;
            Dialog = OnCreateDialog(null);
            Dialog.SetOnDismissListener(this);
            Dialog.SetOnCancelListener(this);
            Dialog.Show();
        }

        public void Dismiss() => Dialog?.Dismiss();
    }

    public partial class NotificationChannel
    {
        public Color LightColor { get; set; }
    }

    public partial class PendingIntent
    {
        public Android.Content.IntentSender IntentSender => new Android.Content.IntentSender(this);
    }

    public abstract partial class BuilderBase<TBuilder, TDialog>
    {
        public TBuilder SetCustomTitle(View customTitleView) => SetTitle((customTitleView as TextView)?.Text);

        /// <summary>The adapter's rows become the dialog's items (their text); a tap on one raises the handler with its position.</summary>
        public TBuilder SetAdapter(IListAdapter adapter, EventHandler<DialogClickEventArgs> handler) =>
            SetItems(Enumerable.Range(0, adapter.Count).Select(i => adapter.GetItem(i)?.ToString()).ToArray(), handler);
    }
}

namespace Android.Content
{
    public partial class Intent : Android.OS.IParcelable
    {
        public Intent PutExtra(string name, Intent value) { PutExtra(name, (Android.OS.IParcelable)value); return this; }
    }

    public class IntentSender : Java.Lang.Object
    {
        internal IntentSender(PendingIntent pendingIntent) { PendingIntent = pendingIntent; }
        public PendingIntent PendingIntent { get; }
    }
}

namespace Android.Content.PM
{
    /// <summary>A launcher shortcut: its id, labels and the intents it starts.</summary>
    public class ShortcutInfo : Java.Lang.Object
    {
        public string Id { get; private set; }
        public string ShortLabel { get; private set; }
        public string LongLabel { get; private set; }
        public Icon Icon { get; private set; }
        public IList<Intent> Intents { get; private set; } = new List<Intent>();

        public class Builder : Java.Lang.Object
        {
            readonly ShortcutInfo info = new ShortcutInfo();
            public Builder(Context context, string id) { info.Id = id; }
            public Builder SetShortLabel(string label) { info.ShortLabel = label; return this; }
            public Builder SetLongLabel(string label) { info.LongLabel = label; return this; }
            public Builder SetIcon(Icon icon) { info.Icon = icon; return this; }
            public Builder SetIntents(Intent[] intents) { info.Intents = intents.ToList(); return this; }
            public ShortcutInfo Build() => info;
        }
    }

    /// <summary>The launcher's shortcuts of the app: dynamic ones (replaced as a set) and pinned ones, which the launcher keeps
    /// across the app's starts: in shortcuts.json of the app's data folder.</summary>
    public partial class ShortcutManager : Java.Lang.Object
    {
        public int MaxShortcutCountPerActivity => 4;
        public bool SetDynamicShortcuts(IList<ShortcutInfo> shortcuts) { Change(false, list => { list.Clear(); list.AddRange(shortcuts.Take(MaxShortcutCountPerActivity)); }); return true; }
        public void RemoveAllDynamicShortcuts() => Change(false, list => list.Clear());
        public Intent CreateShortcutResultIntent(ShortcutInfo shortcut) => new Intent().PutExtra("shortcut_id", shortcut?.Id);
        public bool RequestPinShortcut(ShortcutInfo shortcut, IntentSender resultIntent)
        {
            if (shortcut == null) return false;
            Change(true, list => { list.RemoveAll(s => s.Id == shortcut.Id); list.Add(shortcut); });
            resultIntent?.PendingIntent.Send();
            return true;
        }

        static string FilePath => System.IO.Path.Combine(ActivityThread.DataDirectory(null), "shortcuts.json");

        List<ShortcutInfo> Load(bool pinned)
        {
            lock (this)
                return File.Exists(FilePath) ? JsonDocument.Parse(File.ReadAllText(FilePath)).RootElement.GetProperty(pinned ? "Pinned" : "Dynamic").EnumerateArray().Select(Read).ToList() : new List<ShortcutInfo>();
        }

        void Change(bool pinned, Action<List<ShortcutInfo>> change)
        {
            lock (this)
            {
                var lists = new[] { Load(false), Load(true) };
                change(lists[pinned ? 1 : 0]);
                File.WriteAllText(FilePath, JsonSerializer.Serialize(new { Dynamic = lists[0].Select(Write), Pinned = lists[1].Select(Write) }));
            }
        }

        // A shortcut's intents keep their class, action, flags and text and flag extras (what a launcher's persistable bundle takes).
        static object Write(ShortcutInfo s) => new
        {
            s.Id, s.ShortLabel, s.LongLabel, Icon = s.Icon?.ResId,
            Intents = s.Intents.Select(i => new { Component = i.ComponentType?.FullName, i.Action, Flags = (int)i.Flags, Extras = i.Extras?.values.Where(e => e.Value is string || e.Value is bool).ToDictionary(e => e.Key, e => e.Value) }),
        };

        static ShortcutInfo Read(JsonElement e)
        {
            var intents = e.GetProperty("Intents").EnumerateArray().Select(x =>
            {
                var component = x.GetProperty("Component").GetString();
                var intent = new Intent(null, component == null ? null : ActivityThread.AppAssembly.GetType(component) ?? Type.GetType(component)) { Action = x.GetProperty("Action").GetString(), Flags = (ActivityFlags)x.GetProperty("Flags").GetInt32() };
                if (x.GetProperty("Extras").ValueKind == JsonValueKind.Object)
                    foreach (var extra in x.GetProperty("Extras").EnumerateObject())
                        if (extra.Value.ValueKind == JsonValueKind.String) intent.PutExtra(extra.Name, extra.Value.GetString()); else intent.PutExtra(extra.Name, extra.Value.GetBoolean());
                return intent;
            }).ToArray();
            var builder = new ShortcutInfo.Builder(null, e.GetProperty("Id").GetString()).SetShortLabel(e.GetProperty("ShortLabel").GetString()).SetLongLabel(e.GetProperty("LongLabel").GetString()).SetIntents(intents);
            if (e.GetProperty("Icon").ValueKind == JsonValueKind.Number) builder.SetIcon(Icon.CreateWithResource(null, e.GetProperty("Icon").GetInt32()));
            return builder.Build();
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Icon : Java.Lang.Object
    {
        Icon(int resId) { ResId = resId; }
        public int ResId { get; }
        public static Icon CreateWithResource(Context context, int resId) => new Icon(resId);
    }

    public class ShapeDrawable : Drawable
    {
        public ShapeDrawable(Shapes.Shape shape) { Shape = shape; }
        public Shapes.Shape Shape { get; set; }
        public Paint Paint { get; } = new Paint();
        int intrinsicWidth = -1, intrinsicHeight = -1;
        public void SetIntrinsicWidth(int width) => intrinsicWidth = width;
        public void SetIntrinsicHeight(int height) => intrinsicHeight = height;
        public override int Opacity => -3;
        public override void Draw(Canvas canvas) { }
        public override void SetAlpha(int alpha) => Alpha = alpha;
        public override void SetColorFilter(ColorFilter colorFilter) => Paint.SetColorFilter(colorFilter);
    }
}

namespace Android.Graphics.Drawables.Shapes
{
    public abstract class Shape : Java.Lang.Object
    {
        public float Width { get; protected set; }
        public float Height { get; protected set; }
    }

    public class PathShape : Shape
    {
        public PathShape(Path path, float stdWidth, float stdHeight) { Path = path; Width = stdWidth; Height = stdHeight; }
        public Path Path { get; }
    }
}

namespace Android.Media
{
    public enum RingtoneType { Notification = 2 }

    public partial class RingtoneManager
    {
        public static Android.Net.Uri GetDefaultUri(RingtoneType type) => Android.Net.Uri.Parse("content://settings/system/" + type.ToString().ToLowerInvariant() + "_sound");
    }
}

namespace Android.Net.Http
{
    public class SslError : Java.Lang.Object
    {
    }

    public class SslErrorHandler : Java.Lang.Object
    {
        public bool? Proceeded { get; private set; }
        public void Cancel() => Proceeded = false;
    }
}

namespace Android.OS
{
    public static partial class Build
    {
        public static string Serial => "unknown";
    }

    [Flags] public enum WakeLockFlags { Partial = 1 }

    /// <summary>Wake locks: held until released (a count per lock).</summary>
    public class PowerManager : Java.Lang.Object
    {
        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag) => new WakeLock(tag);

        public class WakeLock : Java.Lang.Object
        {
            int count;
            bool referenceCounted = true;
            internal WakeLock(string tag) { Tag = tag; }
            public string Tag { get; }
            public bool IsHeld => count > 0;
            public void Acquire() => count = referenceCounted ? count + 1 : 1;
            public void Release() { if (count > 0) count--; }
            public void SetReferenceCounted(bool value) => referenceCounted = value;
        }
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        /// <summary>
        /// The app's default preferences ("PACKAGE_preferences"). A device's stored settings can be given to the host in
        /// ANDROID_PREFERENCES as "key=value" pairs separated by ';': those keys that the file lacks are stored first.
        /// </summary>
        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            var preferences = context.GetSharedPreferences(ActivityThread.PackageName + "_preferences", FileCreationMode.Private);
            var given = Environment.GetEnvironmentVariable("ANDROID_PREFERENCES");
            if (!string.IsNullOrEmpty(given))
            {
                var editor = preferences.Edit();
                foreach (var pair in given.Split(';', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=', 2)).Where(p => p.Length == 2 && !preferences.Contains(p[0].Trim())))
                    editor.PutString(pair[0].Trim(), pair[1]);
                editor.Commit();
            }
            return preferences;
        }
    }
}

namespace Android.Provider
{
    public sealed partial class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";

            /// <summary>The device's secure settings; its id is made once and kept in the app's data folder.</summary>
            public static string GetString(ContentResolver resolver, string name)
            {
                if (name != AndroidId) return null;
                var file = System.IO.Path.Combine(ActivityThread.DataDirectory("device"), "android_id");
                if (!File.Exists(file)) File.WriteAllText(file, Guid.NewGuid().ToString("N").Substring(0, 16));
                return File.ReadAllText(file);
            }
        }
    }
}

namespace Android.Text.Format
{
    public static class DateFormat
    {
        public static bool Is24HourFormat(Context context) => !CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern.Contains('t');
    }
}

namespace Android.Text.Style
{
    public class ForegroundColorSpan : Java.Lang.Object
    {
        public ForegroundColorSpan(Color color) { ForegroundColor = color; }
        public Color ForegroundColor { get; }
    }
}

namespace Android.Views
{
    public partial class View
    {
        public bool WillNotDraw { get; private set; }
        public void SetWillNotDraw(bool willNotDraw) => WillNotDraw = willNotDraw;
        protected virtual void OnScrollChanged(int l, int t, int oldl, int oldt) { }
        protected virtual int ComputeVerticalScrollRange() => Height;
        public static View Inflate(Context context, int resource, ViewGroup root) => LayoutInflater.From(context).Inflate(resource, root);
        public bool VerticalScrollBarEnabled { get; set; } = true;
    }

    public partial interface IViewParent
    {
        void RequestDisallowInterceptTouchEvent(bool disallowIntercept);
    }
}

namespace Android.Webkit
{
    public partial class WebView
    {
        public WebView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }
    }

    public partial class WebSettings
    {
        public enum LayoutAlgorithm { Normal = 0 }
        public LayoutAlgorithm Layout { get; private set; }
        public void SetLayoutAlgorithm(LayoutAlgorithm algorithm) => Layout = algorithm;
    }

    public partial class WebViewClient
    {
        public virtual void OnLoadResource(WebView view, string url) { }
        public virtual WebResourceResponse ShouldInterceptRequest(WebView view, string url) => null;
        public virtual WebResourceResponse ShouldInterceptRequest(WebView view, IWebResourceRequest request) => null;
        public virtual void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error) { }
        public virtual void OnReceivedHttpError(WebView view, IWebResourceRequest request, WebResourceResponse errorResponse) { }
        public virtual void OnReceivedSslError(WebView view, Android.Net.Http.SslErrorHandler handler, Android.Net.Http.SslError error) => handler?.Cancel();
    }

    public class WebResourceResponse : Java.Lang.Object
    {
    }

    public class WebResourceError : Java.Lang.Object
    {
        public ClientError ErrorCode { get; }
        public string Description { get; }
    }

    /// <summary>Cookies by host: "name=value" pairs, as the web view would send them.</summary>
    public partial class CookieManager
    {
        readonly Dictionary<string, Dictionary<string, string>> cookies = new Dictionary<string, Dictionary<string, string>>();

        static string HostOf(string url) => Uri.TryCreate(url, UriKind.Absolute, out var u) ? u.Host : url;

        public void SetCookie(string url, string value)
        {
            var parts = value.Split(';').Select(p => p.Trim()).ToList();
            var pair = parts[0].Split('=', 2);
            var host = parts.Skip(1).Select(p => p.Split('=', 2)).Where(p => p.Length == 2 && p[0].Equals("domain", StringComparison.OrdinalIgnoreCase)).Select(p => p[1]).FirstOrDefault() ?? HostOf(url);
            lock (cookies)
            {
                if (!cookies.TryGetValue(host, out var jar)) cookies[host] = jar = new Dictionary<string, string>();
                jar[pair[0]] = pair.Length > 1 ? pair[1] : "";
            }
        }

        public string GetCookie(string url)
        {
            lock (cookies) return cookies.TryGetValue(HostOf(url), out var jar) && jar.Count > 0 ? string.Join("; ", jar.Select(c => c.Key + "=" + c.Value)) : null;
        }

        public void RemoveAllCookie() { lock (cookies) cookies.Clear(); }

        public void RemoveSessionCookies(IValueCallback callback) { RemoveAllCookie(); callback?.OnReceiveValue(new Java.Lang.Boolean(true)); }
    }
}

namespace Android.Widget
{
    public partial class TextView
    {
        public int MaxWidth { get; private set; } = int.MaxValue;
        public void SetMaxWidth(int maxPixels) => MaxWidth = maxPixels;
    }

    public partial class EditText
    {
        public bool SelectAllOnFocus { get; private set; }
        public void SetSelectAllOnFocus(bool selectAllOnFocus) => SelectAllOnFocus = selectAllOnFocus;
    }

    public partial class ListView
    {
        public bool FooterDividersEnabled { get; private set; } = true;
        public void SetFooterDividersEnabled(bool footerDividersEnabled) => FooterDividersEnabled = footerDividersEnabled;
    }

    /// <summary>A layout's children carry the layout's own kind of layout params (as Android's generateLayoutParams gives them).</summary>
    public partial class LinearLayout
    {
        public override void AddView(View child, int index, ViewGroup.LayoutParams @params) => base.AddView(child, index, @params as LayoutParams ?? new LayoutParams(@params));
    }

    public partial class FrameLayout
    {
        public override void AddView(View child, int index, ViewGroup.LayoutParams @params) => base.AddView(child, index, @params as LayoutParams ?? new LayoutParams(@params));
    }

    public partial class RelativeLayout
    {
        public override void AddView(View child, int index, ViewGroup.LayoutParams @params) => base.AddView(child, index, @params as LayoutParams ?? new LayoutParams(@params));
    }

    public partial class PopupWindow
    {
        protected PopupWindow(IntPtr javaReference, JniHandleOwnership transfer) { }
    }
}

namespace AndroidX.AppCompat.Widget
{
    public partial class SwitchCompat
    {
        public SwitchCompat(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }
    }
}

namespace AndroidX.Core.App
{
    /// <summary>Notifications built the support library's way: the parts shown (title, text, tap intent) kept in a Notification.</summary>
    public static class NotificationCompat
    {
        public const int PriorityHigh = 1;

        public class Builder : Java.Lang.Object
        {
            readonly Notification.Builder builder;
            public Builder(Context context) { builder = new Notification.Builder(context); }
            public Builder(Context context, string channelId) { builder = new Notification.Builder(context, channelId); }
            public Builder SetSmallIcon(int icon) { builder.SetSmallIcon(icon); return this; }
            public Builder SetColor(Color color) => this;
            public Builder SetContentTitle(string title) { builder.SetContentTitle(title); return this; }
            public Builder SetContentText(string text) { builder.SetContentText(text); return this; }
            public Builder SetAutoCancel(bool autoCancel) { builder.SetAutoCancel(autoCancel); return this; }
            public Builder SetVibrate(long[] pattern) => this;
            public Builder SetSound(Android.Net.Uri sound) => this;
            public Builder SetLights(Color argb, int onMs, int offMs) => this;
            public Builder SetPriority(int priority) { builder.SetPriority(priority); return this; }
            public Builder SetContentIntent(PendingIntent intent) { builder.SetContentIntent(intent); return this; }
            public Builder SetProgress(int max, int progress, bool indeterminate) => this;
            public Builder SetStyle(Style style) => this;
            public Builder AddAction(int icon, string title, PendingIntent intent) { Actions.Add((title, intent)); return this; }
            public List<(string Title, PendingIntent Intent)> Actions { get; } = new List<(string, PendingIntent)>();
            public Notification Build() => builder.Build();
        }

        public abstract class Style : Java.Lang.Object { }

        public class BigTextStyle : Style
        {
            public string Text { get; private set; }
            public BigTextStyle BigText(string text) { Text = text; return this; }
        }
    }
}

namespace AndroidX.Fragment.App
{
    public partial class DialogFragment
    {
        public DialogFragment() { }
    }

    public partial class FragmentManager
    {
        /// <summary>The fragment whose child fragments this manager holds (null for an activity's).</summary>
        internal Fragment Parent { get; set; }

        /// <summary>A pager's page fragment joins the manager: it gets its parent, is created in the container and follows the activity's resumed state.</summary>
        internal View AddPage(Fragment f, ViewGroup container)
        {
            f.ParentFragment = Parent;
            fragments.Add(f);
            var view = f.PerformCreate(Activity, container);
            if (Activity.State == Android.App.Activity.LifeState.Resumed) f.PerformResume();
            return view;
        }
    }

    public abstract partial class FragmentPagerAdapter
    {
        readonly Dictionary<int, Fragment> pages = new Dictionary<int, Fragment>();

        /// <summary>The page at position: made once by GetItem (not yet visible to the user), then kept.</summary>
        View Page(int position, ViewGroup container)
        {
            if (!pages.TryGetValue(position, out var f)) { f = pages[position] = GetItem(position); f.UserVisibleHint = false; Manager.AddPage(f, container); }
            return f.View;
        }

        /// <summary>The page shown becomes the one visible to the user, the one shown before no longer is.</summary>
        internal override void SetPrimaryItem(int position)
        {
            foreach (var page in pages) if (page.Value.UserVisibleHint != (page.Key == position)) page.Value.UserVisibleHint = page.Key == position;
        }
    }
}

namespace Java.IO
{
    public class FileInputStream : Java.Lang.Object
    {
        readonly Stream stream;
        public FileInputStream(File file) { stream = System.IO.File.OpenRead(file.Path); }

        /// <summary>Reads up to buffer's length; -1 at the end of the file.</summary>
        public int Read(byte[] buffer) { int n = stream.Read(buffer, 0, buffer.Length); return n == 0 ? -1 : n; }
        protected override void Dispose(bool disposing) { if (disposing) stream.Dispose(); base.Dispose(disposing); }
    }
}

namespace Java.Lang
{
    public partial class Throwable
    {
        public static Throwable FromException(System.Exception e) => e as Throwable ?? new Throwable(e.Message, e);
    }

    public sealed partial class String
    {
        /// <summary>Decodes length bytes from offset with the platform's charset (UTF-8).</summary>
        public String(byte[] data, int offset, int length) : this(Encoding.UTF8.GetString(data, offset, length)) { }
    }

    public sealed class StringBuffer : Object
    {
        readonly StringBuilder text;
        public StringBuffer(string text) { this.text = new StringBuilder(text ?? ""); }
        public StringBuffer Append(Object value) { text.Append(value?.ToString() ?? "null"); return this; }
        public override string ToString() => text.ToString();
    }
}

namespace Java.Net
{
    public class URL : Java.Lang.Object
    {
        readonly Uri uri;
        public URL(string spec) { uri = new Uri(spec); }
        public string Host => uri.Host;
        public override string ToString() => uri.OriginalString;
    }
}

namespace Java.Util
{
    /// <summary>A moment in time (milliseconds since 1970, UTC).</summary>
    public class Date : Java.Lang.Object
    {
        public Date(long milliseconds) { Time = milliseconds; }
        public long Time { get; }
        internal DateTime ToLocalDateTime() => DateTimeOffset.FromUnixTimeMilliseconds(Time).LocalDateTime;
    }
}

namespace Java.Text
{
    public abstract class Format : Java.Lang.Object { }

    public class DateFormat : Format
    {
        public const int Short = 3;
        protected string Pattern;
        protected CultureInfo Culture = CultureInfo.CurrentCulture;

        public static DateFormat GetDateInstance(int style, Java.Util.Locale locale)
        {
            var culture = CultureOf(locale);
            return new DateFormat { Culture = culture, Pattern = style == Short ? culture.DateTimeFormat.ShortDatePattern : culture.DateTimeFormat.LongDatePattern };
        }

        internal static CultureInfo CultureOf(Java.Util.Locale locale)
        {
            try { return locale == null ? CultureInfo.CurrentCulture : new CultureInfo(locale.ToLanguageTag()); }
            catch (CultureNotFoundException) { return CultureInfo.CurrentCulture; }
        }

        public string Format(Java.Util.Date date) => date.ToLocalDateTime().ToString(Pattern, Culture);
    }

    /// <summary>Java's date pattern letters, turned into .NET's ("a" is the AM/PM marker).</summary>
    public class SimpleDateFormat : DateFormat
    {
        public SimpleDateFormat(string pattern, Java.Util.Locale locale)
        {
            Culture = CultureOf(locale);
            Pattern = System.Text.RegularExpressions.Regex.Replace(pattern, "a+", "tt");
            if (Pattern.Length == 1) Pattern = "%" + Pattern;
        }
    }

    public class NumberFormat : Format
    {
        protected CultureInfo Culture = CultureInfo.CurrentCulture;
        public static NumberFormat Instance => new NumberFormat();
        public int MaximumFractionDigits { get; set; } = 3;
        public int MinimumFractionDigits { get; set; }
        public bool GroupingUsed { get; set; } = true;

        public virtual string Format(double number) =>
            number.ToString((GroupingUsed ? "#,##0." : "0.") + new string('0', MinimumFractionDigits) + new string('#', Math.Max(0, MaximumFractionDigits - MinimumFractionDigits)), Culture);
    }

    public class DecimalFormat : NumberFormat
    {
        readonly string pattern;
        public DecimalFormat(string pattern) { this.pattern = pattern; }
        public override string Format(double number) => number.ToString(pattern, Culture);
    }
}
