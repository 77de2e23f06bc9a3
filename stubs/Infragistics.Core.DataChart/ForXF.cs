// Stand-in: engine pieces the wrappers (015, 016, 020) hand on: the sparkline's label-format event arguments and visual data, index and callout
// collections, funnel data contexts, the palette's negative brushes, and the event arguments' members and Forms wrapper links.
using System;
using System.Collections.ObjectModel;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class SparklineFormatLabelEventArgs : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
    {
        private WeakReference _xfExternalObject;

        /// <summary>The text shown for <see cref="Value"/>; a handler may replace it.</summary>
        public string Label { get; set; }
        public object Value { get; set; }

        internal object ExternalObject;

        internal object XfExternalObject
        {
            get { return _xfExternalObject == null ? null : _xfExternalObject.Target; }
            set { _xfExternalObject = value == null ? null : new WeakReference(value); }
        }

        object IXFWidgetInternalObject.XFExternalObject
        {
            get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
        }

        object IWidgetInternalObject.ExternalObject
        {
            get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
        }
    }
}

namespace Infragistics.Controls.Charts.Implementation
{
    internal static class WrapperRefs
    {
        internal static object Get(WeakReference r) { return r == null ? null : r.Target; }
        internal static WeakReference Make(object value) { return value == null ? null : new WeakReference(value); }
    }

    internal partial class CalloutContentUpdatingEventArgs
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
    }

    internal partial class CalloutLabelUpdatingEventArgs
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
    }

    internal partial class CalloutSeriesSelectingEventArgs
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
    }

    internal partial class CalloutStyleUpdatingEventArgs
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
    }

    internal partial class ChartCursorEventArgs
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        public XamDataChart Chart { get; set; }
        public SeriesViewer SeriesViewer { get; set; }
        public Series Series { get; set; }
        public object Item { get; set; }
    }

    internal partial class ChartMouseEventArgs
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        public SeriesViewer Chart { get; set; }
        public Series Series { get; set; }
        public object Item { get; set; }
        public object OriginalSource { get; set; }
    }

    internal partial class ChartSeriesEventArgs
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        public Series Series { get; private set; }
    }

    internal partial class DataChartPointerEventArgs
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        public SeriesViewer Chart { get; set; }
        public object OriginalSource { get; set; }
    }

    internal partial class DomainChartSeriesPointerEventArgs
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        public Series Series { get; private set; }
        public object Item { get; private set; }
    }

    internal partial class FinancialEventArgs
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
    }

    internal partial class FunnelSliceClickedEventArgs
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        public int Index { get; set; }
        public object Item { get; set; }
    }

    internal partial class HighlightingInfo
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
    }

    internal partial class HoleDimensionsChangedEventArgs
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        public Infragistics.Portable.Point Center { get; set; }
        public double Radius { get; set; }
    }

    internal partial class LabelClickEventArgs
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        public bool AllowSliceClick { get; set; }
        public object Item { get; set; }
    }

    internal partial class LegendMouseButtonEventArgs
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        public Infragistics.Core.Controls.Charts.ILegendOwner Chart { get; set; }
        public Infragistics.Core.Controls.Charts.ILegendSeries Series { get; set; }
        public object Item { get; set; }
        public object LegendItem { get; set; }
        public object OriginalSource { get; set; }
        public bool Handled { get; set; }
    }

    internal partial class LegendMouseEventArgs
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        public Infragistics.Core.Controls.Charts.ILegendOwner Chart { get; set; }
        public Infragistics.Core.Controls.Charts.ILegendSeries Series { get; set; }
        public object Item { get; set; }
        public object LegendItem { get; set; }
        public object OriginalSource { get; set; }
    }

    internal partial class MarkerTypeCollection
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
    }

    internal partial class SelectedItemChangingEventArgs : SelectedItemChangedEventArgs
    {
        public SelectedItemChangingEventArgs(object oldItem, object newItem) : base(oldItem, newItem) { }

        /// <summary>Set by a handler to keep the current selection.</summary>
        public bool Cancel { get; set; }
    }

    internal partial class SelectedItemsChangingEventArgs : SelectedItemsChangedEventArgs
    {
        public SelectedItemsChangingEventArgs(System.Collections.IList oldItems, System.Collections.IList newItems) : base(oldItems, newItems) { }

        /// <summary>Set by a handler to keep the current selection.</summary>
        public bool Cancel { get; set; }
    }

    internal partial class StackedSeriesCreatedEventArgs
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        public Infragistics.Core.Visibility LegendItemVisibility
        {
            get { return (Infragistics.Core.Visibility)this.Series.LegendItemVisibility; }
            set { this.Series.LegendItemVisibility = (Infragistics.Portable.Components.UI.Visibility)value; }
        }
        public Infragistics.Portable.Graphics.Media.Brush MarkerBrush { get { return this.Series.MarkerBrush; } set { this.Series.MarkerBrush = value; } }
        public Infragistics.Portable.Graphics.Media.Brush MarkerOutline { get { return this.Series.MarkerOutline; } set { this.Series.MarkerOutline = value; } }
        public MarkerType MarkerType { get { return this.Series.MarkerType; } set { this.Series.MarkerType = value; } }
        public Infragistics.Portable.Components.UI.Style MarkerStyle { get; set; }
    }

    // --- links from engine objects to their Xamarin.Forms wrappers (set by the renderers' mediators)

    internal abstract partial class Series : IXFWidgetInternalObject
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        object IXFWidgetInternalObject.XFExternalObject { get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); } }
    }

    internal abstract partial class SeriesViewer : IXFWidgetInternalObject
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        object IXFWidgetInternalObject.XFExternalObject { get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); } }
    }

    internal abstract partial class Axis : IXFWidgetInternalObject
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        object IXFWidgetInternalObject.XFExternalObject { get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); } }
    }

    internal abstract partial class LegendBase : IXFWidgetInternalObject
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        object IXFWidgetInternalObject.XFExternalObject { get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); } }
    }

    internal partial class PieChartBase : IXFWidgetInternalObject
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        object IXFWidgetInternalObject.XFExternalObject { get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); } }
    }

    internal partial class XamDoughnutChart : IXFWidgetInternalObject
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        object IXFWidgetInternalObject.XFExternalObject { get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); } }
    }

    internal partial class StackedFragmentSeries : IXFWidgetInternalObject
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        object IXFWidgetInternalObject.XFExternalObject { get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); } }
    }

    internal partial class TimeAxisBreak : IXFWidgetInternalObject
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        object IXFWidgetInternalObject.XFExternalObject { get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); } }
    }

    internal partial class TimeAxisInterval : IXFWidgetInternalObject
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        object IXFWidgetInternalObject.XFExternalObject { get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); } }
    }

    internal partial class TimeAxisLabelFormat : IXFWidgetInternalObject
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        object IXFWidgetInternalObject.XFExternalObject { get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); } }
    }

    internal partial class SizeScale : IXFWidgetInternalObject
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        object IXFWidgetInternalObject.XFExternalObject { get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); } }
    }

    internal partial class BrushScale : IXFWidgetInternalObject
    {
        private WeakReference _xfExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        object IXFWidgetInternalObject.XFExternalObject { get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); } }
    }

    /// <summary>A ring of a doughnut chart (the doughnut renderer's ring collections hold them).</summary>
    internal class Ring
    {
    }

    /// <summary>A slice of a doughnut ring (the doughnut renderer's selected and exploded slice collections hold them).</summary>
    internal class SliceItem
    {
    }

    /// <summary>A list of item indexes (selected or exploded slices).</summary>
    internal class IndexCollection : ObservableCollection<int>, IWidgetInternalObject, IXFWidgetInternalObject
    {
        private WeakReference _xfExternalObject;
        internal object ExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        object IXFWidgetInternalObject.XFExternalObject { get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); } }
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    /// <summary>The callouts a user adds to a callout layer; a clear is announced first.</summary>
    internal partial class CalloutAnnotationCollection : ObservableCollection<CalloutAnnotation>, IWidgetInternalObject, IXFWidgetInternalObject
    {
        private WeakReference _xfExternalObject;
        internal object ExternalObject;
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        object IXFWidgetInternalObject.XFExternalObject { get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); } }
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }

        public event EventHandler<EventArgs> CollectionResetting;

        protected override void ClearItems()
        {
            if (this.CollectionResetting != null)
                this.CollectionResetting(this, null);
            base.ClearItems();
        }
    }

    /// <summary>The funnel item a label or tooltip is about.</summary>
    internal class FunnelDataContext : IWidgetInternalObject, IXFWidgetInternalObject
    {
        private WeakReference _xfExternalObject;
        internal object ExternalObject;
        public int Index { get; set; }
        public object Item { get; set; }
        internal object XfExternalObject { get { return WrapperRefs.Get(_xfExternalObject); } set { _xfExternalObject = WrapperRefs.Make(value); } }
        object IXFWidgetInternalObject.XFExternalObject { get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); } }
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
    }

    /// <summary>A funnel slice in the legend or tooltip: the item's context and the slice outline.</summary>
    internal class FunnelSliceDataContext : DataContext
    {
        public Infragistics.Portable.Graphics.Media.Brush ItemOutline { get; set; }
    }
}

namespace Infragistics.Controls.Charts.VisualData
{
    /// <summary>What a sparkline exports of its drawing.</summary>
    public class SparklineVisualData
    {
    }
}

namespace Infragistics
{
    /// <summary>The chart's default palette for values below zero (the negative brushes and outlines).</summary>
    internal static class PaletteInfo
    {
        public static Infragistics.Portable.BrushCollection NegativeBrushes
        {
            get { return Infragistics.Controls.Charts.Implementation.SeriesViewerViewManager.GetDefaultPalette().NegativeBrushes; }
        }

        public static Infragistics.Portable.BrushCollection NegativeOutlines
        {
            get { return Infragistics.Controls.Charts.Implementation.SeriesViewerViewManager.GetDefaultPalette().NegativeOutlines; }
        }
    }
}
