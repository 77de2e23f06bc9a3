// Stand-in for Syncfusion's Android data grid: a vertical list of rows (a header row, then one row per item), each row
// its columns' cells; cells are the column's own cell type or a plain text view. Tapping a row selects it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Syncfusion.GridCommon;

namespace Syncfusion.GridCommon
{
    /// <summary>A cell's place: row 0 is the header row, columns count from the first column.</summary>
    public struct RowColumnIndex
    {
        public RowColumnIndex(int rowIndex, int columnIndex) { RowIndex = rowIndex; ColumnIndex = columnIndex; }
        public int RowIndex { get; }
        public int ColumnIndex { get; }
    }
}

namespace Syncfusion.SfDataGrid
{
    public enum AutoGenerateColumnsMode { None, Reset, RetainOld, ResetAll, SmartReset }

    public enum SelectionMode { None, Single, Multiple, SingleDeselect }

    /// <summary>The grid's colours; a style derived from it gives its own.</summary>
    public class DataGridStyle
    {
        public virtual Color GetSelectionForegroundColor() => Color.Black;
        public virtual Color GetSelectionBackgroundColor() => Color.LightGray;
    }

    public class GridColumn : Java.Lang.Object
    {
        public string HeaderText { get; set; }
        public string MappingName { get; set; }
        public float HeaderCellTextSize { get; set; } = 14;
        public GravityFlags TextAlignment { get; set; }
        public double Width { get; set; } = double.NaN;
        /// <summary>The cell type made for the column's data cells (a GridCell with a (Context) constructor).</summary>
        public Type UserCellType { get; set; }
    }

    public class GridTextColumn : GridColumn { }

    public class Columns : ObservableCollection<GridColumn> { }

    /// <summary>What a cell shows: its place and its value (the header text in the header row).</summary>
    public class DataColumnBase
    {
        public int RowIndex { get; internal set; }
        public int ColumnIndex { get; internal set; }
        public GridColumn GridColumn { get; internal set; }
        public object CellValue { get; internal set; }
    }

    /// <summary>A row of the grid: its cells side by side.</summary>
    public class VirtualizingCellsControl : LinearLayout
    {
        public VirtualizingCellsControl(Context context) : base(context) { Orientation = Orientation.Horizontal; }
        public int RowIndex { get; internal set; }
    }

    /// <summary>A data cell the app draws itself; it is told when its value is set.</summary>
    public class GridCell : FrameLayout
    {
        public GridCell(Context context) : base(context) { }
        public bool CanRenderUnLoad { get; set; } = true;
        public DataColumnBase DataColumn { get; internal set; }
        public virtual void OnCellValueChanged() { }
        protected virtual void UnLoad() { }
        internal void Unload() => UnLoad();
    }

    public abstract class GridCellRendererBase
    {
        public Context Context { get; internal set; }
    }

    /// <summary>Makes the header cells: a text view with the column's header text, unless a derived renderer makes another view.</summary>
    public class GridHeaderCellRenderer : GridCellRendererBase
    {
        protected virtual View OnCreateDisplayUIView() => new TextView(Context);

        public virtual void OnInitializeDisplayView(DataColumnBase dataColumn, View view)
        {
            if (view is TextView text)
                text.Text = dataColumn.GridColumn?.HeaderText;
        }

        public virtual void OnUpdateDisplayValue(DataColumnBase dataColumn, View view) => OnInitializeDisplayView(dataColumn, view);

        internal View CreateDisplayView(DataColumnBase dataColumn)
        {
            var view = OnCreateDisplayUIView();
            OnInitializeDisplayView(dataColumn, view);
            return view;
        }
    }

    public class GridSelectionChangingEventArgs : EventArgs
    {
        public IList<object> AddedItems { get; internal set; }
        public IList<object> RemovedItems { get; internal set; }
        public bool Cancel { get; set; }
    }

    public class GridSelectionChangedEventArgs : EventArgs
    {
        public IList<object> AddedItems { get; internal set; }
        public IList<object> RemovedItems { get; internal set; }
    }

    public class GridLongPressedEventsArgs : EventArgs
    {
        public RowColumnIndex RowColumnindex { get; internal set; }
        public object RowData { get; internal set; }
    }

    public class SelectionController
    {
        readonly SfDataGrid grid;
        internal SelectionController(SfDataGrid grid) { this.grid = grid; }
        public void ClearSelection() => grid.SelectedItems.Clear();
    }

    public class SfDataGrid : LinearLayout
    {
        private object itemsSource;
        private Columns columns;

        public SfDataGrid(Context context) : base(context)
        {
            Orientation = Orientation.Vertical;
            Columns = new Columns();
            CellRenderers = new Dictionary<string, GridCellRendererBase> { { "HeaderView", new GridHeaderCellRenderer() } };
            SelectionController = new SelectionController(this);
        }

        public event EventHandler<GridSelectionChangingEventArgs> SelectionChanging;
        public event EventHandler<GridSelectionChangedEventArgs> SelectionChanged;
        public event EventHandler<GridLongPressedEventsArgs> GridLongPressed;

        public bool AutoGenerateColumns { get; set; } = true;
        public AutoGenerateColumnsMode AutoGenerateColumnsMode { get; set; }
        public SelectionMode SelectionMode { get; set; }
        public DataGridStyle GridStyle { get; set; } = new DataGridStyle();
        public int FrozenColumnsCount { get; set; }
        public int ScrolledColumnIndex { get; private set; }
        public IDictionary<string, GridCellRendererBase> CellRenderers { get; }
        public SelectionController SelectionController { get; }
        public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();

        /// <summary>The columns; a change rebuilds the rows.</summary>
        public Columns Columns
        {
            get => columns;
            set
            {
                if (columns != null) columns.CollectionChanged -= OnColumnsChanged;
                columns = value;
                if (columns != null) columns.CollectionChanged += OnColumnsChanged;
                Refresh();
            }
        }

        /// <summary>The rows' items: dictionaries (their values by the columns' mapping names) or objects (by property).</summary>
        public object ItemsSource
        {
            get => itemsSource;
            set
            {
                if (itemsSource is INotifyCollectionChanged old) old.CollectionChanged -= OnItemsChanged;
                itemsSource = value;
                if (itemsSource is INotifyCollectionChanged now) now.CollectionChanged += OnItemsChanged;
                Refresh();
            }
        }

        public void ScrollToColumnIndex(int columnIndex) => ScrolledColumnIndex = columnIndex;

        private void OnColumnsChanged(object sender, NotifyCollectionChangedEventArgs e) => Refresh();

        private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e) => Refresh();

        private List<object> Items => (itemsSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();

        /// <summary>Builds the header row and a row per item again.</summary>
        private void Refresh()
        {
            for (int i = ChildCount - 1; i >= 0; i--)
            {
                if (GetChildAt(i) is ViewGroup row)
                    for (int c = row.ChildCount - 1; c >= 0; c--)
                        (row.GetChildAt(c) as GridCell)?.Unload();
                RemoveViewAt(i);
            }
            if (columns == null || columns.Count == 0)
                return;

            var header = new VirtualizingCellsControl(Context) { RowIndex = 0 };
            var renderer = (GridHeaderCellRenderer)CellRenderers["HeaderView"];
            renderer.Context = Context;
            for (int c = 0; c < columns.Count; c++)
                header.AddView(renderer.CreateDisplayView(new DataColumnBase { RowIndex = 0, ColumnIndex = c, GridColumn = columns[c], CellValue = columns[c].HeaderText }));
            AddView(header);

            var items = Items;
            for (int r = 0; r < items.Count; r++)
            {
                var item = items[r];
                var row = new VirtualizingCellsControl(Context) { RowIndex = r + 1 };
                for (int c = 0; c < columns.Count; c++)
                    row.AddView(CreateCell(row, item, c));
                row.Click += (s, e) => SelectRow(item);
                AddView(row);
            }
        }

        private View CreateCell(VirtualizingCellsControl row, object item, int columnIndex)
        {
            var column = columns[columnIndex];
            var dataColumn = new DataColumnBase { RowIndex = row.RowIndex, ColumnIndex = columnIndex, GridColumn = column, CellValue = ValueOf(item, column.MappingName) };
            if (column.UserCellType != null)
            {
                var cell = (GridCell)Activator.CreateInstance(column.UserCellType, Context);
                cell.DataColumn = dataColumn;
                cell.LongClick += (s, e) => RaiseLongPressed(row.RowIndex, columnIndex, item);
                cell.OnCellValueChanged();
                return cell;
            }
            var text = new TextView(Context) { Text = dataColumn.CellValue?.ToString() };
            text.LongClick += (s, e) => RaiseLongPressed(row.RowIndex, columnIndex, item);
            return text;
        }

        private static object ValueOf(object item, string mappingName)
        {
            if (item is IDictionary<string, object> values)
                return values.TryGetValue(mappingName ?? "", out var value) ? value : null;
            return mappingName == null ? null : item?.GetType().GetProperty(mappingName)?.GetValue(item);
        }

        private void RaiseLongPressed(int rowIndex, int columnIndex, object item)
        {
            GridLongPressed?.Invoke(this, new GridLongPressedEventsArgs { RowColumnindex = new RowColumnIndex(rowIndex, columnIndex), RowData = item });
        }

        /// <summary>Selects the item's row (in single mode instead of the row selected before; tapped again it stays); a SelectionChanging handler may cancel.</summary>
        private void SelectRow(object item)
        {
            if (SelectionMode == SelectionMode.None)
                return;
            bool deselect = SelectedItems.Contains(item);
            if (deselect && SelectionMode != SelectionMode.Multiple && SelectionMode != SelectionMode.SingleDeselect)
                return;
            var added = deselect ? new List<object>() : new List<object> { item };
            var removed = deselect ? new List<object> { item } : SelectionMode == SelectionMode.Multiple ? new List<object>() : SelectedItems.ToList();
            var changing = new GridSelectionChangingEventArgs { AddedItems = added, RemovedItems = removed };
            SelectionChanging?.Invoke(this, changing);
            if (changing.Cancel)
                return;
            foreach (var r in removed) SelectedItems.Remove(r);
            foreach (var a in added) SelectedItems.Add(a);
            SelectionChanged?.Invoke(this, new GridSelectionChangedEventArgs { AddedItems = added, RemovedItems = removed });
        }
    }
}
