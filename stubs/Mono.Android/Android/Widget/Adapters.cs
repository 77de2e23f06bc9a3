// Stand-in for Android's adapter views (Mono.Android): ListView and Spinner take their rows from an
// adapter's GetView (a ListView's rows are its children) and raise item click and selection events; BaseAdapter and
// ArrayAdapter hold the rows' data.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Database;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public interface IAdapter : IJavaObject
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter
    {
    }

    public interface ISpinnerAdapter : IAdapter
    {
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        readonly List<DataSetObserver> observers = new List<DataSetObserver>();
        protected BaseAdapter() { }
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual int GetItemViewType(int position) => 0;
        public virtual int ViewTypeCount => 1;
        public virtual void NotifyDataSetChanged() { foreach (var o in observers.ToArray()) o.OnChanged(); }
        public virtual void RegisterDataSetObserver(DataSetObserver observer) => observers.Add(observer);
        public virtual void UnregisterDataSetObserver(DataSetObserver observer) => observers.Remove(observer);
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => this[position] as Java.Lang.Object ?? new Java.Lang.String(this[position]?.ToString());
    }

    public class ArrayAdapter : BaseAdapter
    {
        protected readonly List<object> items;
        readonly Context context;
        readonly int resource;
        public ArrayAdapter(Context context, int textViewResourceId) : this(context, textViewResourceId, new List<object>()) { }
        public ArrayAdapter(Context context, int resource, System.Collections.IList objects) { this.context = context; this.resource = resource; items = objects.Cast<object>().ToList(); }
        public override int Count => items.Count;
        public override Java.Lang.Object GetItem(int position) => items[position] as Java.Lang.Object ?? new Java.Lang.String(items[position]?.ToString());
        public override long GetItemId(int position) => position;
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? (resource == 0 ? new TextView(context) : LayoutInflater.From(context).Inflate(resource, parent, false));
            var tv = view as TextView ?? FirstText(view);
            if (tv != null) tv.Text = items[position]?.ToString();
            return view;
        }
        static TextView FirstText(View v)
        {
            if (v is TextView t) return t;
            if (v is ViewGroup g) for (int i = 0; i < g.ChildCount; i++) { var r = FirstText(g.GetChildAt(i)); if (r != null) return r; }
            return null;
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId) : base(context, textViewResourceId) { }
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId, (System.Collections.IList)objects.ToList()) { }
        public void AddAll(ICollection<T> collection) { items.AddRange(collection.Cast<object>()); NotifyDataSetChanged(); }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        IOnItemClickListener itemClickListener;
        IOnItemSelectedListener itemSelectedListener;
        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public event EventHandler<NothingSelectedEventArgs> NothingSelected;
        public abstract IAdapter RawAdapter { get; }
        public int SelectedItemPosition { get; private set; } = -1;
        public int Count => RawAdapter?.Count ?? 0;
        public Java.Lang.Object GetItemAtPosition(int position) => RawAdapter?.GetItem(position);
        public long GetItemIdAtPosition(int position) => RawAdapter?.GetItemId(position) ?? -1;
        public bool PerformItemClick(View view, int position, long id)
        {
            itemClickListener?.OnItemClick(this, view, position, id);
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
            return itemClickListener != null || ItemClick != null;
        }
        public bool PerformItemLongClick(View view, int position, long id)
        {
            var e = new ItemLongClickEventArgs(true, this, view, position, id);
            ItemLongClick?.Invoke(this, e);
            return ItemLongClick != null && e.Handled;
        }
        public virtual void SetSelection(int position)
        {
            SelectedItemPosition = position;
            if (position >= 0) { itemSelectedListener?.OnItemSelected(this, null, position, GetItemIdAtPosition(position)); ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, position, GetItemIdAtPosition(position))); }
            else { itemSelectedListener?.OnNothingSelected(this); NothingSelected?.Invoke(this, new NothingSelectedEventArgs(this)); }
        }

        public interface IOnItemClickListener : IJavaObject { void OnItemClick(AdapterView parent, View view, int position, long id); }
        public interface IOnItemSelectedListener : IJavaObject { void OnItemSelected(AdapterView parent, View view, int position, long id); void OnNothingSelected(AdapterView parent); }
        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
        public class ItemLongClickEventArgs : ItemClickEventArgs
        {
            public ItemLongClickEventArgs(bool handled, AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { Handled = handled; }
            public bool Handled { get; set; }
        }
        public class ItemSelectedEventArgs : ItemClickEventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { }
        }
        public class NothingSelectedEventArgs : EventArgs
        {
            public NothingSelectedEventArgs(AdapterView parent) { Parent = parent; }
            public AdapterView Parent { get; }
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public abstract T Adapter { get; set; }
        public override IAdapter RawAdapter => Adapter;
    }

    /// <summary>A list whose rows are its children, as on a device: after its adapter or the adapter's data changes, a layout
    /// pass (posted, as a device's next frame; only while the list is on a window) asks the adapter for each row's view,
    /// handing back the row's old one of the same view type to reuse.</summary>
    public abstract class AbsListView : AdapterView<IListAdapter>
    {
        IListAdapter adapter;
        readonly List<int> rowTypes = new List<int>();
        readonly RowsObserver observer;
        bool layoutPosted, dirty;
        protected AbsListView(Context context) : base(context) { observer = new RowsObserver(this); }
        protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { observer = new RowsObserver(this); }
        public override IListAdapter Adapter
        {
            get => adapter;
            set { (adapter as BaseAdapter)?.UnregisterDataSetObserver(observer); adapter = value; (value as BaseAdapter)?.RegisterDataSetObserver(observer); RequestRows(); }
        }

        void RequestRows()
        {
            dirty = true;
            if (layoutPosted || !IsAttachedToWindow) return;
            layoutPosted = true;
            Post(LayoutRows);
        }

        internal override void Attach(bool attached)
        {
            base.Attach(attached);
            if (attached && dirty) RequestRows();
        }

        void LayoutRows()
        {
            layoutPosted = false;
            if (!IsAttachedToWindow) return;
            dirty = false;
            int count = adapter?.Count ?? 0;
            for (int i = 0; i < count; i++)
            {
                int type = (adapter as BaseAdapter)?.GetItemViewType(i) ?? 0;
                var old = i < ChildCount && rowTypes[i] == type ? GetChildAt(i) : null;
                var row = adapter.GetView(i, old, this);
                if (row == old) continue;
                if (i < ChildCount) { RemoveViewAt(i); rowTypes.RemoveAt(i); }
                if (row.Parent is ViewGroup p) { if (p == this) rowTypes.RemoveAt(IndexOf(row)); p.RemoveView(row); }
                AddView(row, i);
                rowTypes.Insert(i, type);
            }
            while (ChildCount > count) { RemoveViewAt(ChildCount - 1); rowTypes.RemoveAt(ChildCount); }
        }

        int IndexOf(View child) { for (int i = 0; i < ChildCount; i++) if (GetChildAt(i) == child) return i; return -1; }

        class RowsObserver : DataSetObserver
        {
            readonly AbsListView list;
            public RowsObserver(AbsListView list) { this.list = list; }
            public override void OnChanged() => list.RequestRows();
        }
    }

    public partial class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public void AddHeaderView(View v) => HeaderViewsCount++;
        public void AddFooterView(View v) { }
    }

    public class Spinner : AdapterView<ISpinnerAdapter>
    {
        ISpinnerAdapter adapter;
        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public override ISpinnerAdapter Adapter { get => adapter; set { adapter = value; if (value != null && value.Count > 0 && SelectedItemPosition < 0) SetSelection(0); } }
    }
}

namespace Android.Database
{
    public abstract class DataSetObserver : Java.Lang.Object
    {
        public virtual void OnChanged() { }
    }
}
