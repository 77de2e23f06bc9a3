/*
 * Implements a Xamarin.Forms doughnut chart view that keeps its settings in bindable properties
 * and hands actions and events to a separate implementation object attached through
 * InitializeImplementation. Each writable bindable property has a validate callback that passes
 * the property's name to MarkHasValue and then accepts the value. The query and export methods
 * forward to the current implementation. When none is attached, they return null, an empty Point
 * or 0. The HoleDimensionsChanged and SliceClick events subscribe to the implementation lazily,
 * and InitializeImplementation moves those subscriptions when the implementation is swapped.
 */
using Infragistics.Controls.Layouts;
using Infragistics.Portable.Charts.VisualData;
using Infragistics.XamarinForms.Controls.Layouts;
using Xamarin.Forms;
using Infragistics.Portable.DataSources;

using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// Xamarin.Forms uses this attribute to choose the renderer type that builds the platform view
    /// for this chart.
    /// </summary>
    [RenderWith(typeof(XamDoughnutChartRenderer))]
    public class XamDoughnutChart : Infragistics.XamarinForms.Controls.ViewBase, IXFWidgetExternalObject
    {
        /// <summary>
        /// Read and written only through ConcreteObject, and passed to
        /// WidgetUtilities.FromExternalObject to produce the XFInternalObject value.
        /// </summary>
        private object _concreteObject;
        /// <summary>
        /// Stays null until InitializeImplementation assigns it, so every forwarding method and
        /// event accessor checks for null before using it.
        /// </summary>
        private IXamDoughnutChartImplementation _implementation;

        /// <summary>
        /// Read-only property key with a default of 1.0. Only code holding this key, such as the
        /// internal setter of ActualPixelScalingRatio, can change the value.
        /// </summary>
        internal static readonly BindablePropertyKey ActualPixelScalingRatioPropertyKey = BindableProperty.CreateReadOnly("ActualPixelScalingRatio", typeof(double), typeof(XamDoughnutChart), 1.0, BindingMode.OneWayToSource, null, null, null, null, null);
        public static readonly BindableProperty ActualPixelScalingRatioProperty = ActualPixelScalingRatioPropertyKey.BindableProperty;

        /// <summary>
        /// The validate callback always returns true, so it never rejects a value. Its only effect
        /// is the MarkHasValue call, and the name string it passes must match the property name.
        /// </summary>
        public static readonly BindableProperty AllowSliceExplosionProperty = BindableProperty.Create("AllowSliceExplosion", typeof(bool), typeof(XamDoughnutChart), true, BindingMode.OneWay, (o, v) => { ((XamDoughnutChart)o).MarkHasValue("AllowSliceExplosion"); return true; });

        public static readonly BindableProperty AllowSliceSelectionProperty = BindableProperty.Create("AllowSliceSelection", typeof(bool), typeof(XamDoughnutChart), true, BindingMode.OneWay, (o, v) => { ((XamDoughnutChart)o).MarkHasValue("AllowSliceSelection"); return true; });

        /// <summary>
        /// Defaults to 40.0 when InnerExtent has not been set.
        /// </summary>
        public static readonly BindableProperty InnerExtentProperty = BindableProperty.Create("InnerExtent", typeof(double), typeof(XamDoughnutChart), 40.0, BindingMode.OneWay, (o, v) => { ((XamDoughnutChart)o).MarkHasValue("InnerExtent"); return true; });

        public static readonly BindableProperty IsSurfaceInteractionDisabledProperty = BindableProperty.Create("IsSurfaceInteractionDisabled", typeof(bool), typeof(XamDoughnutChart), false, BindingMode.OneWay, (o, v) => { ((XamDoughnutChart)o).MarkHasValue("IsSurfaceInteractionDisabled"); return true; });

        /// <summary>
        /// The default is double.NaN, so callers testing for the unset default must use
        /// double.IsNaN, because NaN never compares equal, even to itself. The same holds for
        /// SelectedSliceOpacity and SelectedSliceStrokeThickness.
        /// </summary>
        public static readonly BindableProperty PixelScalingRatioProperty = BindableProperty.Create("PixelScalingRatio", typeof(double), typeof(XamDoughnutChart), double.NaN, BindingMode.OneWay, (o, v) => { ((XamDoughnutChart)o).MarkHasValue("PixelScalingRatio"); return true; });

        public static readonly BindableProperty SelectedSliceFillProperty = BindableProperty.Create("SelectedSliceFill", typeof(Brush), typeof(XamDoughnutChart), null, BindingMode.OneWay, (o, v) => { ((XamDoughnutChart)o).MarkHasValue("SelectedSliceFill"); return true; });

        public static readonly BindableProperty SelectedSliceOpacityProperty = BindableProperty.Create("SelectedSliceOpacity", typeof(double), typeof(XamDoughnutChart), double.NaN, BindingMode.OneWay, (o, v) => { ((XamDoughnutChart)o).MarkHasValue("SelectedSliceOpacity"); return true; });

        public static readonly BindableProperty SelectedSliceStrokeProperty = BindableProperty.Create("SelectedSliceStroke", typeof(Brush), typeof(XamDoughnutChart), null, BindingMode.OneWay, (o, v) => { ((XamDoughnutChart)o).MarkHasValue("SelectedSliceStroke"); return true; });

        public static readonly BindableProperty SelectedSliceStrokeThicknessProperty = BindableProperty.Create("SelectedSliceStrokeThickness", typeof(double), typeof(XamDoughnutChart), double.NaN, BindingMode.OneWay, (o, v) => { ((XamDoughnutChart)o).MarkHasValue("SelectedSliceStrokeThickness"); return true; });

        /// <summary>
        /// The static default is null, but the default value creator builds a new
        /// RingSeriesCollection for each chart, so charts never share one collection through the
        /// default.
        /// </summary>
        internal static readonly BindablePropertyKey SeriesPropertyKey = BindableProperty.CreateReadOnly("Series", typeof(RingSeriesCollection), typeof(XamDoughnutChart), null, BindingMode.OneWayToSource, null, null, null, null , (o)=>new RingSeriesCollection());
        public static readonly BindableProperty SeriesProperty = SeriesPropertyKey.BindableProperty;

        /// <summary>
        /// Runs the two registration Init calls once per application domain, before the type is
        /// first used.
        /// </summary>
        static XamDoughnutChart()
        {
            
            DataChartXfRendererExternalObjectRegistration.Init();

            DataChartXFExternalObjectRegistration.Init();
        }

        public XamDoughnutChart()
        {
        }

        /// <summary>
        /// The public getter reads the read-only property. The internal setter must write through
        /// the key, because the public BindableProperty cannot be set directly.
        /// </summary>
        public double ActualPixelScalingRatio
        {
            get
            {
                return (double)GetValue(ActualPixelScalingRatioProperty);
            }
            internal set
            {
                this.SetValue(ActualPixelScalingRatioPropertyKey, value);
            }
        }

        public bool AllowSliceExplosion
        {
            get
            {
                return (bool)GetValue(AllowSliceExplosionProperty);
            }
            set
            {
                SetValue(AllowSliceExplosionProperty, value);
            }
        }

        public bool AllowSliceSelection
        {
            get
            {
                return (bool)GetValue(AllowSliceSelectionProperty);
            }
            set
            {
                SetValue(AllowSliceSelectionProperty, value);
            }
        }

        /// <summary>
        /// Holds whatever object is assigned internally, with no validation on set.
        /// </summary>
        internal object ConcreteObject
        {
            get { return _concreteObject; }
            set { _concreteObject = value; }
        }

        internal IXamDoughnutChartImplementation Implementation
        {
            get
            {
                return this._implementation;
            }
        }

        public double InnerExtent
        {
            get
            {
                return (double)GetValue(InnerExtentProperty);
            }
            set
            {
                SetValue(InnerExtentProperty, value);
            }
        }

        public bool IsSurfaceInteractionDisabled
        {
            get
            {
                return (bool)GetValue(IsSurfaceInteractionDisabledProperty);
            }
            set
            {
                SetValue(IsSurfaceInteractionDisabledProperty, value);
            }
        }

        /// <summary>
        /// Explicit interface member, so it is reachable only through an IXFWidgetExternalObject
        /// reference.
        /// </summary>
        object IXFWidgetExternalObject.XFInternalObject
        {
            get { return WidgetUtilities.FromExternalObject(this.ConcreteObject); }
        }

        public double PixelScalingRatio
        {
            get
            {
                return (double)GetValue(PixelScalingRatioProperty);
            }
            set
            {
                SetValue(PixelScalingRatioProperty, value);
            }
        }

        public Brush SelectedSliceFill
        {
            get
            {
                return (Brush)GetValue(SelectedSliceFillProperty);
            }
            set
            {
                SetValue(SelectedSliceFillProperty, value);
            }
        }

        public double SelectedSliceOpacity
        {
            get
            {
                return (double)GetValue(SelectedSliceOpacityProperty);
            }
            set
            {
                SetValue(SelectedSliceOpacityProperty, value);
            }
        }

        public Brush SelectedSliceStroke
        {
            get
            {
                return (Brush)GetValue(SelectedSliceStrokeProperty);
            }
            set
            {
                SetValue(SelectedSliceStrokeProperty, value);
            }
        }

        public double SelectedSliceStrokeThickness
        {
            get
            {
                return (double)GetValue(SelectedSliceStrokeThicknessProperty);
            }
            set
            {
                SetValue(SelectedSliceStrokeThicknessProperty, value);
            }
        }

        /// <summary>
        /// Exposed as a collection by its attribute. Only internal code can replace the instance,
        /// so callers add and remove series on the existing collection.
        /// </summary>
        [JsonAPITreatAsCollection]
        public RingSeriesCollection Series
        {
            get
            {
                return (RingSeriesCollection)GetValue(SeriesProperty);
            }
            internal set
            {
                this.SetValue(SeriesPropertyKey, value);
            }
        }

        /// <summary>
        /// Returns null when no implementation is attached.
        /// </summary>
        public string ExportSerializedVisualData()
        {
            IXamDoughnutChartImplementation isp = this.Implementation;
            if (isp != null)
            {
                return isp.ExportSerializedVisualData();
            }
            return null;
        }

        /// <summary>
        /// Returns null when no implementation is attached.
        /// </summary>
        public DoughnutChartVisualData ExportVisualData()
        {
            IXamDoughnutChartImplementation isp = this.Implementation;
            if (isp != null)
            {
                return isp.ExportVisualData();
            }
            return null;
        }

        /// <summary>
        /// Does nothing when no implementation is attached.
        /// </summary>
        public void Flush()
        {
            IXamDoughnutChartImplementation isp = this.Implementation;
            if (isp != null)
            {
                isp.Flush();
            }
        }

        /// <summary>
        /// Without an implementation, returns a default Point whose X and Y are both 0.
        /// </summary>
        public Point GetCenterCoordinates()
        {
            IXamDoughnutChartImplementation isp = this.Implementation;
            if (isp != null)
            {
                return isp.GetCenterCoordinates();
            }
            return new Point();
        }

        /// <summary>
        /// Without an implementation, returns 0.
        /// </summary>
        public double GetHoleRadius()
        {
            IXamDoughnutChartImplementation isp = this.Implementation;
            if (isp != null)
            {
                return isp.GetHoleRadius();
            }
            return 0;
        }

        /// <summary>
        /// Detaches the chart's relay handlers from the old implementation and attaches them to the
        /// new one. It only touches an event when this chart has handlers for it, which matches the
        /// lazy rule in the event accessors. Passing null detaches the handlers and leaves the
        /// chart with no implementation.
        /// </summary>
        internal virtual void InitializeImplementation(IXamDoughnutChartImplementation newImpl)
        {
            IXamDoughnutChartImplementation oldImpl = this.Implementation;
            if (oldImpl != null)
            {
                // Only unsubscribes when handlers exist, because the accessors subscribe to the
                // implementation only in that case.
                if (_holeDimensionsChanged != null)
                {
                    oldImpl.HoleDimensionsChanged -= OnHoleDimensionsChanged;
                }

                if (_sliceClick != null)
                {
                    oldImpl.SliceClick -= OnSliceClick;
                }
            }
            if (newImpl != null)
            {
                if (_holeDimensionsChanged != null)
                {
                    newImpl.HoleDimensionsChanged += new HoleDimensionsChangedEventHandler(OnHoleDimensionsChanged);
                }

                if (_sliceClick != null)
                {
                    newImpl.SliceClick += new SliceClickEventHandler(OnSliceClick);
                }
            }
            // Assigned after rewiring, so the event accessors and forwarding methods see the new
            // implementation only once its subscriptions match the local handler lists.
            this._implementation = newImpl;
        }

        private HoleDimensionsChangedEventHandler _holeDimensionsChanged;
        /// <summary>
        /// Relays the implementation's event to the chart's subscribers, passing the chart rather
        /// than the implementation as the sender.
        /// </summary>
        private void OnHoleDimensionsChanged(object sender, HoleDimensionsChangedEventArgs e)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a null invocation.
            HoleDimensionsChangedEventHandler handler = _holeDimensionsChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        public event HoleDimensionsChangedEventHandler HoleDimensionsChanged
        {
            add
            {
                HoleDimensionsChangedEventHandler oldHandler = _holeDimensionsChanged;
                _holeDimensionsChanged += value;
                // Subscribes only on the transition from no handlers to some. For example, the
                // first add sees a null oldHandler and subscribes, while a second add sees a
                // non-null oldHandler and does nothing. The implementation therefore holds at most
                // one relay subscription.
                if (_holeDimensionsChanged != null && oldHandler == null && this.Implementation != null)
                {
                    this.Implementation.HoleDimensionsChanged += new HoleDimensionsChangedEventHandler(OnHoleDimensionsChanged);
                }
            }
            remove
            {
                HoleDimensionsChangedEventHandler oldHandler = _holeDimensionsChanged;
                _holeDimensionsChanged -= value;
                // Unsubscribes only when the last handler is removed. Removing a new delegate
                // instance works because delegate equality compares the target and the method.
                if (_holeDimensionsChanged == null && oldHandler != null && this.Implementation != null)
                {
                    this.Implementation.HoleDimensionsChanged -= new HoleDimensionsChangedEventHandler(OnHoleDimensionsChanged);
                }
            }
        }

        private SliceClickEventHandler _sliceClick;
        /// <summary>
        /// Relays the implementation's SliceClick event with this chart as the sender.
        /// </summary>
        private void OnSliceClick(object sender, SliceClickEventArgs e)
        {
            // Copies the delegate to a local so a handler removed between the check and the call
            // cannot cause a null invocation.
            SliceClickEventHandler handler = _sliceClick;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        public event SliceClickEventHandler SliceClick
        {
            add
            {
                SliceClickEventHandler oldHandler = _sliceClick;
                _sliceClick += value;
                // Same lazy rule as HoleDimensionsChanged: subscribe on the first handler only,
                // and only if an implementation is attached. If no implementation is attached yet,
                // InitializeImplementation adds the subscription later.
                if (_sliceClick != null && oldHandler == null && this.Implementation != null)
                {
                    this.Implementation.SliceClick += new SliceClickEventHandler(OnSliceClick);
                }
            }
            remove
            {
                SliceClickEventHandler oldHandler = _sliceClick;
                _sliceClick -= value;
                // Unsubscribes from the implementation only when the last SliceClick handler is
                // removed.
                if (_sliceClick == null && oldHandler != null && this.Implementation != null)
                {
                    this.Implementation.SliceClick -= new SliceClickEventHandler(OnSliceClick);
                }
            }
        }
        /// <summary>
        /// The body is empty. Calling it still makes the runtime run the static constructor first,
        /// if it has not run yet, which performs the registrations.
        /// </summary>
        public static void Init()
        {
        }
    }
}
