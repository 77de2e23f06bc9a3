// Stand-in for the rest of Android.Views (Mono.Android): LayoutInflater builds views from the app's layout XML,
// MenuInflater builds menus from its menu XML, Window keeps its flags; input events are plain records.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    [Flags]
    public enum GravityFlags
    {
        Left = 3, Top = 48, Bottom = 80, Center = 17,
        FillHorizontal = 7, Fill = 119
    }

    [Flags]
    public enum WindowManagerFlags
    {
        KeepScreenOn = 128, Fullscreen = 1024, NotFocusable = 8, NotTouchable = 16,
        LayoutNoLimits = 512,
        HardwareAccelerated = 16777216
    }

    [Flags]
    public enum SystemUiFlags { LowProfile = 1, HideNavigation = 2, Fullscreen = 4, LayoutStable = 256, LayoutHideNavigation = 512, LayoutFullscreen = 1024, ImmersiveSticky = 4096 }

    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, PointerDown = 5, PointerUp = 6, ButtonRelease = 12, Mask = 255 }

    public class InputEvent : Java.Lang.Object { }

    public enum Keycode { Back = 4 }

    public enum KeyEventActions { Down = 0, Up = 1 }

    /// <summary>A key pressed (Down) or let go (Up); the host sends the back key to the windows over the activity first.</summary>
    public class KeyEvent : InputEvent
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
    }

    public sealed partial class MotionEvent : InputEvent
    {
        float x, y;
        MotionEvent(MotionEventActions action, float x, float y) { Action = action; this.x = x; this.y = y; }
        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) => new MotionEvent(action, x, y);
        public static MotionEvent Obtain(MotionEvent other) => new MotionEvent(other.Action, other.x, other.y);
        public MotionEventActions Action { get; }
        public MotionEventActions ActionMasked => (MotionEventActions)((int)Action & 255);
        public int ActionIndex => ((int)Action & 65280) >> 8;
        public int PointerCount => 1;
        public float GetX() => x;
        public float GetY() => y;
        public float GetX(int pointerIndex) => x;
        public float GetY(int pointerIndex) => y;
    }

    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }
        bool IsVisible { get; }
        bool IsEnabled { get; }
        IMenuItem SetVisible(bool visible);
        IMenuItem SetEnabled(bool enabled);
        IMenuItem SetCheckable(bool checkable);
    }

    public interface IMenu : IJavaObject
    {
        IMenuItem FindItem(int id);
        IMenuItem Add(int groupId, int itemId, int order, string title);
        ISubMenu AddSubMenu(string title);
    }

    public interface ISubMenu : IMenu { }

    /// <summary>A menu as the activity builds it: items with id, title, visibility and enabled state.</summary>
    public class Menu : Java.Lang.Object, ISubMenu
    {
        readonly List<MenuItem> items = new List<MenuItem>();
        public IMenuItem Item { get; internal set; }
        public int Size() => items.Count;
        public IMenuItem GetItem(int index) => items[index];
        public IMenuItem FindItem(int id) => items.Select(i => i.ItemId == id ? i : (IMenuItem)(i.SubMenu as Menu)?.FindItem(id)).FirstOrDefault(i => i != null);
        public IMenuItem Add(string title) => Add(0, 0, 0, title);
        public IMenuItem Add(int groupId, int itemId, int order, string title) { var i = new MenuItem(itemId, groupId, order, title); items.Add(i); return i; }
        public ISubMenu AddSubMenu(string title) { var i = (MenuItem)Add(title); var sub = new Menu { Item = i }; i.SubMenu = sub; return sub; }
    }

    public class MenuItem : Java.Lang.Object, IMenuItem
    {
        internal MenuItem(int id, int group, int order, string title) { ItemId = id; GroupId = group; Order = order; Title = title; }
        public int ItemId { get; }
        public int GroupId { get; }
        public int Order { get; }
        public string Title { get; private set; }
        public bool IsVisible { get; private set; } = true;
        public bool IsEnabled { get; private set; } = true;
        public bool IsCheckable { get; private set; }
        public ISubMenu SubMenu { get; internal set; }
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
        public IMenuItem SetEnabled(bool enabled) { IsEnabled = enabled; return this; }
        public IMenuItem SetCheckable(bool checkable) { IsCheckable = checkable; return this; }
    }

    public class MenuInflater : Java.Lang.Object
    {
        readonly Context context;
        public MenuInflater(Context context) { this.context = context; }

        /// <summary>Adds the items of Resources/menu/NAME.xml.</summary>
        public virtual void Inflate(int menuRes, IMenu menu)
        {
            var table = context.Resources.Table;
            var file = table.File("menu", table.Name(menuRes)) ?? throw new Android.Content.Res.Resources.NotFoundException("menu " + table.Name(menuRes));
            Add(XDocument.Load(file).Root, menu, table);
        }

        static void Add(XElement parent, IMenu menu, Android.Content.Res.ResourceTable table)
        {
            foreach (var e in parent.Elements())
            {
                if (e.Name.LocalName == "group") { Add(e, menu, table); continue; }
                if (e.Name.LocalName != "item") continue;
                var id = LayoutInflater.Attr(e, "id");
                var title = table.Resolve(LayoutInflater.Attr(e, "title"));
                var sub = e.Element("menu");
                if (sub != null) { var sm = menu.AddSubMenu(title); Add(sub, sm, table); continue; }
                var item = menu.Add(0, id == null ? 0 : table.Id("id", id.Split('/').Last()), 0, title);
                if (LayoutInflater.Attr(e, "visible") == "false") item.SetVisible(false);
                if (LayoutInflater.Attr(e, "enabled") == "false") item.SetEnabled(false);
                if (LayoutInflater.Attr(e, "checkable") == "true") item.SetCheckable(true);
            }
        }
    }

    /// <summary>Builds views from Resources/layout XML: each element's class by name, id from the app's Resource designer.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        /// <summary>Set by the host: finds the managed class of a layout element name (e.g. "Button", "androidx.recyclerview.widget.RecyclerView").</summary>
        public static Func<string, Type> ResolveViewType { get; set; } = name => null;

        public LayoutInflater(Context context) { Context = context; }
        public Context Context { get; }
        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        internal static string Attr(XElement e, string name) => (string)e.Attribute(android + name) ?? (string)e.Attributes().FirstOrDefault(a => a.Name.LocalName == name)?.Value;

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var table = Context.Resources.Table;
            var file = table.File("layout", table.Name(resource)) ?? throw new Android.Content.Res.Resources.NotFoundException("layout " + (table.Name(resource) ?? resource.ToString()) + " (Resources/layout of the app)");
            var xml = XDocument.Load(file).Root;
            if (xml.Name.LocalName == "merge")
            {
                foreach (var c in xml.Elements()) Build(c, root, table);
                return root;
            }
            var view = Create(xml, table);
            BuildChildren(xml, view as ViewGroup, table);
            var lp = Params(xml, table);
            if (root != null && attachToRoot) root.AddView(view, lp);
            else view.LayoutParameters = lp;
            view.FinishInflate();
            return attachToRoot && root != null ? root : view;
        }

        void Build(XElement e, ViewGroup parent, Android.Content.Res.ResourceTable table)
        {
            var name = e.Name.LocalName;
            if (name == "include")
            {
                var layout = (string)e.Attribute("layout");
                var v = Inflate(table.Id("layout", layout.Split('/').Last()), parent, false);
                var id = Attr(e, "id");
                if (id != null && v != parent) v.Id = table.Id("id", id.Split('/').Last());
                if (v != parent) parent?.AddView(v);
                return;
            }
            if (name == "requestFocus" || name == "tag") return;
            var view = Create(e, table);
            BuildChildren(e, view as ViewGroup, table);
            parent?.AddView(view, Params(e, table));
            view.FinishInflate();
        }

        void BuildChildren(XElement e, ViewGroup group, Android.Content.Res.ResourceTable table)
        {
            foreach (var c in e.Elements()) Build(c, group, table);
        }

        static ViewGroup.LayoutParams Params(XElement e, Android.Content.Res.ResourceTable table)
        {
            int Size(string v) => v == "match_parent" || v == "fill_parent" ? -1 : v == "wrap_content" || v == null ? -2 : (int)Android.Content.Res.Resources.App.ParseDimension(v.StartsWith("@") ? table.Resolve(v) : v);
            var weight = Attr(e, "layout_weight");
            if (weight != null) return new Android.Widget.LinearLayout.LayoutParams(Size(Attr(e, "layout_width")), Size(Attr(e, "layout_height"))) { Weight = float.Parse(weight, System.Globalization.CultureInfo.InvariantCulture) };
            var lp = new ViewGroup.MarginLayoutParams(Size(Attr(e, "layout_width")), Size(Attr(e, "layout_height")));
            return lp;
        }

        View Create(XElement e, Android.Content.Res.ResourceTable table)
        {
            var name = e.Name.LocalName == "view" ? (string)e.Attribute("class") : e.Name.LocalName;
            var type = ResolveViewType(name) ?? throw new Android.Views.InflateException("Binary XML file: Error inflating class " + name);
            var attrs = new XmlAttributeSet(e, table);
            View view;
            var ctor = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            if (ctor != null) view = (View)ctor.Invoke(new object[] { Context, attrs });
            else view = (View)Activator.CreateInstance(type, Context);
            Apply(view, attrs, table);
            return view;
        }

        /// <summary>The common attributes: id, text, hint, visibility, enabled, checked, orientation.</summary>
        static void Apply(View view, XmlAttributeSet a, Android.Content.Res.ResourceTable table)
        {
            var id = a.Get("id");
            if (id != null) view.Id = FrameworkIds.Find(id) ?? table.Id("id", id.Split('/').Last());
            var visibility = a.Get("visibility");
            if (visibility == "gone") view.Visibility = ViewStates.Gone; else if (visibility == "invisible") view.Visibility = ViewStates.Invisible;
            if (a.Get("enabled") == "false") view.Enabled = false;
            if (a.Get("clickable") == "true") view.Clickable = true;
            if (a.Get("tag") is string tag) view.Tag = new Java.Lang.String(table.Resolve(tag));
            if (a.Get("contentDescription") is string cd) view.ContentDescription = table.Resolve(cd);
            if (view is Android.Widget.TextView tv)
            {
                if (a.Get("text") is string text) tv.Text = table.Resolve(text);
                if (a.Get("hint") is string hint) tv.Hint = table.Resolve(hint);
            }
            if (view is Android.Widget.ICheckable c && a.Get("checked") == "true") c.Checked = true;
            if (view is Android.Widget.LinearLayout ll && a.Get("orientation") == "vertical") ll.Orientation = Android.Widget.Orientation.Vertical;
        }
    }

    public class InflateException : Java.Lang.RuntimeException
    {
        public InflateException(string message) : base(message) { }
    }

    /// <summary>The attributes of one layout element, as a custom view's (Context, IAttributeSet) constructor sees them.</summary>
    public sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        readonly XElement element;
        readonly Android.Content.Res.ResourceTable table;
        internal XmlAttributeSet(XElement element, Android.Content.Res.ResourceTable table) { this.element = element; this.table = table; }
        public string Get(string name) => LayoutInflater.Attr(element, name);
    }

    public interface IWindowManager : IViewManager
    {
        Display DefaultDisplay { get; }
    }

    public class Display : Java.Lang.Object
    {
        public int Width => 1080;
        public int Height => 1920;
        public void GetSize(Point outSize) { outSize.X = Width; outSize.Y = Height; }
        public void GetMetrics(DisplayMetrics outMetrics) { outMetrics.WidthPixels = Width; outMetrics.HeightPixels = Height; }
        public void GetRealMetrics(DisplayMetrics outMetrics) => GetMetrics(outMetrics);
    }

    /// <summary>Views added to a window from code (overlays, popups): the host prints them after the activity's views. An
    /// activity's window shows its overlays while the activity is on top, and they go when it goes.</summary>
    public class WindowManager : Java.Lang.Object, IWindowManager
    {
        static readonly List<View> overlays = new List<View>();
        static readonly Dictionary<View, Context> owners = new Dictionary<View, Context>();
        readonly Context owner;
        public WindowManager() { }
        internal WindowManager(Context owner) { this.owner = owner; }
        public Display DefaultDisplay { get; } = new Display();
        public void AddView(View view, ViewGroup.LayoutParams @params) { view.LayoutParameters = @params; Add(view, owner); view.Attach(true); }
        public void RemoveView(View view) { Remove(view); view.Attach(false); }

        internal static void Add(View view, Context owner) { overlays.Add(view); if (owner != null) owners[view] = owner; }
        internal static void Remove(View view) { overlays.Remove(view); owners.Remove(view); }

        /// <summary>The overlays shown over the activity on top: its own and the app's.</summary>
        public static IEnumerable<View> Shown(Context top) => overlays.Where(v => !owners.TryGetValue(v, out var o) || o == top).ToList();

        /// <summary>An activity's window closes with it: its overlays are removed.</summary>
        internal static void Close(Context owner)
        {
            foreach (var v in owners.Where(kv => kv.Value == owner).Select(kv => kv.Key).ToList()) { Remove(v); v.Attach(false); }
        }

        internal static void Clear() { overlays.Clear(); owners.Clear(); }
        public void UpdateViewLayout(View view, ViewGroup.LayoutParams @params) => view.LayoutParameters = @params;

        public class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams() : base(MatchParent, MatchParent) { }
            public WindowManagerTypes Type { get; set; }
            public WindowManagerFlags Flags { get; set; }
            public GravityFlags Gravity { get; set; }
            public int X { get; set; }
            public int Y { get; set; }
        }
    }

    public enum WindowManagerTypes { Application = 2 }

    public class Window : Java.Lang.Object
    {
        internal Window(Context context) { Context = context; DecorView = new DecorView(context); }
        public Context Context { get; }
        public View DecorView { get; }
        public WindowManager.LayoutParams Attributes { get; set; } = new WindowManager.LayoutParams();
        public IWindowManager WindowManager => windowManager ??= new WindowManager(Context);
        WindowManager windowManager;
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Attributes.Flags = (Attributes.Flags & ~mask) | (flags & mask);
        public void AddFlags(WindowManagerFlags flags) => Attributes.Flags |= flags;
        public void ClearFlags(WindowManagerFlags flags) => Attributes.Flags &= ~flags;
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags { None = 0 }

    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) => true;
    }
}

namespace Android.Util
{
    public interface IAttributeSet : IJavaObject
    {
    }

    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

    public class TypedValue : Java.Lang.Object
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) => unit switch
        {
            ComplexUnitType.Dip => value * metrics.Density,
            ComplexUnitType.Sp => value * metrics.ScaledDensity,
            ComplexUnitType.Pt => value * metrics.Xdpi / 72f,
            ComplexUnitType.In => value * metrics.Xdpi,
            ComplexUnitType.Mm => value * metrics.Xdpi / 25.4f,
            _ => value,
        };
    }
}
