// Stand-in: the sparkline engine (XamSparkline) behind the Android SparklineView (015): its settings, its values (read
// from the items source at ValueMemberPath, kept in step with the source's changes) and the range they span, whose ends
// go through FormatLabel as the vertical axis labels. It draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using Infragistics.Controls.Charts.VisualData;
using Infragistics.Core;
using Infragistics.Portable;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Implementation
{
    internal enum SparklineDisplayType { Line, Area, Column, WinLoss }

    internal delegate void SparklineFormatLabelEventHandler(object sender, SparklineFormatLabelEventArgs args);

    internal class XamSparkline : IWidgetInternalObject
    {
        private readonly FastItemsSource _source = new FastItemsSource();
        private Infragistics.Core.FastData.IFastItemColumn<double> _values;
        private string _valueMemberPath;
        private ComponentContainer _container;
        private bool _scheduled;

        public XamSparkline()
        {
            _source.Event += (s, e) => this.ScheduleArrange();
        }

        internal object ExternalObject { get; set; }
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }

        public event SparklineFormatLabelEventHandler FormatLabel;

        public Brush Brush { get; set; }
        public Brush NegativeBrush { get; set; }
        public Brush MarkerBrush { get; set; }
        public Brush FirstMarkerBrush { get; set; }
        public Brush LastMarkerBrush { get; set; }
        public Brush HighMarkerBrush { get; set; }
        public Brush LowMarkerBrush { get; set; }
        public Brush NegativeMarkerBrush { get; set; }
        public Brush HorizontalAxisBrush { get; set; }
        public Brush VerticalAxisBrush { get; set; }
        public Brush NormalRangeFill { get; set; }
        public Brush TrendLineBrush { get; set; }
        public Brush TextColor { get; set; }
        public FontInfo TextStyle { get; set; }

        public double MarkerSize { get; set; } = double.NaN;
        public double FirstMarkerSize { get; set; } = double.NaN;
        public double LastMarkerSize { get; set; } = double.NaN;
        public double HighMarkerSize { get; set; } = double.NaN;
        public double LowMarkerSize { get; set; } = double.NaN;
        public double NegativeMarkerSize { get; set; } = double.NaN;
        public double LineThickness { get; set; } = double.NaN;
        public double TrendLineThickness { get; set; } = double.NaN;

        public Visibility MarkerVisibility { get; set; } = Visibility.Collapsed;
        public Visibility FirstMarkerVisibility { get; set; } = Visibility.Collapsed;
        public Visibility LastMarkerVisibility { get; set; } = Visibility.Collapsed;
        public Visibility HighMarkerVisibility { get; set; } = Visibility.Collapsed;
        public Visibility LowMarkerVisibility { get; set; } = Visibility.Collapsed;
        public Visibility NegativeMarkerVisibility { get; set; } = Visibility.Collapsed;
        public Visibility HorizontalAxisVisibility { get; set; } = Visibility.Collapsed;
        public Visibility NormalRangeVisibility { get; set; } = Visibility.Collapsed;

        private Visibility _verticalAxisVisibility = Visibility.Collapsed;
        /// <summary>The vertical axis shows the range's ends as its labels.</summary>
        public Visibility VerticalAxisVisibility
        {
            get { return _verticalAxisVisibility; }
            set { _verticalAxisVisibility = value; this.ScheduleArrange(); }
        }

        public double NormalRangeMinimum { get; set; }
        public double NormalRangeMaximum { get; set; }
        public SparklineDisplayType DisplayType { get; set; }
        public TrendLineType TrendLineType { get; set; }
        public int TrendLinePeriod { get; set; } = 7;
        public UnknownValuePlotting UnknownValuePlotting { get; set; }
        public string LabelMemberPath { get; set; }

        public double PixelScalingRatio { get; set; } = double.NaN;
        public double ActualPixelScalingRatio { get { return double.IsNaN(this.PixelScalingRatio) ? 1.0 : this.PixelScalingRatio; } }

        public IEnumerable ItemsSource
        {
            get { return _source.ItemsSource; }
            set { _source.ItemsSource = value; }
        }

        public string ValueMemberPath
        {
            get { return _valueMemberPath; }
            set
            {
                _source.DeregisterColumn(_values as Infragistics.Core.FastData.IFastItemColumnPropertyName);
                _valueMemberPath = value;
                _values = _source.RegisterColumn(value);
                this.ScheduleArrange();
            }
        }

        /// <summary>The lowest and highest known value (NaN, NaN without any).</summary>
        internal double ActualMinimum { get; private set; } = double.NaN;
        internal double ActualMaximum { get; private set; } = double.NaN;

        public void ProvideContainer(object container)
        {
            _container = container as ComponentContainer;
            if (_container != null && _scheduled)
            {
                _scheduled = false;
                this.ScheduleArrange();
            }
        }

        /// <summary>A label event's handlers changed: arrange again, so the labels go through them.</summary>
        internal void OnEventChanged(string name) { this.ScheduleArrange(); }

        private void ScheduleArrange()
        {
            if (_scheduled)
                return;
            _scheduled = true;
            if (_container != null)
                _container.MakePending(this.Arrange);
        }

        /// <summary>Takes the range of the known values and lets FormatLabel name its ends.</summary>
        private void Arrange()
        {
            _scheduled = false;
            var known = _values == null ? new List<double>() : _values.Where(v => !double.IsNaN(v) && !double.IsInfinity(v)).ToList();
            this.ActualMinimum = known.Count == 0 ? double.NaN : known.Min();
            this.ActualMaximum = known.Count == 0 ? double.NaN : known.Max();
            if (known.Count > 0 && this.VerticalAxisVisibility == Visibility.Visible)
            {
                this.RaiseFormatLabel(this.ActualMaximum);
                this.RaiseFormatLabel(this.ActualMinimum);
            }
            if (_container != null)
                _container.Invalidate();
        }

        private void RaiseFormatLabel(double value)
        {
            if (this.FormatLabel != null)
                this.FormatLabel(this, new SparklineFormatLabelEventArgs { Value = value, Label = value.ToString(CultureInfo.CurrentCulture) });
        }

        public void NotifyInsertItem(object source, int index, object newItem)
        {
            this.Notify(source, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, newItem, index));
        }

        public void NotifyRemoveItem(object source, int index, object oldItem)
        {
            this.Notify(source, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, oldItem, index));
        }

        public void NotifySetItem(object source, int index, object oldItem, object newItem)
        {
            this.Notify(source, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, newItem, oldItem, index));
        }

        public void NotifyClearItems(object source)
        {
            this.Notify(source, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>A change the items source could not announce itself.</summary>
        private void Notify(object source, NotifyCollectionChangedEventArgs e)
        {
            if (source == _source.ItemsSource)
                _source.HandleCollectionChanged(e);
        }

        public void NotifyResized() { this.ScheduleArrange(); }

        public void Destroy()
        {
            _source.ItemsSource = null;
            _container = null;
        }

        public SparklineVisualData ExportVisualData() { return new SparklineVisualData(); }

        public string ExportSerializedVisualData()
        {
            return string.Format(CultureInfo.InvariantCulture, "{{ count: {0}, minimum: {1}, maximum: {2} }}", _source.Count, this.ActualMinimum, this.ActualMaximum);
        }
    }
}
