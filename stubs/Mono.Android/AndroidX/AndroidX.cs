// Stand-in for the AndroidX and Material libraries (Xamarin.AndroidX.*, Xamarin.Google.Android.Material): AppCompat
// activity and widgets, fragments run inside their activity's views, RecyclerView binds its rows through its
// adapter, ViewPager and tabs keep their pages; plain views otherwise.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidX.Core.App
{
    public class ComponentActivity : Activity
    {
        public ComponentActivity() { }
        protected ComponentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        public static Android.Graphics.Color GetColor(Context context, int id) => context.Resources.GetColor(id);
        public static Android.Graphics.Drawables.Drawable GetDrawable(Context context, int id) => context.Resources.GetDrawable(id);
    }
}

namespace AndroidX.Fragment.App
{
    public partial class Fragment : Java.Lang.Object
    {
        public Fragment() { }
        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public FragmentActivity Activity { get; internal set; }
        public Context Context => Activity;
        public Bundle Arguments { get; set; }
        public View View { get; private set; }
        public bool IsResumed { get; private set; }
        public string Tag { get; internal set; }
        public int Id { get; internal set; }
        public bool HasOptionsMenu { get; private set; }
        public virtual bool UserVisibleHint { get; set; } = true;
        public Android.Content.Res.Resources Resources => Activity?.Resources ?? Android.App.Application.Context.Resources;
        public FragmentManager ChildFragmentManager => child ??= new FragmentManager(Activity) { Parent = this };
        FragmentManager child;
        public Fragment ParentFragment { get; internal set; }
        public FragmentActivity RequireActivity() => Activity ?? throw new Java.Lang.IllegalStateException("Fragment not attached to an activity.");
        public void StartActivity(Intent intent) => RequireActivity().StartActivity(intent);

        public virtual void OnAttach(Context context) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }

        internal View PerformCreate(FragmentActivity activity, ViewGroup container)
        {
            Activity = activity;
            OnAttach(activity);
            OnCreate(Arguments == null ? null : null);
            View = OnCreateView(activity.LayoutInflater, container, null);
            if (View != null) OnViewCreated(View, null);
            OnActivityCreated(null);
            return View;
        }
        internal void PerformResume() { if (IsResumed) return; OnStart(); OnResume(); IsResumed = true; child?.Resume(); }
        internal void PerformPause() { if (!IsResumed) return; child?.Pause(); OnPause(); OnStop(); IsResumed = false; }
        internal void PerformDestroy() { PerformPause(); child?.Destroy(); if (View != null) OnDestroyView(); OnDestroy(); OnDetach(); View = null; Activity = null; }
    }

    public partial class DialogFragment : Fragment
    {
        public Dialog Dialog { get; private set; }
        public bool Cancelable { get; set; } = true;
        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);
        public void Show(FragmentManager manager, string tag)
        {
            Activity = manager.Activity;
            Tag = tag;
            OnCreate(null);
            Dialog = OnCreateDialog(null);
            var v = OnCreateView(Activity.LayoutInflater, null, null);
            if (v != null) { Dialog.SetContentView(v); OnViewCreated(v, null); }
            Dialog.SetCancelable(Cancelable);
            Dialog.Show();
        }
        public void Dismiss() => Dialog?.Dismiss();
    }

    /// <summary>Adds fragments' views into their containers in the activity's view tree.</summary>
    public partial class FragmentManager : Java.Lang.Object
    {
        readonly List<Fragment> fragments = new List<Fragment>();
        readonly Stack<List<Action>> backStack = new Stack<List<Action>>();
        internal FragmentManager(FragmentActivity activity) { Activity = activity; }
        internal FragmentActivity Activity { get; }
        public IList<Fragment> Fragments => fragments.ToList();
        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);
        public bool PopBackStackImmediate() { if (backStack.Count == 0) return false; foreach (var undo in backStack.Pop()) undo(); return true; }

        internal void Add(int containerId, Fragment f, string tag, List<Action> undo)
        {
            f.Id = containerId; f.Tag = tag; f.ParentFragment = Parent;
            fragments.Add(f);
            var container = containerId == 0 ? null : Parent?.View?.FindViewById<ViewGroup>(containerId) ?? Activity.FindViewById<ViewGroup>(containerId);
            var view = f.PerformCreate(Activity, container);
            if (container != null && view != null) container.AddView(view);
            if (Activity.State == Android.App.Activity.LifeState.Resumed) f.PerformResume();
            undo?.Add(() => Remove(f, null));
        }

        internal void Remove(Fragment f, List<Action> undo)
        {
            if (!fragments.Remove(f)) return;
            var view = f.View;
            (view?.Parent as ViewGroup)?.RemoveView(view);
            int id = f.Id; string tag = f.Tag;
            f.PerformDestroy();
            undo?.Add(() => Add(id, f, tag, null));
        }

        internal void Commit(List<Action> undo, bool addToBackStack) { if (addToBackStack) backStack.Push(undo); }
        internal void Resume() { foreach (var f in fragments.ToArray()) f.PerformResume(); }
        internal void Pause() { foreach (var f in fragments.ToArray()) f.PerformPause(); }
        /// <summary>The activity (or parent fragment) ends: its fragments, a pager's pages among them, are destroyed with it.</summary>
        internal void Destroy() { foreach (var f in fragments.ToArray()) Remove(f, null); backStack.Clear(); }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action<List<Action>>> ops = new List<Action<List<Action>>>();
        bool backStack;
        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Replace(containerViewId, fragment, null);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            ops.Add(u => { foreach (var f in manager.Fragments.Where(f => f.Id == containerViewId)) manager.Remove(f, u); manager.Add(containerViewId, fragment, tag, u); });
            return this;
        }
        public int Commit() { var undo = new List<Action>(); foreach (var op in ops) op(undo); undo.Reverse(); manager.Commit(undo, backStack); return 0; }
    }

    public class FragmentActivity : AndroidX.Core.App.ComponentActivity
    {
        FragmentManager manager;
        public FragmentActivity() { }
        protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public FragmentManager SupportFragmentManager => manager ??= new FragmentManager(this);
        protected override void OnResume() { base.OnResume(); SupportFragmentManager.Resume(); }
        protected override void OnPause() { SupportFragmentManager.Pause(); base.OnPause(); }
        protected override void OnDestroy() { base.OnDestroy(); manager?.Destroy(); }
        public override void OnBackPressed() { if (!SupportFragmentManager.PopBackStackImmediate()) base.OnBackPressed(); }
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            foreach (var f in SupportFragmentManager.Fragments.Where(f => f.HasOptionsMenu)) f.OnCreateOptionsMenu(menu, MenuInflater);
            return true;
        }
        public override bool OnOptionsItemSelected(IMenuItem item) => SupportFragmentManager.Fragments.Where(f => f.HasOptionsMenu).Any(f => f.OnOptionsItemSelected(item));
    }

    public abstract partial class FragmentPagerAdapter : AndroidX.ViewPager.Widget.PagerAdapter
    {
        protected FragmentPagerAdapter(FragmentManager fm) { Manager = fm; }
        internal FragmentManager Manager { get; }
        public abstract Fragment GetItem(int position);
        internal override View PageView(ViewGroup container, int position)
        {
            return Page(position, container);
        }
    }
}

namespace AndroidX.AppCompat.App
{
    public class ActionBar : Android.App.ActionBar
    {
    }

    public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        public AppCompatActivity() { }
        protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public ActionBar SupportActionBar { get; private set; } = new ActionBar();
        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar) { Toolbar = toolbar; }
        /// <summary>The toolbar set as the action bar.</summary>
        public AndroidX.AppCompat.Widget.Toolbar Toolbar { get; private set; }
    }

    public class AlertDialog : Android.App.AlertDialog
    {
        public AlertDialog(Context context) : base(context) { }
        public new class Builder : Android.App.BuilderBase<Builder, AlertDialog>
        {
            public Builder(Context context) : base(context, c => new AlertDialog(c)) { }
        }
    }
}

namespace AndroidX.AppCompat.Widget
{
    public class AppCompatTextView : TextView
    {
        protected AppCompatTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class AppCompatImageView : ImageView
    {
        protected AppCompatImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class SwitchCompat : CompoundButton
    {
        public SwitchCompat(Context context) : base(context) { }
        public SwitchCompat(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected SwitchCompat(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        // the theme's thumb and track
        public Android.Graphics.Drawables.Drawable ThumbDrawable { get; set; } = new Android.Graphics.Drawables.GradientDrawable();
        public Android.Graphics.Drawables.Drawable TrackDrawable { get; set; } = new Android.Graphics.Drawables.GradientDrawable();
    }

    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;
        public Menu Menu { get; } = new Menu();
        public void PerformMenuItemClick(IMenuItem item) => MenuItemClick?.Invoke(this, new MenuItemClickEventArgs(true, item));
        public class MenuItemClickEventArgs : EventArgs { public MenuItemClickEventArgs(bool handled, IMenuItem item) { Handled = handled; Item = item; } public bool Handled { get; set; } public IMenuItem Item { get; } }
    }
}

namespace AndroidX.RecyclerView.Widget
{
    public class RecyclerView : ViewGroup
    {
        Adapter adapter;
        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public Adapter GetAdapter() => adapter;
        public void SetAdapter(Adapter value) => adapter = value;
        public void SetLayoutManager(LayoutManager layout) => layoutManager = layout;
        LayoutManager layoutManager;

        /// <summary>Creates and binds the holder of row position, as a screen would show it.</summary>
        public ViewHolder BindRow(int position)
        {
            var holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(position));
            holder.Position = position;
            adapter.OnBindViewHolder(holder, position);
            return holder;
        }

        public abstract class Adapter : Java.Lang.Object
        {
            readonly List<AdapterDataObserver> observers = new List<AdapterDataObserver>();
            protected Adapter() { }
            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual int GetItemViewType(int position) => 0;
            public void NotifyDataSetChanged() { foreach (var o in observers.ToArray()) o.OnChanged(); }
        }

        public abstract class AdapterDataObserver : Java.Lang.Object
        {
            public virtual void OnChanged() { }
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) { ItemView = itemView; }
            protected ViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
            public View ItemView { get; }
            internal int Position { get; set; } = -1;
            public int AdapterPosition => Position;
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
            protected LayoutManager() { }
        }

        public abstract class ItemDecoration : Java.Lang.Object
        {
            protected ItemDecoration(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        }

        public abstract class OnScrollListener : Java.Lang.Object
        {
            protected OnScrollListener(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context) { }
    }

    public class GridLayoutManager : LinearLayoutManager
    {
        public GridLayoutManager(Context context, int spanCount) : base(context) { SpanCount = spanCount; }
        public int SpanCount { get; set; }
    }
}

namespace AndroidX.ViewPager.Widget
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        protected PagerAdapter() { }
        protected PagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public abstract int Count { get; }
        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => null;
        internal virtual View PageView(ViewGroup container, int position) => InstantiateItem(container, position) as View;
        /// <summary>The page the user sees is now position.</summary>
        internal virtual void SetPrimaryItem(int position) { }
    }

    /// <summary>A pager as on a device: the page shown and those within OffscreenPageLimit of it are made and are its
    /// children; pages further away leave it.</summary>
    public class ViewPager : ViewGroup
    {
        PagerAdapter adapter;
        int current = -1, limit = 1;
        readonly Dictionary<int, View> pages = new Dictionary<int, View>();
        readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener>();
        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public event EventHandler<PageSelectedEventArgs> PageSelected;
        public PagerAdapter Adapter { get => adapter; set { RemoveAllViews(); pages.Clear(); adapter = value; current = -1; if (value != null && value.Count > 0) CurrentItem = 0; } }
        public int OffscreenPageLimit { get => limit; set { limit = Math.Max(1, value); if (current >= 0) Populate(); } }
        /// <summary>The view of the page shown (the pages beside it are made but off screen).</summary>
        public View CurrentPageView => pages.TryGetValue(current, out var v) ? v : null;
        public virtual int CurrentItem
        {
            get => current;
            set
            {
                if (adapter == null || value < 0 || value >= adapter.Count || value == current) return;
                current = value;
                Populate();
                foreach (var l in listeners.ToArray()) l.OnPageSelected(value);
                PageSelected?.Invoke(this, new PageSelectedEventArgs(value));
            }
        }

        /// <summary>Makes the page shown first, then its neighbours within the limit; the shown one becomes the primary item.</summary>
        void Populate()
        {
            foreach (var far in pages.Keys.Where(p => Math.Abs(p - current) > limit).ToList()) { RemoveView(pages[far]); pages.Remove(far); }
            var near = Enumerable.Range(current - limit, 2 * limit + 1).Where(p => p != current && p >= 0 && p < adapter.Count).Prepend(current);
            foreach (var p in near.Where(p => !pages.ContainsKey(p)).ToList())
            {
                var v = adapter.PageView(this, p);
                if (v == null) continue;
                pages[p] = v;
                if (v.Parent == null) AddView(v);
            }
            adapter.SetPrimaryItem(current);
        }
        public void SetCurrentItem(int item, bool smoothScroll) => CurrentItem = item;

        public interface IOnPageChangeListener : IJavaObject
        {
            void OnPageScrollStateChanged(int state);
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
        }
        public class PageSelectedEventArgs : EventArgs { public PageSelectedEventArgs(int position) { Position = position; } public int Position { get; } }
    }
}

namespace AndroidX.SwipeRefreshLayout.Widget
{
    public class SwipeRefreshLayout : ViewGroup
    {
        float downY;
        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public bool Refreshing { get; set; }
        public event EventHandler Refresh;
        public void SetColorSchemeResources(params int[] colorResIds) { }

        /// <summary>A finger pulling the layout down: let go past the spinner's distance (64 dp, the spinner following the
        /// finger at half its speed), the spinner shows and Refresh is raised, as the library's layout does.</summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            if (!Enabled || Refreshing) return false;
            if (e.ActionMasked == MotionEventActions.Down) downY = e.GetY();
            else if (e.ActionMasked == MotionEventActions.Up && (e.GetY() - downY) / 2 > 64 * Resources.DisplayMetrics.Density) { Refreshing = true; Refresh?.Invoke(this, EventArgs.Empty); }
            return true;
        }
    }
}

namespace Google.Android.Material.AppBar
{
    public class AppBarLayout : LinearLayout
    {
        public AppBarLayout(Context context) : base(context) { }
        public interface IOnOffsetChangedListener : IJavaObject { }
    }
}

namespace Google.Android.Material.Tabs
{
    public partial class TabLayout : HorizontalScrollView
    {
        readonly List<Tab> tabs = new List<Tab>();
        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public event EventHandler<TabSelectedEventArgs> TabSelected;
        public int TabCount => tabs.Count;
        public int SelectedTabPosition { get; private set; } = -1;
        public Tab NewTab() => new Tab(this);
        public void AddTab(Tab tab) { tabs.Add(tab); if (SelectedTabPosition < 0) tab.Select(); }
        public Tab GetTabAt(int index) => index >= 0 && index < tabs.Count ? tabs[index] : null;
        public void RemoveAllTabs() { tabs.Clear(); SelectedTabPosition = -1; }
        public void SetupWithViewPager(AndroidX.ViewPager.Widget.ViewPager viewPager)
        {
            RemoveAllTabs();
            for (int i = 0; i < (viewPager.Adapter?.Count ?? 0); i++) AddTab(NewTab().SetText(viewPager.Adapter.GetPageTitleFormatted(i)?.ToString()));
            TabSelected += (s, e) => viewPager.CurrentItem = e.Tab.Position;
            viewPager.PageSelected += (s, e) => { if (SelectedTabPosition != e.Position) GetTabAt(e.Position)?.Select(); };
        }
        public int TabMode { get; set; }
        public int TabGravity { get; set; }

        public class Tab : Java.Lang.Object
        {
            readonly TabLayout parent;
            internal Tab(TabLayout parent) { this.parent = parent; }
            public string Text { get; private set; }
            public int Position => parent.tabs.IndexOf(this);
            public bool IsSelected => parent.SelectedTabPosition == Position;
            public View CustomView { get; private set; }
            public Tab SetText(string text) { Text = text; return this; }
            public Tab SetIcon(int resId) => this;
            public Tab SetCustomView(View view) { CustomView = view; return this; }
            public void Select() { parent.SelectedTabPosition = Position; parent.TabSelected?.Invoke(parent, new TabSelectedEventArgs(this)); }
        }

        public class TabSelectedEventArgs : EventArgs { public TabSelectedEventArgs(Tab tab) { Tab = tab; } public Tab Tab { get; } }
    }
}
