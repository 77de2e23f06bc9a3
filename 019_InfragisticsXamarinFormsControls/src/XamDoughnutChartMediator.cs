/*
 * Keeps a Xamarin.Forms doughnut chart element and one native DoughnutChartView in step for as
 * long as the element is attached. Assigning the element runs OnElementChanged, which re-points
 * ConcreteObject and the Implementation at the new element, rebuilds the series collection
 * mediator and replays every property that already has a value onto the native view. After that,
 * PropertyChanged events flow from the element to the native view and back, through a shared guard
 * field that stops a change from echoing back to where it started. Native HoleDimensionsChanged
 * and SliceClick events are hooked only while the element side has handlers, and their arguments
 * are converted to Forms types before being raised.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using Infragistics.Controls.Charts;
using Infragistics.XamarinForms.Controls.Charts;
using Infragistics.Portable.Controls;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Collections;
using Infragistics.Portable.DataSources;
using Infragistics.Portable.DataSources.Events;
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// A wrapper class to help with setting of properties between the Xamarin Forms element and it's concrete element native type.
	/// </summary>
    internal class XamDoughnutChartMediator<TElement, TNative> : IMediator, IDisposable, IXamDoughnutChartImplementation, 
        IXFMediator
        where TElement : XamDoughnutChart
        where TNative : DoughnutChartView        
    {
        /// <summary>
        /// Gets/sets the previous XF element when it is changed.
        /// </summary>
        internal TElement _previousXfElement;

        /// <summary>
        /// Built fresh each time an element is attached and disposed at the start of the next
        /// element change, so only one series binding is live at a time.
        /// </summary>
        private CollectionMediator<RingSeriesBase, Infragistics.Controls.Charts.RingSeriesBase, RingSeriesBase> _seriesMediator;

        /// <summary>
        /// Initializes an instance of <see cref="XamDoughnutChartMediator"/>
        /// </summary>
        /// <param name="native">The concrete instance of <see cref="DoughnutChartView"/> to create the mediator for.</param>
        internal XamDoughnutChartMediator(TNative native)
        {
            // The native view is fixed for the mediator's lifetime; only the Forms side can be
            // swapped.
            this.NativeElement = native;
        }

        #region IDisposable

        void IDisposable.Dispose()
        {
            if (this._xamarinFormElement != null)
            {
                // Runs the detach path with a null new element, which unhooks events, releases
                // ConcreteObject and clears the native implementation's back-reference.
                this.OnElementChanged(_xamarinFormElement, null);
            }
        }

        #endregion // IDisposable

        #region IMediator

        object IMediator.Source
        {
            get { return _xamarinFormElement; }
        }

        object IMediator.Target
        {
            get { return NativeElement; }
        }

        #endregion // IMediator        

        #region XamarinFormElement

        private TElement _xamarinFormElement;

        internal TElement XamarinFormElement
        {
            get
            {
                return _xamarinFormElement;
            }
            set
            {
                // Reference comparison, so assigning the same element again does not redo the
                // attach work.
                if (value != _xamarinFormElement)
                {
                    TElement oldElement = _xamarinFormElement;
                    _xamarinFormElement = value;
                    try
                    {
                        // The field is updated before OnElementChanged, so during that call
                        // XamarinFormElement already returns the new value; the old element is
                        // kept here so the series removal callback can still recognise series
                        // parented to it.
                        this._previousXfElement = oldElement;
                        this.OnElementChanged(oldElement, value);
                    }
                    finally
                    {
                        // Cleared in finally, so the old element is not held after the change,
                        // even if OnElementChanged throws.
                        this._previousXfElement = null;
                    }
                }
            }
        }

        #endregion //XamarinFormElement

        #region NativeElement

        /// <summary>
        /// Gets the <see cref="DoughnutChartView"/> instance.
        /// </summary>
        internal readonly TNative NativeElement;

        #endregion //NativeElement

        #region NativeToInternalTable

        /// <summary>
        /// Maps native property names to a shared key used by the re-entrancy guard; names missing
        /// from the table use their own name as the key.
        /// </summary>
        internal static readonly System.Collections.Generic.IDictionary<string, string> NativeToInternalTable = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();

        static XamDoughnutChartMediator()
        {
            // All four selected-slice properties map to one key, so while any one of them is being
            // pushed across, change notices for the others coming back from the other side are
            // ignored as well.
            NativeToInternalTable.Add("SelectedSliceFill", "SelectedStyle");
            NativeToInternalTable.Add("SelectedSliceStroke", "SelectedStyle");
            NativeToInternalTable.Add("SelectedSliceStrokeThickness", "SelectedStyle");
            NativeToInternalTable.Add("SelectedSliceOpacity", "SelectedStyle");
            XfToInternalTable.Add("SelectedSliceFill", "SelectedStyle");
            XfToInternalTable.Add("SelectedSliceStroke", "SelectedStyle");
            XfToInternalTable.Add("SelectedSliceStrokeThickness", "SelectedStyle");
            XfToInternalTable.Add("SelectedSliceOpacity", "SelectedStyle");
            // Runs once per closed generic type, before any instance is created.
            DataChartXfRendererExternalObjectRegistration.Init();
        }
        #endregion //NativeToInternalTable

        #region XfToInternalTable

        /// <summary>
        /// The static initializer runs before the static constructor body that fills it, even
        /// though it appears later in the source.
        /// </summary>
        internal static readonly System.Collections.Generic.IDictionary<string, string> XfToInternalTable = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();
        #endregion //XfToInternalTable

        #region Fields

        /// <summary>
        /// Holds the guard key of the property currently being copied across; this starting value
        /// only stands for 'nothing in progress' and is not expected to match a real property name.
        /// </summary>
        private string _currentInternalPropertyChanged = "{_Nothing_}";
        #endregion //Fields

        #region Private Members

        /// <summary>
        /// Passed to the collection synchronizers as their two-way setting; all four are true and
        /// are never changed here.
        /// </summary>
        private bool IsTwoWayExplodedSlicesMediator = true;
        private bool IsTwoWayRingsMediator = true;
        private bool IsTwoWaySelectedSlicesMediator = true;
        private bool IsTwoWaySeriesMediator = true;

        private CollectionSynchronizer<Infragistics.Controls.Charts.Implementation.SliceItem> CreateExplodedSlicesMediator(
            IList<Infragistics.Controls.Charts.Implementation.SliceItem> source,
            IList<Infragistics.Controls.Charts.Implementation.SliceItem> target)
        {
            // Each factory returns null rather than throwing when either list is missing, so
            // callers must allow for a null synchronizer.
            if (null == source || null == target)
                return null;

            return new CollectionSynchronizer<Infragistics.Controls.Charts.Implementation.SliceItem>(source, target, IsTwoWayExplodedSlicesMediator);
        }

        private CollectionSynchronizer<Infragistics.Controls.Charts.Implementation.Ring> CreateRingsMediator(
            IList<Infragistics.Controls.Charts.Implementation.Ring> source,
            IList<Infragistics.Controls.Charts.Implementation.Ring> target)
        {
            if (null == source || null == target)
                return null;

            return new CollectionSynchronizer<Infragistics.Controls.Charts.Implementation.Ring>(source, target, IsTwoWayRingsMediator);
        }

        private CollectionSynchronizer<Infragistics.Controls.Charts.Implementation.SliceItem> CreateSelectedSlicesMediator(
            IList<Infragistics.Controls.Charts.Implementation.SliceItem> source,
            IList<Infragistics.Controls.Charts.Implementation.SliceItem> target)
        {
            if (null == source || null == target)
                return null;

            return new CollectionSynchronizer<Infragistics.Controls.Charts.Implementation.SliceItem>(source, target, IsTwoWaySelectedSlicesMediator);
        }

        private CollectionMediator<RingSeriesBase, Infragistics.Controls.Charts.RingSeriesBase, RingSeriesBase> CreateSeriesMediator(
                IList<RingSeriesBase> source,
                IList<Infragistics.Controls.Charts.RingSeriesBase> target)
        {
            if (null == source || null == target)
                return null;

            // The four callbacks, in order, adopt an added Forms series, release a removed one,
            // convert Forms to native and convert native to Forms.
            return new CollectionMediator<RingSeriesBase, Infragistics.Controls.Charts.RingSeriesBase, RingSeriesBase>(source, target,
                 IsTwoWaySeriesMediator,
                (xf, native) =>
                {
                    //wire the parent of the Xamarin Forms counterpart
                    var element = xf as Xamarin.Forms.Element;
                    // Parenting the series to the chart element puts it in the Forms element tree
                    // under the chart.
                    if (null != element)
                        element.Parent = this.XamarinFormElement;

                    return xf;
                },
                (xf) =>
                {
                    var element = xf as Xamarin.Forms.Element;
                    if (null != element)
                    {
                        var xfParent =  element.Parent;
                        // During an element change this is the outgoing element, so series removed
                        // while detaching are recognised as children of the old chart.
                        var parent = this._previousXfElement ?? this.XamarinFormElement;
                        // The parent is cleared only if it is this chart, so a series that has
                        // already been moved to another parent keeps it.
                        if (null != parent && parent == xfParent)
                        {
                            element.Parent = null;
                        }
                    }
                },
                (xf) =>
                {
                    return (Infragistics.Controls.Charts.RingSeriesBase)WidgetUtilities.FromXfToNativeObject(xf);
                },
                (n) =>
                {
                    // Returns the existing Forms wrapper for a native series if there is one,
                    // otherwise creates it, so series that start on the native side still show up
                    // in the Forms collection.
                    return (RingSeriesBase)ExternalObjectFactory.GetOrCreateXf(n, null);
                });
        }
        #endregion //Private Members

        #region Methods

        #region IXamDoughnutChartImplementation

        string IXamDoughnutChartImplementation.ExportSerializedVisualData()
        {
            // These interface members forward straight to the native view and return its result.
            return NativeElement.ExportSerializedVisualData();
        }

        Infragistics.Portable.Charts.VisualData.DoughnutChartVisualData IXamDoughnutChartImplementation.ExportVisualData()
        {
            return NativeElement.ExportVisualData();
        }

        void IXamDoughnutChartImplementation.Flush()
        {
            NativeElement.Flush();
        }

        Xamarin.Forms.Point IXamDoughnutChartImplementation.GetCenterCoordinates()
        {
            // The native point goes through the core converter and then the Forms converter to
            // become a Xamarin.Forms.Point.
            return XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(NativeElement.GetCenterCoordinates()));
        }

        double IXamDoughnutChartImplementation.GetHoleRadius()
        {
            return NativeElement.GetHoleRadius();
        }

        #endregion //IXamDoughnutChartImplementation

        /// <summary>
        /// Called when the mediator changes Xamarin Forms owner.
        /// </summary>
        /// <param name="oldElement">The old element.</param>
        /// <param name="newElement">The new element.</param>
        protected virtual void OnElementChanged(TElement oldElement, TElement newElement)
        {
            // The old series binding is torn down first, so nothing syncs between the old
            // element's Series and the native Series during the rebind.
            if (null != _seriesMediator)
            {
                _seriesMediator.Dispose();
                _seriesMediator = null;
            }
            if (oldElement != null)
            {
                // ConcreteObject is cleared only while it still points at this native view, so a
                // link the old element has since made to another view is left alone.
                if (oldElement.ConcreteObject == this.NativeElement)
                    oldElement.ConcreteObject = null;
            }

            if (newElement != null)
            {
                newElement.ConcreteObject = this.NativeElement;
            }

            // Set even when newElement is null, which clears the native implementation's link back
            // to the Forms element on detach.
            this.NativeElement.Implementation.XfExternalObject = newElement;

            //Inform the old element that the Implementation changed - which will clean up it's Element
            if (oldElement != null)
                oldElement.InitializeImplementation(null);

            //Inform the new element that the Implementation changed - which will setup the element
            if (newElement != null)
                newElement.InitializeImplementation(this);

            // Created after InitializeImplementation so the new element is fully set up before its
            // Series list is bound.
            if (null != newElement)
                this._seriesMediator = this.CreateSeriesMediator(newElement.Series, NativeElement.Series);            

            // The null-conditional allows for a null from CreateSeriesMediator; this pushes the
            // Forms series into the native view.
            if (null != newElement)
                this._seriesMediator?.UpdateFromSource();

            if (null != oldElement)
                ((INotifyPropertyChanged)oldElement).PropertyChanged -= OnElementPropertyChanged;


            // The native handler is unhooked only when an old element existed, which pairs with
            // the hook below that is only added when a new element exists.
            if (null != oldElement && null != NativeElement)
                ((INotifyPropertyChanged)NativeElement).PropertyChanged -= OnNativePropertyChanged;

            if (null != newElement)
            {
                // Copying into a list guards against the collection changing while setters run.
                // Calling the string overload directly skips the guard and the name mapping, so
                // each property is applied as-is.
                foreach (string propertyName in new List<string>(newElement.GetPropertiesWithValues()))
                {
                    OnElementPropertyChanged(propertyName);
                }
            }

            //If we have a new Element, start listening for it's property changes
            if (null != newElement)
                ((INotifyPropertyChanged)newElement).PropertyChanged += OnElementPropertyChanged;


            // Native notices are hooked only after the replay, so the initial property push does
            // not trigger native-to-Forms handling.
            if (null != newElement && null != NativeElement)
                ((INotifyPropertyChanged)NativeElement).PropertyChanged += OnNativePropertyChanged;

            // An empty name means full refresh, which copies the native ActualPixelScalingRatio
            // back into the element straight after attaching.
            if (null != newElement)
                OnNativePropertyChanged("");
        }

        /// <summary>
        /// Called when the XF Element raises the PropertyChanged event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event arguments.</param>
        private void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Events that arrive after detaching are ignored.
            if (null == XamarinFormElement)
                return;
            var propertyName = (null != e.PropertyName) ? e.PropertyName : string.Empty;
            if (XfToInternalTable.Count > 0)
            {
                // When the lookup fails, the out argument is reset to null, so the original name
                // is restored; for example "InnerExtent" is not in the table and stays its own
                // key.
                if (!XfToInternalTable.TryGetValue(propertyName, out propertyName))
                    propertyName = e.PropertyName;
            }
            // For example, setting SelectedSliceFill on the element sets the key to SelectedStyle;
            // the native view then raises SelectedSliceFill, which also maps to SelectedStyle and
            // is dropped here, so the change does not loop.
            if (propertyName == this._currentInternalPropertyChanged)
                return;
            var previousInternalPropertyChanged = this._currentInternalPropertyChanged;
            // The previous key is saved and restored in finally, so nested changes for other keys
            // unwind correctly.
            this._currentInternalPropertyChanged = propertyName;
            try
            {
                // The raw name is passed on, not the mapped key, so the switch can tell apart the
                // four properties that share SelectedStyle.
                this.OnElementPropertyChanged(e.PropertyName);
            }
            finally
            {
                this._currentInternalPropertyChanged = previousInternalPropertyChanged;
            }
        }
        internal virtual void OnElementPropertyChanged(string propertyName)
        {
            // Names without a case are ignored; only these nine properties flow from the element
            // to the native view.
            switch (propertyName)
            {
                case "AllowSliceExplosion":
                    this.NativeElement.AllowSliceExplosion = XamarinFormElement.AllowSliceExplosion;
                    break;
                case "AllowSliceSelection":
                    this.NativeElement.AllowSliceSelection = XamarinFormElement.AllowSliceSelection;
                    break;
                case "InnerExtent":
                    this.NativeElement.InnerExtent = XamarinFormElement.InnerExtent;
                    break;
                case "IsSurfaceInteractionDisabled":
                    this.NativeElement.IsSurfaceInteractionDisabled = XamarinFormElement.IsSurfaceInteractionDisabled;
                    break;
                case "PixelScalingRatio":
                    this.NativeElement.PixelScalingRatio = XamarinFormElement.PixelScalingRatio;
                    break;
                case "SelectedSliceFill":
                    // Colors go through two conversions: from the Forms brush to the internal
                    // form, then to the native type.
                    this.NativeElement.SelectedSliceFill = Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.SelectedSliceFill));
                    break;
                case "SelectedSliceStroke":
                    this.NativeElement.SelectedSliceStroke = Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.SelectedSliceStroke));
                    break;
                case "SelectedSliceStrokeThickness":
                    this.NativeElement.SelectedSliceStrokeThickness = XamarinFormElement.SelectedSliceStrokeThickness;
                    break;
                case "SelectedSliceOpacity":
                    this.NativeElement.SelectedSliceOpacity = XamarinFormElement.SelectedSliceOpacity;
                    break;
            }
        }

        /// <summary>
        /// Called when the Native Element raises the PropertyChanged event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event arguments.</param>
        private void OnNativePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Mirrors the element-side handler, using the native table and the same shared guard
            // field.
            if (null == XamarinFormElement)
                return;
            var propertyName = (null != e.PropertyName) ? e.PropertyName : string.Empty;
            if (NativeToInternalTable.Count > 0)
            {
                if (!NativeToInternalTable.TryGetValue(propertyName, out propertyName))
                    propertyName = e.PropertyName;
            }
            if (propertyName == this._currentInternalPropertyChanged)
                return;
            var previousInternalPropertyChanged = this._currentInternalPropertyChanged;
            this._currentInternalPropertyChanged = propertyName;
            try
            {
                this.OnNativePropertyChanged(e.PropertyName);
            }
            finally
            {
                this._currentInternalPropertyChanged = previousInternalPropertyChanged;
            }
        }

        internal virtual void OnNativePropertyChanged(string propertyName)
        {
            // Null or empty is the full-refresh signal, sent once after attaching.
            if (string.IsNullOrEmpty(propertyName))
            {                
                ((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(XamDoughnutChart.ActualPixelScalingRatioPropertyKey, this.NativeElement.ActualPixelScalingRatio);
                return;
            }
            switch (propertyName)
            {
                // ActualPixelScalingRatio is the only native property copied back to the element.
                case "ActualPixelScalingRatio":
                    {
                        ((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(XamDoughnutChart.ActualPixelScalingRatioPropertyKey, this.NativeElement.ActualPixelScalingRatio);
                    }
                    break;
            }
        }

        #endregion //Methods

        #region IXFMediator
        void IXFMediator.SetSource(object newSource)
        {
            // A null source detaches the current element; an object that is not a TElement makes
            // the cast throw InvalidCastException.
            this.XamarinFormElement = (TElement)newSource;
        }
        #endregion IXFMediator

        #region Events

        #region HoleDimensionsChanged
		
		private void OnNativeElement_HoleDimensionsChanged(object sender, Infragistics.Controls.Charts.HoleDimensionsChangedEventArgs e)
		{
			// The native arguments are converted to their Forms counterpart, and the mediator is
			// passed as sender rather than the native view.
			var evtArgs = (Infragistics.XamarinForms.Controls.Charts.HoleDimensionsChangedEventArgs)(WidgetUtilities.FromNativeToXfObject(e));
			this._holeDimensionsChanged(this, evtArgs);
		}

		private Infragistics.XamarinForms.Controls.Charts.HoleDimensionsChangedEventHandler _holeDimensionsChanged;
        event HoleDimensionsChangedEventHandler IXamDoughnutChartImplementation.HoleDimensionsChanged
		{
			add
			{
				// Keeps the delegate from before the change, so the code can tell when the list
				// goes from empty to non-empty.
				var prevCount = this._holeDimensionsChanged;
				this._holeDimensionsChanged += value;
				if (this._holeDimensionsChanged != null && prevCount == null)
				{
					// The native event is hooked only when the first handler is added, so the
					// native view does not call into the mediator while nobody is listening.
					NativeElement.HoleDimensionsChanged += OnNativeElement_HoleDimensionsChanged;
				}
			}
			remove
			{
				var prevCount = this._holeDimensionsChanged;
				this._holeDimensionsChanged -= value;
				// The native event is unhooked only when the last handler is removed; removing a
				// handler that was never added leaves the native subscription as it was.
				if (this._holeDimensionsChanged == null && prevCount != null)
				{
					NativeElement.HoleDimensionsChanged -= OnNativeElement_HoleDimensionsChanged;
				}
			}
		}
		

        #endregion //HoleDimensionsChanged

        #region SliceClick
		
		private void OnNativeElement_SliceClick(object sender, Infragistics.Controls.Charts.SliceClickEventArgs e)
		{
			var evtArgs = (Infragistics.XamarinForms.Controls.Charts.SliceClickEventArgs)(WidgetUtilities.FromNativeToXfObject(e));
			// Invoked without a null check; it relies on the native hook existing only while
			// _sliceClick has handlers.
			this._sliceClick(this, evtArgs);
		}

		private Infragistics.XamarinForms.Controls.Charts.SliceClickEventHandler _sliceClick;
        event SliceClickEventHandler IXamDoughnutChartImplementation.SliceClick
		{
			add
			{
				var prevCount = this._sliceClick;
				this._sliceClick += value;
				// Same first-subscriber pattern as HoleDimensionsChanged: a single native hook
				// however many Forms handlers are added.
				if (this._sliceClick != null && prevCount == null)
				{
					NativeElement.SliceClick += OnNativeElement_SliceClick;
				}
			}
			remove
			{
				var prevCount = this._sliceClick;
				this._sliceClick -= value;
				// The native hook is removed once the combined delegate becomes null.
				if (this._sliceClick == null && prevCount != null)
				{
					NativeElement.SliceClick -= OnNativeElement_SliceClick;
				}
			}
		}
		

        #endregion //SliceClick

        #endregion //Events
    }
}
