using System;
using System.Collections.Generic;
using System.ComponentModel;
using IG_PortableAPI = Infragistics.Portable;
using VisualData = Infragistics.Portable.Charts.VisualData;
using IG_Core = Infragistics.Core;
using IG_Controls_Charts_Implementation = Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using Android.Views;
using Android.Util;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// An abstract class for a chart that has a domain (such as points having an x-value corresponding to time).
    /// </summary>
    /// <ExcludeFromDocs />
    public abstract class DomainChartView
        : View
        , IWidgetExternalObject
        , INotifyPropertyChanged
    {
        #region Members

        /// <summary>
        /// Set exactly once, by CtorImpl during construction. Every public member forwards to it,
        /// so every constructor must call CtorImpl.
        /// </summary>
        internal readonly IG_Controls_Charts_Implementation.DomainChart _implementation;
        #endregion  // Members

        #region Constructor
        static DomainChartView()
        {
            // A static constructor runs once, before the first instance is created or any static
            // member is used. This registration is therefore done before any constructor below
            // reaches CtorImpl.
            DataChartExternalObjectRegistration.Init();
        }

        internal DomainChartView(IG_Controls_Charts_Implementation.DomainChart impl, Android.Content.Context context)
            : base(context)
        {
            // This overload adopts an implementation built by the caller instead of calling
            // CreateImplementationInstance. CtorImpl still points that implementation's
            // ExternalObject at this view and subscribes to its property changes.
            this.CtorImpl(ref this._implementation, impl);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DomainChartView"/> class.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="attrs"></param>
        protected DomainChartView(Android.Content.Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            // CreateImplementationInstance is a virtual call made from the base constructor, so
            // the derived override runs before the derived constructor body. The override must
            // build the implementation without relying on anything that body sets.
            this.CtorImpl(ref this._implementation, CreateImplementationInstance());
        }

        /// <exclude />
        protected DomainChartView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            // Mono.Android uses this constructor when it needs a managed peer for a Java object
            // that already exists. A new implementation is still created here, so chart state is
            // not taken from any earlier peer.
            this.CtorImpl(ref this._implementation, CreateImplementationInstance());
        }

        /// <exclude />
        protected DomainChartView(Android.Content.Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            this.CtorImpl(ref this._implementation, CreateImplementationInstance());
        }

        /// <exclude />
        protected DomainChartView(Android.Content.Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            this.CtorImpl(ref this._implementation, CreateImplementationInstance());
        }

        #region CreateImplementationInstance
        /// <summary>
        /// Each concrete chart supplies its own implementation here. The result must not be null,
        /// because CtorImpl sets its ExternalObject straight away and would throw.
        /// </summary>
        internal abstract IG_Controls_Charts_Implementation.DomainChart CreateImplementationInstance();
        #endregion //CreateImplementationInstance

        private void CtorImpl(ref IG_Controls_Charts_Implementation.DomainChart implMember, IG_Controls_Charts_Implementation.DomainChart implValue)
        {
            // Writing through the ref parameter sets the readonly field. C# allows this only
            // because every caller is a constructor of this class, the one place a readonly field
            // may be passed by ref. A call from a method would not compile.
            implMember = implValue;

            // This links the implementation back to this view.
            // IWidgetExternalObject.InternalObject gives the opposite direction, so the two must
            // always refer to each other.
            implMember.ExternalObject = this;

            // This reads the field, not implMember, but both name the same storage because the
            // field is passed by ref. It therefore sees the new implementation only because the
            // assignment above has already run. Moving this line above the assignment would leave
            // the view with no subscription.
            var notifyObject = _implementation as System.ComponentModel.INotifyPropertyChanged;
            // OnPropertyChanged is reached only through this handler, so without this subscription
            // the view never raises PropertyChanged. If the implementation does not implement
            // INotifyPropertyChanged, the view stays silent for its whole life. The handler is
            // never removed, so the implementation keeps a reference to this view, as
            // ExternalObject does.
            if (notifyObject != null)
                notifyObject.PropertyChanged += OnImplementation_PropertyChangedImpl;
        }

		#endregion  // Constructor

		#region Methods

		#region Public Methods

		#region ExportVisualData
		/// <summary>
		/// Returns a naive representation of each visual element within the chart area along with rendering properties for each item.
		/// </summary>
		/// <remarks>
		/// <para class="body">The information provided can be used to create an equivalent chart on a different fixed target without using any binding framework. It does however expect the underlying data to be immutable since it does not create a copy of each collection.</para>
		/// </remarks>
		/// <returns>An object that has a naive representation of the associated chart's visual items.</returns>
		public Infragistics.Portable.Charts.VisualData.ChartVisualData ExportVisualData()
		{
			return this.Implementation.ExportVisualData();
		}
		#endregion //ExportVisualData

		#region Flush

		/// <summary>
		/// Forces the chart to layout its content, fully generate data for the axes and notify interested parties
		/// (such as the corresponding Series) of corresponding changes.
		/// </summary>
		public void Flush()
		{
			this.Implementation.Flush();
		}
		#endregion //Flush

		#region HideToolTip

		/// <summary>
		/// Instructs a chart to hide its tool tip.
		/// </summary>
		/// <seealso cref="ToolTipType"/>
		public void HideToolTip()
		{
			this.Implementation.HideToolTip();
		}

		#endregion // HideToolTip

		#region NotifyClearItems

		/// <summary>
		/// Notifies the chart that all of the Data is removed from its ItemsSource.
		/// </summary>
		public void NotifyClearItems(object source_)
		{
			this.Implementation.NotifyClearItems(source_);
		}

		#endregion // NotifyClearItems

		#region NotifyInsertItem

		/// <summary>
		/// Notifies the chart that an item is inserted into its ItemsSource.
		/// </summary>
		/// <param name="source_"></param>
		/// <param name="index">The index where the new item is inserted.</param>
		/// <param name="newItem">The data item that has been added.</param>
		public void NotifyInsertItem(object source_, int index, object newItem)
		{
			this.Implementation.NotifyInsertItem(source_, index, newItem);
		}

		#endregion // NotifyInsertItem

		#region NotifyRemoveItem

		/// <summary>
		/// Notifies the chart that an item is removed from its ItemsSource.
		/// </summary>
		/// <param name="source_"></param>
		/// <param name="index">The index from which the data item is removed.</param>
		/// <param name="oldItem">The data item that has been removed.</param>
		public void NotifyRemoveItem(object source_, int index, object oldItem)
		{
			this.Implementation.NotifyRemoveItem(source_, index, oldItem);
		}

		#endregion // NotifyRemoveItem

		#region NotifySetItem

		/// <summary>
		/// Notifies the chart that an item is replaced in the its ItemsSource.
		/// </summary>
		/// <param name="source_"></param>
		/// <param name="index">The index of the data item that is replaced.</param>
		/// <param name="oldItem">The old data item that is replaced.</param>
		/// <param name="newItem">The new data item.</param>
		public void NotifySetItem(object source_, int index, object oldItem, object newItem)
		{
			this.Implementation.NotifySetItem(source_, index, oldItem, newItem);
		}

		#endregion // NotifySetItem

		#region NotifyVisualPropertiesChanged

		/// <summary>
		/// Tell a chart to re-evaluate visual property bindings on the data items
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Because the collection of the data items that are bound to the chart like ItemsSource may implement IINotifyCollectionChanged or IList of IINotifyPropertyChanged, the chart will refresh its data automatically when notified.
		/// However, if the data items doesn't implement both interfaces and the properties of the data items are changed. In this case chart can't be aware of the data changes automatically and user needs to call NotifyVisualPropertiesChanged explicitly.
		/// If chart is shared for multiple input sources and only one input source’s properties is changed, in this case user need call NotifyVisualPropertiesChanged explicitly, because chart can’t identify which input source will change.
		/// Another important purpose for NotifyVisualPropertiesChanged is when you need to bind one series brush property to another series. In this case chart will treat the property undefined, and requires NotifyVisualPropertiesChanged explicitly.
		/// </para>
		/// </remarks>
		public void NotifyVisualPropertiesChanged()
		{
			this.Implementation.NotifyVisualPropertiesChanged();
		}


		#endregion // NotifyVisualPropertiesChanged

		#endregion  // Public Methods

		#region Private Methods

		#region Event Handling Methods

		#region OnImplementation_PropertyChanged

		/// <summary>
		/// Only the name is passed on. A null PropertyName reaches the relay, which handles it like
		/// an empty one.
		/// </summary>
		private void OnImplementation_PropertyChangedImpl(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.OnImplementation_PropertyChanged(e.PropertyName);
        }

		/// <summary>
		/// This maps implementation property names to the names this view exposes. A null or empty
		/// name is relayed as an empty name, which INotifyPropertyChanged listeners treat as "all
		/// properties changed". Names not listed are dropped. A new public property needs its name
		/// added here, or bindings never hear of its changes. The method is virtual so derived
		/// views can relay names of their own.
		/// </summary>
		internal virtual void OnImplementation_PropertyChanged(string propertyName)
		{
			if (string.IsNullOrEmpty(propertyName))
			{
				this.OnPropertyChanged("");
				return;
			}

			switch (propertyName)
			{
				// The implementation keeps subtitle font settings as one text style, while this
				// view exposes family, size and style separately. One change is therefore relayed
				// as three names, and SubtitleTextStyle itself is never relayed.
				case "SubtitleTextStyle":
					OnPropertyChanged_SubtitleFont();
					break;
				// Same expansion as the subtitle: TitleTextStyle reaches listeners only as the
				// three title font names.
				case "TitleTextStyle":
					OnPropertyChanged_TitleFont();
					break;
				case "AlignsGridLinesToPixels":
				case "AnimateSeriesWhenAxisRangeChanges":
				case "BottomMargin":
				case "Brushes":
				case "CalloutsContentMemberPath":
				case "CalloutsItemsSource":
				case "CalloutsLabelMemberPath":
				case "CalloutStyleUpdatingEventEnabled":
				case "CalloutsVisible":
				case "CalloutsXMemberPath":
				case "CalloutsYMemberPath":
				case "CrosshairsAnnotationEnabled":
				case "CrosshairsDisplayMode":
				case "CrosshairsSnapToData":
				case "DataChart":
				case "ExcludedProperties":
				case "FinalValueAnnotationsVisible":
				case "IncludedProperties":
				case "IsHorizontalZoomEnabled":
				case "IsSeriesHighlightingEnabled":
				case "IsVerticalZoomEnabled":
				case "ItemsSource":
				case "LeftMargin":
				case "Legend":
				case "MarkerBrushes":
				case "MarkerMaxCount":
				case "MarkerOutlines":
				case "MarkerTypes":
				case "Outlines":
				case "PixelScalingRatio":
				case "Resolution":
				case "RightMargin":
				case "Subtitle":
				case "SubtitleAlignment":
				case "SubtitleBottomMargin":
				case "SubtitleLeftMargin":
				case "SubtitleRightMargin":
				case "SubtitleTextColor":
				case "SubtitleTopMargin":
				case "Thickness":
				case "Title":
				case "TitleAlignment":
				case "TitleBottomMargin":
				case "TitleLeftMargin":
				case "TitleRightMargin":
				case "TitleTextColor":
				case "TitleTopMargin":
				case "TooltipTemplate":
				case "TooltipTemplates":
				case "ToolTipType":
				case "TopMargin":
				case "TransitionDuration":
				case "TransitionEasingFunction":
				case "TrendLineBrushes":
				case "TrendLinePeriod":
				case "TrendLineThickness":
				case "TrendLineType":
				case "UnknownValuePlotting":
				case "Viewport":
				case "WindowRect":
					// These names match this view's own property names, so they pass through
					// unchanged.
					this.OnPropertyChanged(propertyName);
					break;
			}
		}
		protected virtual void OnPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// The three names are raised one after another from a single text-style change. A listener
		/// handling the first already sees the other two values changed.
		/// </summary>
		private void OnPropertyChanged_SubtitleFont()
		{
			this.OnPropertyChanged("SubtitleFontFamily");
			this.OnPropertyChanged("SubtitleFontSize");
			this.OnPropertyChanged("SubtitleFontStyle");
		}

		/// <summary>
		/// Raised in the same order as the subtitle names, for a single change to TitleTextStyle.
		/// </summary>
		private void OnPropertyChanged_TitleFont()
		{
			this.OnPropertyChanged("TitleFontFamily");
			this.OnPropertyChanged("TitleFontSize");
			this.OnPropertyChanged("TitleFontStyle");
		}
		#endregion // OnImplementation_PropertyChanged

		#region CalloutStyleUpdating

		/// <summary>
		/// The implementation's event args are converted to the public type before the event is
		/// raised. The cast requires ToExternalObject to return a CalloutStyleUpdatingEventArgs for
		/// these args; anything else throws InvalidCastException.
		/// </summary>
		private void OnCalloutStyleUpdating(object sender, IG_Controls_Charts_Implementation.CalloutStyleUpdatingEventArgs args)
		{
			this.OnCalloutStyleUpdating((CalloutStyleUpdatingEventArgs)IG_PortableAPI.Runtime.WidgetUtilities.ToExternalObject(args));
		}

		/// <summary>
		/// Raises the <see cref="E:DomainChartView.CalloutStyleUpdating"/> event.
		/// </summary>
		/// <param name="e">Event-specific data.</param>
		protected virtual void OnCalloutStyleUpdating(CalloutStyleUpdatingEventArgs e)
		{
			// Copying the delegate first means a handler removed between the check and the call
			// cannot turn the invocation into a call on null.
			var h = _calloutStyleUpdating;
			if (h != null)
				h(this, e);
		}

		CalloutStyleUpdatingEventHandler _calloutStyleUpdating;
		/// <summary>
		/// Fires each time a callout is created allowing customized style to be defined for the callout.
		/// </summary>
		public event CalloutStyleUpdatingEventHandler CalloutStyleUpdating
		{
			// All app handlers share one bridge subscription to the implementation. It is made
			// only when the handler list goes from empty to non-empty. Adding null leaves the list
			// empty, so nothing is subscribed.
			add
			{
				CalloutStyleUpdatingEventHandler eOld = _calloutStyleUpdating;
				_calloutStyleUpdating += value;
				if (this._calloutStyleUpdating != null && eOld == null)
				{
					this.Implementation.CalloutStyleUpdating += new IG_Controls_Charts_Implementation.CalloutStyleUpdatingEventHandler(OnCalloutStyleUpdating);
				}
				// This is reported on every add, even when the bridge subscription did not change.
				this.Implementation.OnEventChanged("CalloutStyleUpdating");
			}
			// The bridge subscription is dropped only when the last app handler is removed.
			// Removing a handler that was never added leaves the list unchanged and the bridge in
			// place.
			remove
			{
				CalloutStyleUpdatingEventHandler eOld = _calloutStyleUpdating;
				_calloutStyleUpdating -= value;
				// A new delegate instance still removes the one added earlier, because delegates
				// compare equal when their target and method match.
				if (_calloutStyleUpdating == null && eOld != null)
					this.Implementation.CalloutStyleUpdating -= new IG_Controls_Charts_Implementation.CalloutStyleUpdatingEventHandler(OnCalloutStyleUpdating);
				// This is reported even when the removal changed nothing.
				this.Implementation.OnEventChanged("CalloutStyleUpdating");
			}
		}
		#endregion //CalloutStyleUpdating

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region SeriesAdded

		private void OnSeriesAdded(object sender, IG_Controls_Charts_Implementation.ChartSeriesEventArgs args)
		{
			// The implementation's args are wrapped as public ChartSeriesEventArgs before the
			// event is raised.
			OnSeriesAdded((ChartSeriesEventArgs)IG_PortableAPI.Runtime.WidgetUtilities.ToExternalObject(args));
		}

		/// <summary>
		/// Raises the <see cref="E:DomainChartView.SeriesAdded"/> event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnSeriesAdded(ChartSeriesEventArgs e)
		{
			// Copying the delegate guards the call against a handler being removed after the null
			// check.
			ChartSeriesEventHandler h = _seriesAdded;
			if (h != null)
				h(this, e);
		}

		ChartSeriesEventHandler _seriesAdded;

		/// <summary>
		/// Notification about a Series being added to the chart.
		/// </summary>
		/// <Events>
		/// <Event Platforms="WPF,SilverLight,AndroidHoneycomb,iOS,WindowsPhone,Win8,Win10UWP,Win8.1/IE11,Win10/IE11" default="True" standard="True" refType="Type">ChartSeriesEventArgs.Series</Event>
		/// </Events>
		public event ChartSeriesEventHandler SeriesAdded
		{
			// Same pattern as CalloutStyleUpdating: one bridge subscription to the implementation
			// serves any number of app handlers. It is made with the first handler and removed
			// with the last.
			add
			{
				ChartSeriesEventHandler eOld = this._seriesAdded;
				this._seriesAdded += value;
				if (this._seriesAdded != null && eOld == null)
				{
					this.Implementation.SeriesAdded += new IG_Controls_Charts_Implementation.ChartSeriesEventHandler(OnSeriesAdded);
				}
				// This runs on every add, whether or not the bridge subscription changed.
				this.Implementation.OnEventChanged("SeriesAdded");
			}
			remove
			{
				ChartSeriesEventHandler eOld = this._seriesAdded;
				this._seriesAdded -= value;
				// The bridge stays in place until the list of app handlers is empty again.
				if (this._seriesAdded == null && eOld != null)
					this.Implementation.SeriesAdded -= new IG_Controls_Charts_Implementation.ChartSeriesEventHandler(OnSeriesAdded);
				this.Implementation.OnEventChanged("SeriesAdded");
			}
		}

		#endregion //SeriesAdded


		#region SeriesPointerDown

		private void OnSeriesPointerDown(object sender, IG_Controls_Charts_Implementation.DomainChartSeriesPointerEventArgs args)
		{
			// The pointer args are converted to the public DomainChartSeriesPointerEventArgs. The
			// cast throws if the conversion yields another type.
			OnSeriesPointerDown((DomainChartSeriesPointerEventArgs)IG_PortableAPI.Runtime.WidgetUtilities.ToExternalObject(args));
		}

		/// <summary>
		/// Raises the <see cref="E:DomainChartView.SeriesPointerDown"/> event.
		/// </summary>
		protected virtual void OnSeriesPointerDown(DomainChartSeriesPointerEventArgs e)
		{
			DomainChartSeriesPointerEventHandler h = _seriesPointerDown;
			if (h != null)
				h(this, e);
		}

		DomainChartSeriesPointerEventHandler _seriesPointerDown;
		/// <summary>
		/// Occurs when the left button of the mouse is pushed down with the pointer over a series.
		/// </summary>
		/// <Events>
		/// <Event Platforms="AndroidHoneycomb,WindowsPhone">DomainChartSeriesPointerEventArgs.Point;DomainChartSeriesPointerEventArgs.Item;DomainChartSeriesPointerEventArgs.Series;</Event>
		/// </Events>
		public event DomainChartSeriesPointerEventHandler SeriesPointerDown
		{
			// A single bridge to the implementation's SeriesPointerDown is added only when the
			// first app handler arrives. More handlers only grow the local list.
			add
			{
				DomainChartSeriesPointerEventHandler eOld = _seriesPointerDown;
				_seriesPointerDown += value;
				if (this._seriesPointerDown != null && eOld == null)
				{
					this.Implementation.SeriesPointerDown += new IG_Controls_Charts_Implementation.DomainChartSeriesPointerEventHandler(OnSeriesPointerDown);
				}
				this.Implementation.OnEventChanged("SeriesPointerDown");
			}
			remove
			{
				DomainChartSeriesPointerEventHandler eOld = _seriesPointerDown;
				_seriesPointerDown -= value;
				// The bridge is detached only when this removal empties the list. Delegates with
				// the same target and method compare equal, so the new instance matches the one
				// attached.
				if (_seriesPointerDown == null && eOld != null)
					this.Implementation.SeriesPointerDown -= new IG_Controls_Charts_Implementation.DomainChartSeriesPointerEventHandler(OnSeriesPointerDown);
				this.Implementation.OnEventChanged("SeriesPointerDown");
			}
		}

		#endregion //SeriesPointerDown

		#region SeriesPointerEnter

		private void OnSeriesPointerEnter(object sender, IG_Controls_Charts_Implementation.DomainChartSeriesPointerEventArgs args)
		{
			OnSeriesPointerEnter((DomainChartSeriesPointerEventArgs)IG_PortableAPI.Runtime.WidgetUtilities.ToExternalObject(args));
		}

		/// <summary>
		/// Raises the <see cref="E:DomainChartView.SeriesPointerEnter"/> event.
		/// </summary>
		protected virtual void OnSeriesPointerEnter(DomainChartSeriesPointerEventArgs e)
		{
			DomainChartSeriesPointerEventHandler h = _seriesPointerEnter;
			if (h != null)
				h(this, e);
		}

		DomainChartSeriesPointerEventHandler _seriesPointerEnter;
		/// <summary>
		/// Occurs when the pointer (usually a mouse) enters a series.
		/// </summary>
		/// <Events>
		/// <Event Platforms="AndroidHoneycomb,WindowsPhone">DomainChartSeriesPointerEventArgs.Point;DomainChartSeriesPointerEventArgs.Item;DomainChartSeriesPointerEventArgs.Series;</Event>
		/// </Events>
		public event DomainChartSeriesPointerEventHandler SeriesPointerEnter
		{
			// The bridge to SeriesPointerEnter is attached once, on the empty-to-non-empty change.
			// Adding null keeps the list empty and attaches nothing.
			add
			{
				DomainChartSeriesPointerEventHandler eOld = _seriesPointerEnter;
				_seriesPointerEnter += value;
				if (this._seriesPointerEnter != null && eOld == null)
				{
					this.Implementation.SeriesPointerEnter += new IG_Controls_Charts_Implementation.DomainChartSeriesPointerEventHandler(OnSeriesPointerEnter);
				}
				this.Implementation.OnEventChanged("SeriesPointerEnter");
			}
			remove
			{
				DomainChartSeriesPointerEventHandler eOld = _seriesPointerEnter;
				_seriesPointerEnter -= value;
				// The bridge is detached only when the last handler goes. Removing an unknown
				// handler leaves everything as it was.
				if (_seriesPointerEnter == null && eOld != null)
					this.Implementation.SeriesPointerEnter -= new IG_Controls_Charts_Implementation.DomainChartSeriesPointerEventHandler(OnSeriesPointerEnter);
				this.Implementation.OnEventChanged("SeriesPointerEnter");
			}
		}

		#endregion //SeriesPointerEnter

		#region SeriesPointerLeave

		private void OnSeriesPointerLeave(object sender, IG_Controls_Charts_Implementation.DomainChartSeriesPointerEventArgs args)
		{
			OnSeriesPointerLeave((DomainChartSeriesPointerEventArgs)IG_PortableAPI.Runtime.WidgetUtilities.ToExternalObject(args));
		}

		/// <summary>
		/// Raises the <see cref="E:DomainChartView.SeriesPointerLeave"/> event.
		/// </summary>
		protected virtual void OnSeriesPointerLeave(DomainChartSeriesPointerEventArgs e)
		{
			DomainChartSeriesPointerEventHandler h = _seriesPointerLeave;
			if (h != null)
				h(this, e);
		}

		DomainChartSeriesPointerEventHandler _seriesPointerLeave;
		/// <summary>
		/// Occurs when the pointer (usually a mouse) leaves a series.
		/// </summary>
		/// <Events>
		/// <Event Platforms="AndroidHoneycomb,WindowsPhone">DomainChartSeriesPointerEventArgs.Point;DomainChartSeriesPointerEventArgs.Item;DomainChartSeriesPointerEventArgs.Series;</Event>
		/// </Events>
		public event DomainChartSeriesPointerEventHandler SeriesPointerLeave
		{
			// One bridge serves all SeriesPointerLeave handlers. It is attached only when the list
			// stops being empty.
			add
			{
				DomainChartSeriesPointerEventHandler eOld = _seriesPointerLeave;
				_seriesPointerLeave += value;
				if (this._seriesPointerLeave != null && eOld == null)
				{
					this.Implementation.SeriesPointerLeave += new IG_Controls_Charts_Implementation.DomainChartSeriesPointerEventHandler(OnSeriesPointerLeave);
				}
				this.Implementation.OnEventChanged("SeriesPointerLeave");
			}
			remove
			{
				DomainChartSeriesPointerEventHandler eOld = _seriesPointerLeave;
				_seriesPointerLeave -= value;
				// The bridge is detached only when the list becomes empty.
				if (_seriesPointerLeave == null && eOld != null)
					this.Implementation.SeriesPointerLeave -= new IG_Controls_Charts_Implementation.DomainChartSeriesPointerEventHandler(OnSeriesPointerLeave);
				this.Implementation.OnEventChanged("SeriesPointerLeave");
			}
		}

		#endregion //SeriesPointerLeave

		#region SeriesPointerMove

		private void OnSeriesPointerMove(object sender, IG_Controls_Charts_Implementation.DomainChartSeriesPointerEventArgs args)
		{
			OnSeriesPointerMove((DomainChartSeriesPointerEventArgs)IG_PortableAPI.Runtime.WidgetUtilities.ToExternalObject(args));
		}

		/// <summary>
		/// Raises the <see cref="E:DomainChartView.SeriesPointerMove"/> event.
		/// </summary>
		protected virtual void OnSeriesPointerMove(DomainChartSeriesPointerEventArgs e)
		{
			DomainChartSeriesPointerEventHandler h = _seriesPointerMove;
			if (h != null)
				h(this, e);
		}

		DomainChartSeriesPointerEventHandler _seriesPointerMove;
		/// <summary>
		/// Occurs when the pointer (usually a mouse) moves over a series.
		/// </summary>
		/// <Events>
		/// <Event Platforms="AndroidHoneycomb,WindowsPhone">DomainChartSeriesPointerEventArgs.Point;DomainChartSeriesPointerEventArgs.Item;DomainChartSeriesPointerEventArgs.Series;</Event>
		/// </Events>
		public event DomainChartSeriesPointerEventHandler SeriesPointerMove
		{
			// Pointer moves reach this view only while at least one app handler is attached,
			// because the bridge exists only then.
			add
			{
				DomainChartSeriesPointerEventHandler eOld = _seriesPointerMove;
				_seriesPointerMove += value;
				if (this._seriesPointerMove != null && eOld == null)
				{
					this.Implementation.SeriesPointerMove += new IG_Controls_Charts_Implementation.DomainChartSeriesPointerEventHandler(OnSeriesPointerMove);
				}
				this.Implementation.OnEventChanged("SeriesPointerMove");
			}
			remove
			{
				DomainChartSeriesPointerEventHandler eOld = _seriesPointerMove;
				_seriesPointerMove -= value;
				// The bridge is dropped with the last handler, so the implementation stops calling
				// into this view for moves.
				if (_seriesPointerMove == null && eOld != null)
					this.Implementation.SeriesPointerMove -= new IG_Controls_Charts_Implementation.DomainChartSeriesPointerEventHandler(OnSeriesPointerMove);
				this.Implementation.OnEventChanged("SeriesPointerMove");
			}
		}

		#endregion //SeriesPointerMove

		#region SeriesPointerUp

		private void OnSeriesPointerUp(object sender, IG_Controls_Charts_Implementation.DomainChartSeriesPointerEventArgs args)
		{
			OnSeriesPointerUp((DomainChartSeriesPointerEventArgs)IG_PortableAPI.Runtime.WidgetUtilities.ToExternalObject(args));
		}

		/// <summary>
		/// Raises the <see cref="E:DomainChartView.SeriesPointerUp"/> event.
		/// </summary>
		protected virtual void OnSeriesPointerUp(DomainChartSeriesPointerEventArgs e)
		{
			DomainChartSeriesPointerEventHandler h = _seriesPointerUp;
			if (h != null)
				h(this, e);
		}

		DomainChartSeriesPointerEventHandler _seriesPointerUp;
		/// <summary>
		/// Occurs when the left mouse button is released with the pointer over a series.
		/// </summary>
		/// <Events>
		/// <Event Platforms="AndroidHoneycomb,WindowsPhone">DomainChartSeriesPointerEventArgs.Point;DomainChartSeriesPointerEventArgs.Item;DomainChartSeriesPointerEventArgs.Series;</Event>
		/// </Events>
		public event DomainChartSeriesPointerEventHandler SeriesPointerUp
		{
			// The bridge to SeriesPointerUp is attached on the first handler only.
			add
			{
				DomainChartSeriesPointerEventHandler eOld = _seriesPointerUp;
				_seriesPointerUp += value;
				if (this._seriesPointerUp != null && eOld == null)
				{
					this.Implementation.SeriesPointerUp += new IG_Controls_Charts_Implementation.DomainChartSeriesPointerEventHandler(OnSeriesPointerUp);
				}
				this.Implementation.OnEventChanged("SeriesPointerUp");
			}
			remove
			{
				DomainChartSeriesPointerEventHandler eOld = _seriesPointerUp;
				_seriesPointerUp -= value;
				// The bridge is detached when the last handler is removed.
				if (_seriesPointerUp == null && eOld != null)
					this.Implementation.SeriesPointerUp -= new IG_Controls_Charts_Implementation.DomainChartSeriesPointerEventHandler(OnSeriesPointerUp);
				this.Implementation.OnEventChanged("SeriesPointerUp");
			}
		}

		#endregion //SeriesPointerUp

		#region SeriesRemoved

		private void OnSeriesRemoved(object sender, IG_Controls_Charts_Implementation.ChartSeriesEventArgs args)
		{
			OnSeriesRemoved((ChartSeriesEventArgs)IG_PortableAPI.Runtime.WidgetUtilities.ToExternalObject(args));
		}

		/// <summary>
		/// Raises the <see cref="E:DomainChartView.SeriesRemoved"/> event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnSeriesRemoved(ChartSeriesEventArgs e)
		{
			ChartSeriesEventHandler h = _seriesRemoved;
			if (h != null)
				h(this, e);
		}

		ChartSeriesEventHandler _seriesRemoved;
		/// <summary>
		/// Notification about a Series being removed from the chart.
		/// </summary>
		/// <Events>
		/// <Event Platforms="WPF,SilverLight,AndroidHoneycomb,iOS,WindowsPhone,Win8,Win10UWP,Win8.1/IE11,Win10/IE11" default="True" standard="True" refType="Type">ChartSeriesEventArgs.Series</Event>
		/// </Events>
		public event ChartSeriesEventHandler SeriesRemoved
		{
			// Same single-bridge rule as SeriesAdded, for series removal.
			add
			{
				ChartSeriesEventHandler eOld = this._seriesRemoved;
				this._seriesRemoved += value;
				if (this._seriesRemoved != null && eOld == null)
				{
					this.Implementation.SeriesRemoved += new IG_Controls_Charts_Implementation.ChartSeriesEventHandler(OnSeriesRemoved);
				}
				this.Implementation.OnEventChanged("SeriesRemoved");
			}
			remove
			{
				ChartSeriesEventHandler eOld = this._seriesRemoved;
				this._seriesRemoved -= value;
				// The bridge is detached only when no app handler remains.
				if (this._seriesRemoved == null && eOld != null)
					this.Implementation.SeriesRemoved -= new IG_Controls_Charts_Implementation.ChartSeriesEventHandler(OnSeriesRemoved);
				this.Implementation.OnEventChanged("SeriesRemoved");
			}
		}

		#endregion //SeriesRemoved

		#endregion // Event Handling Methods

		#endregion  // Private Methods

		#endregion // Methods

		#region Properties

		#region Public Properties 

		#region AlignsGridLinesToPixels
		/// <summary>
		/// Gets/sets whether gridlines are snapped to full pixels coordinates.
		/// </summary>
		/// <value>
		/// If true, gridlines are drawn on full pixel coordinates.
		/// </value>
		/// <seealso cref="AlignsGridLinesToPixels"/>
		/// <seealso cref="Thickness"/>
		/// <seealso cref="Outlines"/>
		/// <seealso cref="BottomMargin"/>
		/// <seealso cref="Brushes"/>
		/// <seealso cref="CalloutsContentMemberPath"/>
		public bool AlignsGridLinesToPixels
		{
            get
            {
                return this.Implementation.AlignsGridLinesToPixels;
            }
            set
            {
                this.Implementation.AlignsGridLinesToPixels = value;
            }
		}
		#endregion  // AlignsGridLinesToPixels

		#region AnimateSeriesWhenAxisRangeChanges

		/// <summary>
		/// Gets/sets if series animation is enabled when the axis range is changing.
		/// </summary>
		/// <value>Indicates if the animation of the series attached to the chart
		/// is allowed.</value>
		/// <seealso cref="AlignsGridLinesToPixels"/>
		/// <seealso cref="AnimateSeriesWhenAxisRangeChanges"/>
		/// <seealso cref="CalloutsContentMemberPath"/>
		/// <seealso cref="CalloutsItemsSource"/>
		public bool AnimateSeriesWhenAxisRangeChanges
		{
            get
            {
                return this.Implementation.AnimateSeriesWhenAxisRangeChanges;
            }
            set
            {
                this.Implementation.AnimateSeriesWhenAxisRangeChanges = value;
            }
		}

		#endregion //AnimateSeriesWhenAxisRangeChanges

		#region BottomMargin
		/// <summary>
		/// Gets/sets a Double which represents the bottom margin around the outside of the chart area.
		/// </summary>
		/// <seealso cref="BottomMargin"/>
		/// <seealso cref="Brushes"/>
		/// <seealso cref="CalloutsContentMemberPath"/>
		/// <seealso cref="CalloutsItemsSource"/>
		/// <seealso cref="CalloutsLabelMemberPath"/>
		/// <seealso cref="CalloutsVisible"/>
		public double BottomMargin
		{
            get
            {
                // The implementation holds this margin in pixels. The public value is converted to
                // and from dip on each access.
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.BottomMargin);
            }
            set
            {
                // The value is taken as dip. Use SetBottomMargin to supply another unit.
                this.Implementation.BottomMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
		}
        /// <summary>
        /// Sets a float value with the value specified in the <see cref="ComplexUnitType"/> to represent the <see cref="BottomMargin"/>.
        /// </summary>
        /// <param name="unit">The <see cref="ComplexUnitType"/> of the value.</param>
        /// <param name="value">The value to set.</param>
        public void SetBottomMargin(ComplexUnitType unit, double value)
        {
            // The caller chooses the unit, but BottomMargin always reads back in dip. A value set
            // in sp or px therefore reads back converted, not in the unit used here.
            this.Implementation.BottomMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
		#endregion  // BottomMargin

		#region Brushes
		/// <summary>
		/// Gets/sets the Brush array to apply to a series on a per-series basis if series do not set a value explicitly.
		/// </summary>
		/// <seealso cref="Brushes"/>
		/// <seealso cref="Outlines"/>
		/// <seealso cref="MarkerBrushes"/>
		/// <seealso cref="MarkerOutlines"/>
		/// <seealso cref="MarkerTypes"/>
		public BrushCollection Brushes
		{
            get
            {
                // The implementation keeps its own brush collection type. The getter wraps it for
                // the public API and the setter unwraps the public collection before storing.
                return (BrushCollection)IG_PortableAPI.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Brushes);
            }
            set
            {
                this.Implementation.Brushes = (IG_PortableAPI.BrushCollection)IG_PortableAPI.Runtime.WidgetUtilities.FromExternalObject(value);
            }
		}
		#endregion  // Brushes

        #region CalloutsContentMemberPath

        /// <summary>
        /// Gets and sets the property path that is used to get the value for the content of the callout.
        /// </summary>
        /// <seealso cref="CalloutsContentMemberPath"/>
		/// <seealso cref="CalloutsItemsSource"/>
		/// <seealso cref="CalloutsLabelMemberPath"/>
		/// <seealso cref="CalloutsVisible"/>
		/// <seealso cref="CalloutsXMemberPath"/>
        public string CalloutsContentMemberPath
        {
            get
            {
                return this.Implementation.CalloutsContentMemberPath;
            }
            set
            {
                this.Implementation.CalloutsContentMemberPath = value;
            }
        }

		#endregion //CalloutsContentMemberPath

        #region CalloutsItemsSource

        /// <summary>
        /// Gets or sets the collection that is used to generate the content of the chart.
        /// </summary>
		/// <value>A collection used to generate the content for the chart. This collection can be anything that implements **IEnumerable** for example: **Array**, **IList** and **IQueryable**.</value>
		/// <seealso cref="CalloutsContentMemberPath"/>
		/// <seealso cref="CalloutsItemsSource"/>
		/// <seealso cref="CalloutsLabelMemberPath"/>
		/// <seealso cref="CalloutsVisible"/>
		/// <seealso cref="CalloutsXMemberPath"/>
        public System.Collections.IEnumerable CalloutsItemsSource
        {
            get
            {
                return this.Implementation.CalloutsItemsSource;
            }
            set
            {
                // No conversion is applied to the callouts source.
                this.Implementation.CalloutsItemsSource = value;
            }
        }
		#endregion  // CalloutsItemsSource

		#region CalloutsLabelMemberPath

		/// <summary>
		/// Gets and sets the property path that is used to get the value for the label of the callout.
		/// </summary>
		/// <value>Path to the property of CalloutItemsSource.</value>
		/// <seealso cref="CalloutsContentMemberPath"/>
		/// <seealso cref="CalloutsItemsSource"/>
		/// <seealso cref="CalloutsLabelMemberPath"/>
		/// <seealso cref="CalloutsVisible"/>
		/// <seealso cref="CalloutsXMemberPath"/>
		public string CalloutsLabelMemberPath
		{
            get
            {
                return this.Implementation.CalloutsLabelMemberPath;
            }
            set
            {
                this.Implementation.CalloutsLabelMemberPath = value;
            }
		}

		#endregion //CalloutsLabelMemberPath

		#region CalloutStyleUpdatingEventEnabled

		/// <summary>
		/// Determines if the <see cref="DomainChartView.CalloutStyleUpdating"/> event model is used.
		/// </summary>
		/// <Events>
		/// <Event Platforms="WPF,SilverLight,AndroidHoneycomb,iOS,WindowsPhone,Win8,Win10UWP,Win8.1/IE11,Win10/IE11" default="True" standard="True" refType="false">DomainChartView.CalloutStyleUpdating</Event>
		/// </Events>
		/// <seealso cref="DomainChartView.CalloutStyleUpdating"/>
		public bool CalloutStyleUpdatingEventEnabled
		{
            get
            {
                return this.Implementation.CalloutStyleUpdatingEventEnabled;
            }
            set
            {
                this.Implementation.CalloutStyleUpdatingEventEnabled = value;
            }
		}
		#endregion //CalloutStyleUpdatingEventEnabled

		#region CalloutsVisible

		/// <summary>
		/// Gets/sets whether to show callouts.
		/// </summary>
		/// <seealso cref="CalloutsContentMemberPath"/>
		/// <seealso cref="CalloutsItemsSource"/>
		/// <seealso cref="CalloutsLabelMemberPath"/>
		/// <seealso cref="CalloutsVisible"/>
		/// <seealso cref="CalloutsXMemberPath"/>
		public bool CalloutsVisible
		{
            get
            {
                return this.Implementation.CalloutsVisible;
            }
            set
            {
                this.Implementation.CalloutsVisible = value;
            }
		}

		#endregion //CalloutsVisible

        #region CalloutsXMemberPath

        /// <summary>
        /// Gets and sets the property path that is used to get the value for the x value of the callout.
        /// </summary>
        /// <seealso cref="CalloutsContentMemberPath"/>
		/// <seealso cref="CalloutsItemsSource"/>
		/// <seealso cref="CalloutsLabelMemberPath"/>
		/// <seealso cref="CalloutsVisible"/>
		/// <seealso cref="CalloutsXMemberPath"/>
        public string CalloutsXMemberPath
        {
            get
            {
                return this.Implementation.CalloutsXMemberPath;
            }
            set
            {
                this.Implementation.CalloutsXMemberPath = value;
            }
        }

		#endregion //CalloutsXMemberPath

        #region CalloutsYMemberPath

        /// <summary>
        /// Gets and sets the property path that is used to get the value for the y value of the callout.
        /// </summary>
        /// <seealso cref="CalloutsContentMemberPath"/>
		/// <seealso cref="CalloutsItemsSource"/>
		/// <seealso cref="CalloutsLabelMemberPath"/>
		/// <seealso cref="CalloutsVisible"/>
		/// <seealso cref="CalloutsXMemberPath"/>
        public string CalloutsYMemberPath
        {
            get
            {
                return this.Implementation.CalloutsYMemberPath;
            }
            set
            {
                this.Implementation.CalloutsYMemberPath = value;
            }
        }

		#endregion //CalloutsYMemberPath

		#region CrosshairsAnnotationEnabled

		/// <summary>
		/// Determines whether values related to a crosshair position are displayed.
		/// </summary>
		/// <value><b>True</b> if values related to a crosshair position are displayed, otherwise <b>False</b>.</value>
		/// <seealso cref="CrosshairsAnnotationEnabled"/>
		/// <seealso cref="CrosshairsDisplayMode"/>
		/// <seealso cref="CrosshairsSnapToData"/>
		/// <seealso cref="IsHorizontalZoomEnabled"/>
		/// <seealso cref="IsVerticalZoomEnabled"/>
		public bool CrosshairsAnnotationEnabled
		{
            get
            {
                return this.Implementation.CrosshairsAnnotationEnabled;
            }
            set
            {
                this.Implementation.CrosshairsAnnotationEnabled = value;
            }
		}

		#endregion //CrosshairsAnnotationEnabled

		#region CrosshairsDisplayMode

		/// <summary>
		/// Gets/sets a value from the CrosshairsDisplayMode enumeration which defines the display mode for crosshairs in a chart.
		/// </summary>
		/// <value>
		/// An instance of the CrosshairsDisplayMode enumeration which defines the crosshairs display behavior.
		/// </value>
		/// <seealso cref="CrosshairsAnnotationEnabled"/>
		/// <seealso cref="CrosshairsDisplayMode"/>
		/// <seealso cref="CrosshairsSnapToData"/>
		/// <seealso cref="IsHorizontalZoomEnabled"/>
		/// <seealso cref="IsVerticalZoomEnabled"/>
		public CrosshairsDisplayMode CrosshairsDisplayMode
		{
            get
            {
                return (Infragistics.Controls.Charts.CrosshairsDisplayMode)this.Implementation.CrosshairsDisplayMode;
            }
            set
            {
                this.Implementation.CrosshairsDisplayMode = (Infragistics.Controls.Charts.Implementation.CrosshairsDisplayMode)value;
            }
		}
		#endregion  //CrosshairsDisplayMode

		#region CrosshairsSnapToData

		/// <summary>
		/// Gets/sets whether the crosshairs snap to the nearest data point.
		/// </summary>
		/// <seealso cref="CrosshairsAnnotationEnabled"/>
		/// <seealso cref="CrosshairsDisplayMode"/>
		/// <seealso cref="CrosshairsSnapToData"/>
		public bool CrosshairsSnapToData
		{
            get
            {
                return this.Implementation.CrosshairsSnapToData;
            }
            set
            {
                this.Implementation.CrosshairsSnapToData = value;
            }
		}

		#endregion //CrosshairsSnapToData

		#region DataChart

		/// <summary>
		/// Gets a reference to the containing chart if any.
		/// </summary>
		/// <remarks>
		/// <para class="note"><b>Note: </b>This value will be null if this instance of DomainChartView is not contained in a DataChartView.</para>
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public DataChartView DataChart
		{
            get
            {
                // The implementation's containing chart is converted to its public DataChartView.
                return (DataChartView)IG_PortableAPI.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.DataChart);
            }
		}

		#endregion //DataChart


		#region ExcludedProperties

        public string[] ExcludedProperties
        {
            get
            {
                // Passed straight through, with no unit or type conversion. A change is relayed
                // under the same name.
                return this.Implementation.ExcludedProperties;
            }

            set
            {
                this.Implementation.ExcludedProperties = value;
            }
        }
		#endregion  // ExcludedProperties

		#region FinalValueAnnotationsVisible
		/// <summary>
		/// Gets/sets whether final-value annotations are drawn in a DomainChart.
		/// </summary>
		/// <seealso cref="AlignsGridLinesToPixels"/>
		/// <seealso cref="AnimateSeriesWhenAxisRangeChanges"/>
		/// <seealso cref="BottomMargin"/>
		/// <seealso cref="Brushes"/>
		/// <seealso cref="CalloutsContentMemberPath"/>
		public bool FinalValueAnnotationsVisible
		{
            get
            {
                return this.Implementation.FinalValueAnnotationsVisible;
            }
            set
            {
                this.Implementation.FinalValueAnnotationsVisible = value;
            }
		}
		#endregion  // FinalValueAnnotationsVisible

		#region Implementation

		/// <summary>
		/// Every member reads the implementation through here. It is the field set once in
		/// CtorImpl.
		/// </summary>
		internal IG_Controls_Charts_Implementation.DomainChart Implementation
        {
            get
            {
                return this._implementation;
            }
        }
		#endregion // Implementation

		#region IncludedProperties

        public string[] IncludedProperties
        {
            get
            {
                // Passed straight through, like ExcludedProperties.
                return this.Implementation.IncludedProperties;
            }

            set
            {
                this.Implementation.IncludedProperties = value;
            }
        }
		#endregion  // IncludedProperties

		#region IsHorizontalZoomEnabled

		/// <summary>
		/// Gets/Sets the horizontal zoom enabled state.
		/// </summary>
		/// <value>If set to <b>False</b>, horizontal zooming is not enabled, otherwise it is enabled.</value>
		/// <seealso cref="CrosshairsAnnotationEnabled"/>
		/// <seealso cref="CrosshairsDisplayMode"/>
		/// <seealso cref="CrosshairsSnapToData"/>
		/// <seealso cref="IsHorizontalZoomEnabled"/>
		/// <seealso cref="IsVerticalZoomEnabled"/>
		public bool IsHorizontalZoomEnabled
		{
            get
            {
                return this.Implementation.IsHorizontalZoomEnabled;
            }
            set
            {
                this.Implementation.IsHorizontalZoomEnabled = value;
            }
		}

		#endregion //IsHorizontalZoomEnabled

		#region IsSeriesHighlightingEnabled

		/// <summary>
		/// Gets a value that determines whether the highlighting of the series is enabled.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Series highlighting is a feature of the data chart that provides visual feedback about which series user is currently interacting with or hovering over.
		/// </para>
		/// </remarks>
		/// <Events>
		/// <Event Platforms="WPF,SilverLight,AndroidHoneycomb,iOS,WindowsPhone,Win8,Win10UWP,Win8.1/IE11,Win10/IE11">n/a</Event>
		/// </Events>
		/// <seealso cref="DataChartView.SeriesHighlightingBrush"/>
		/// <seealso cref="DataChartView.SeriesHighlightingOpacity"/>
		public bool IsSeriesHighlightingEnabled 
		{
            get
            {
                return this.Implementation.IsSeriesHighlightingEnabled;
            }
            set
            {
                this.Implementation.IsSeriesHighlightingEnabled = value;
            }
		}

		#endregion //IsSeriesHighlightingEnabled

		#region IsVerticalZoomEnabled

		/// <summary>
		/// Gets/Sets the vertical zoom enabled state.
		/// </summary>
		/// <value>If set to <b>False</b>, vertical zooming is not enabled, otherwise it is enabled.</value>
		/// <seealso cref="CrosshairsAnnotationEnabled"/>
		/// <seealso cref="CrosshairsDisplayMode"/>
		/// <seealso cref="CrosshairsSnapToData"/>
		/// <seealso cref="IsHorizontalZoomEnabled"/>
		/// <seealso cref="IsVerticalZoomEnabled"/>
		public bool IsVerticalZoomEnabled
		{
            get
            {
                return this.Implementation.IsVerticalZoomEnabled;
            }
            set
            {
                this.Implementation.IsVerticalZoomEnabled = value;
            }
		}

		#endregion //IsVerticalZoomEnabled

		#region ItemsSource
		/// <summary>
		/// Gets or sets the collection that is used to generate the content of the chart.
		/// </summary>
		/// <value>A collection used to generate the content for the chart. This collection can be 
		/// anything that implements <b>IEnumerable</b> for example: <b>Array</b>, <b>IList</b> 
		/// and <b>IQueryable</b>.</value>
		/// <seealso cref="CalloutsContentMemberPath"/>
		/// <seealso cref="CalloutsItemsSource"/>
		/// <seealso cref="CalloutsLabelMemberPath"/>
		/// <seealso cref="CalloutsVisible"/>
		/// <seealso cref="CalloutsXMemberPath"/>
		public System.Collections.IEnumerable ItemsSource
		{
            get
            {
                return this.Implementation.ItemsSource;
            }
            set
            {
                // No conversion here. The implementation receives the same IEnumerable.
                this.Implementation.ItemsSource = value;
            }
		}
		#endregion  // ItemsSource

		#region IWidgetExternalObject Members

		/// <summary>
		/// The reverse of the ExternalObject link made in CtorImpl: given this view, it yields its
		/// implementation.
		/// </summary>
		object IWidgetExternalObject.InternalObject
		{
            get
            {
                return this.Implementation;
            }
		}

		#endregion // IWidgetExternalObject Members

		#region LeftMargin
		
		/// <summary>
		/// Gets/sets a Double which represents the left margin around the outside of the chart area.
		/// </summary>
		/// <seealso cref="LeftMargin"/>
		/// <seealso cref="Legend"/>
		/// <seealso cref="MarkerBrushes"/>
		/// <seealso cref="MarkerMaxCount"/>
		/// <seealso cref="MarkerOutlines"/>
		public double LeftMargin
		{
            get
            {
                // The stored pixels are read back as dip, whatever unit SetLeftMargin was given.
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.LeftMargin);
            }
            set
            {
                this.Implementation.LeftMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
		}
        /// <summary>
        /// Sets a float value with the value specified in the <see cref="ComplexUnitType"/> to represent the <see cref="LeftMargin"/>.
        /// </summary>
        /// <param name="unit">The <see cref="ComplexUnitType"/> of the value.</param>
        /// <param name="value">The value to set.</param>
        public void SetLeftMargin(ComplexUnitType unit, double value)
        {
            // The caller's unit is converted to pixels. Reading LeftMargin afterwards returns dip.
            this.Implementation.LeftMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
		#endregion  // LeftMargin

		#region Legend

		/// <summary>
		/// Gets or sets the legend of the domain chart.
		/// </summary>
		/// <value> The legend control.</value>
		/// <seealso cref="LeftMargin"/>
		/// <seealso cref="Legend"/>
		/// <seealso cref="MarkerBrushes"/>
		/// <seealso cref="MarkerMaxCount"/>
		/// <seealso cref="MarkerOutlines"/>
		/// <seealso cref="MarkerTypes"/>
		[JsonAPITreatAsRef]
		public LegendBase Legend
		{
            get
            {
                // The implementation holds its own legend type. Values cross through the
                // external-object conversion in both directions.
                return (LegendBase)IG_PortableAPI.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Legend);
            }
            set
            {
                this.Implementation.Legend = (IG_Controls_Charts_Implementation.LegendBase)IG_PortableAPI.Runtime.WidgetUtilities.FromExternalObject(value);
            }
		}

		#endregion //Legend

		#region MarkerBrushes

		/// <summary>
		/// Gets/sets the Brush array to apply to a marker on a per-series basis if the series does not explicitly set marker colors.
		/// </summary>
		/// <seealso cref="Brushes"/>
		/// <seealso cref="Outlines"/>
		public BrushCollection MarkerBrushes
		{
            get
            {
                // Converted in both directions the same way as Brushes.
                return (BrushCollection)IG_PortableAPI.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.MarkerBrushes);
            }
            set
            {
                this.Implementation.MarkerBrushes = (IG_PortableAPI.BrushCollection)IG_PortableAPI.Runtime.WidgetUtilities.FromExternalObject(value);
            }
		}
		#endregion  // MarkerBrushes

		#region MarkerMaxCount
		/// <summary>
		/// Gets and sets the greatest number of markers plotted on one data-series.
		/// </summary>
		/// <seealso cref="Legend"/>
		/// <seealso cref="MarkerBrushes"/>
		/// <seealso cref="MarkerMaxCount"/>
		/// <seealso cref="MarkerOutlines"/>
		/// <seealso cref="MarkerTypes"/>
		/// <seealso cref="Outlines"/>
		public int MarkerMaxCount
		{
            get
            {
                return this.Implementation.MarkerMaxCount;
            }
            set
            {
                // Passed through as is. Its range is enforced, if at all, by the implementation.
                this.Implementation.MarkerMaxCount = value;
            }
		}
		#endregion  // MarkerMaxCount

		#region MarkerOutlines

		/// <summary>
		/// Gets/sets the Brush array to apply to a marker outline on a per-series basis if the series does not explicitly set marker outlines.
		/// </summary>
		/// <seealso cref="Brushes"/>
		/// <seealso cref="Outlines"/>
		public BrushCollection MarkerOutlines
		{
            get
            {
                // Converted in both directions the same way as Brushes.
                return (BrushCollection)IG_PortableAPI.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.MarkerOutlines);
            }
            set
            {
                this.Implementation.MarkerOutlines = (IG_PortableAPI.BrushCollection)IG_PortableAPI.Runtime.WidgetUtilities.FromExternalObject(value);
            }
		}
		#endregion  // MarkerOutlines

		#region MarkerTypes

		/// <summary>
		/// Gets or sets the set of marker types
		/// </summary>
		/// <seealso cref="Legend"/>
		/// <seealso cref="MarkerBrushes"/>
		/// <seealso cref="MarkerMaxCount"/>
		/// <seealso cref="MarkerOutlines"/>
		/// <seealso cref="MarkerTypes"/>
		/// <seealso cref="Outlines"/>
		public MarkerTypeCollection MarkerTypes
		{
            get
            {
                // The implementation's marker type collection is converted to and from the public
                // collection type.
                return (MarkerTypeCollection)IG_PortableAPI.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.MarkerTypes);
            }
            set
            {
                this.Implementation.MarkerTypes = (IG_Controls_Charts_Implementation.MarkerTypeCollection)IG_PortableAPI.Runtime.WidgetUtilities.FromExternalObject(value);
            }

		}

		#endregion //MarkerTypes


		#region Outlines

		/// <summary>
		/// Gets/sets the Brush array to apply to a series outline on a per-series basis if series do not set a value explicitly.
		/// </summary>
		/// <seealso cref="Brushes"/>
		/// <seealso cref="Outlines"/>
		public BrushCollection Outlines
		{
            get
            {
                // Converted in both directions the same way as Brushes.
                return (BrushCollection)IG_PortableAPI.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Outlines);
            }
            set
            {
                this.Implementation.Outlines = (IG_PortableAPI.BrushCollection)IG_PortableAPI.Runtime.WidgetUtilities.FromExternalObject(value);
            }
		}
		#endregion  // Outlines

		#region PixelScalingRatio
		/// <summary>
		/// Gets/sets a double containing the ratio between physical pixels and logical pixels.
		/// </summary>
		/// <value>A double containing the ratio between physical pixels and logical pixels.
		/// A value of 1.0 means that there is a one-to-one ratio between physical pixels and logical pixels.
		/// Values larger than 1.0 represent higher resolution displays.</value>
		/// <seealso cref="AlignsGridLinesToPixels"/>
		/// <seealso cref="BottomMargin"/>
		/// <seealso cref="Brushes"/>
		/// <seealso cref="CalloutsContentMemberPath"/>
		/// <seealso cref="LeftMargin"/>
		public double PixelScalingRatio
		{
            get
            {
                return this.Implementation.PixelScalingRatio;
            }
            set
            {
                this.Implementation.PixelScalingRatio = value;
            }
		}
		#endregion  // PixelScalingRatio

		#region Resolution

		/// <summary>
		/// Gets/sets a Double which specifies the degree of smoothing for rendering curvy lines.
		/// </summary>
		/// <value>The degree of smoothing.</value>
		/// <seealso cref="Resolution"/>
		/// <seealso cref="RightMargin"/>
		/// <seealso cref="Subtitle"/>
		/// <seealso cref="SubtitleAlignment"/>
		/// <seealso cref="SubtitleBottomMargin"/>
		public double Resolution
		{
            get
            {
                // Resolution goes through the same dip-to-pixel conversion as the margins, so the
                // implementation receives it in pixels.
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.Resolution);
            }
            set
            {
                this.Implementation.Resolution = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
		}
        /// <summary>
        /// Sets a float value with the value specified in the <see cref="ComplexUnitType"/> to represent the <see cref="Resolution"/>.
        /// </summary>
        /// <param name="unit">The <see cref="ComplexUnitType"/> of the value.</param>
        /// <param name="value">The value to set.</param>
        public void SetResolution(ComplexUnitType unit, double value)
        {
            // As with the margins, the unit here only affects the stored pixels. Resolution still
            // reads back in dip.
            this.Implementation.Resolution = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
		#endregion  // Resolution

		#region RightMargin

		/// <summary>
		/// Gets/sets a Double which represents the right margin around the outside of the chart area.
		/// </summary>
		/// <seealso cref="Resolution"/>
		/// <seealso cref="RightMargin"/>
		/// <seealso cref="Subtitle"/>
		/// <seealso cref="SubtitleAlignment"/>
		/// <seealso cref="SubtitleBottomMargin"/>
		public double RightMargin
		{
            get
            {
                // The implementation stores pixels. This getter always converts them to dip.
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.RightMargin);
            }
            set
            {
                this.Implementation.RightMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
		}
        /// <summary>
        /// Sets a float value with the value specified in the <see cref="ComplexUnitType"/> to represent the <see cref="RightMargin"/>.
        /// </summary>
        /// <param name="unit">The <see cref="ComplexUnitType"/> of the value.</param>
        /// <param name="value">The value to set.</param>
        public void SetRightMargin(ComplexUnitType unit, double value)
        {
            // The value is converted from the caller's unit to pixels. RightMargin still reports
            // dip.
            this.Implementation.RightMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
		#endregion // RightMargin

		#region Subtitle

		/// <summary>
		/// Gets/sets the subtitle of the chart.
		/// </summary>
		/// <value> A string that represents the subtitle of the chart.</value>
		/// <seealso cref="Resolution"/>
		/// <seealso cref="RightMargin"/>
		/// <seealso cref="Subtitle"/>
		/// <seealso cref="SubtitleAlignment"/>
		/// <seealso cref="SubtitleBottomMargin"/>
		public string Subtitle
		{
            get
            {
                return this.Implementation.Subtitle;
            }
            set
            {
                this.Implementation.Subtitle = value;
            }
		}

		#endregion //Subtitle

        #region SubtitleAlignment

        /// <summary>
        /// Gets or sets the value that determines the horizontal alignment
        /// of the subtitle.
        /// </summary>
        /// <value>One of the <see cref="Infragistics.Core.HorizontalAlignment"/> values.</value>
        /// <seealso cref="Resolution"/>
		/// <seealso cref="RightMargin"/>
		/// <seealso cref="Subtitle"/>
		/// <seealso cref="SubtitleAlignment"/>
		/// <seealso cref="SubtitleBottomMargin"/>
        public Infragistics.Core.HorizontalAlignment SubtitleAlignment
        {
            get
            {
                return (Infragistics.Core.HorizontalAlignment)this.Implementation.SubtitleAlignment;
            }
            set
            {
                this.Implementation.SubtitleAlignment = (Infragistics.Portable.Components.UI.HorizontalAlignment)value;
            }
        }

        #endregion //SubtitleAlignment

        #region SubtitleBottomMargin

        /// <summary>
		/// Gets/sets a Double which represents the bottom margin to be positioned below the subtitle.
		/// </summary>
		/// <seealso cref="Resolution"/>
		/// <seealso cref="RightMargin"/>
		/// <seealso cref="Subtitle"/>
		/// <seealso cref="SubtitleAlignment"/>
		/// <seealso cref="SubtitleBottomMargin"/>
		public double SubtitleBottomMargin
		{
            get
            {
                // The subtitle margins follow the margin rule: pixels inside, dip outside.
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.SubtitleBottomMargin);
            }
            set
            {
                this.Implementation.SubtitleBottomMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
		}
        /// <summary>
        /// Sets a float value with the value specified in the <see cref="ComplexUnitType"/> to represent the <see cref="SubtitleBottomMargin"/>.
        /// </summary>
        /// <param name="unit">The <see cref="ComplexUnitType"/> of the value.</param>
        /// <param name="value">The value to set.</param>
        public void SetSubtitleBottomMargin(ComplexUnitType unit, double value)
        {
            // The caller's unit is used only for conversion to pixels. SubtitleBottomMargin reads
            // back in dip.
            this.Implementation.SubtitleBottomMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
		#endregion  // SubtitleBottomMargin

		#region SubtitleFontFamily
		/// <summary>
        /// Gets or sets the value that determines the font family of the text in
        /// <see cref="Subtitle"/>:
        /// </summary>
        /// <value>The font family value for the text in <see cref="Subtitle"/>. The default value is "Verdana".</value>
        /// <seealso cref="SubtitleFontFamily"/>
        /// <seealso cref="SubtitleFontSize"/>
        /// <seealso cref="SubtitleFontStyle"/>
        /// <seealso cref="SubtitleLeftMargin"/>
        /// <seealso cref="SubtitleRightMargin"/>
        public string SubtitleFontFamily
        {
            // "Verdana" is the answer when the text style yields no family. It must match the
            // fallback family passed by the subtitle size and style setters.
            get { return AndroidAPIConverter.GetFontFamily(this.Implementation.SubtitleTextStyle, "Verdana"); }
            // The 11 and Normal passed with the family match the fallbacks of the SubtitleFontSize
            // and SubtitleFontStyle getters, so change them together. Replacing the text style is
            // relayed to listeners as all three subtitle font names.
            set { this.Implementation.SubtitleTextStyle = AndroidAPIConverter.SetFontFamily(this.Implementation.SubtitleTextStyle, value, 11, Android.Graphics.TypefaceStyle.Normal); }
        }
		#endregion  // SubtitleFontFamily

		#region SubtitleFontSize

		/// <summary>
		/// Gets/sets a Double which represents the size of the font for the Subtitle.
		/// </summary>
		/// <seealso cref="SubtitleFontFamily"/>
		/// <seealso cref="SubtitleFontSize"/>
		/// <seealso cref="SubtitleFontStyle"/>
		/// <seealso cref="SubtitleLeftMargin"/>
		/// <seealso cref="SubtitleRightMargin"/>
		public double SubtitleFontSize
		{
            get
            {
                // The size is read from the text style and converted to sp. The fallback 11 goes
                // through the same conversion as a stored size.
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.SubtitleTextStyle, 11));
            }
            set
            {
                // The sp value is converted before it is stored. The whole text style is replaced,
                // so the family and style are carried over through the converter, with "Verdana"
                // and Normal as fallbacks.
                this.Implementation.SubtitleTextStyle = AndroidAPIConverter.SetFontSize(this.Implementation.SubtitleTextStyle, AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Sp, value), "Verdana", Android.Graphics.TypefaceStyle.Normal);
            }
		}
        /// <summary>
        /// Sets a float value with the value specified in the <see cref="ComplexUnitType"/> to represent the <see cref="SubtitleFontSize"/>.
        /// </summary>
        /// <param name="unit">The <see cref="ComplexUnitType"/> of the value.</param>
        /// <param name="value">The value to set.</param>
        public void SetSubtitleFontSize(ComplexUnitType unit, double value)
        {
            // Same as the SubtitleFontSize setter, but with the caller's unit. SubtitleFontSize
            // still reads back in sp.
            this.Implementation.SubtitleTextStyle = AndroidAPIConverter.SetFontSize(this.Implementation.SubtitleTextStyle, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", Android.Graphics.TypefaceStyle.Normal);
        }
        #endregion  // SubtitleFontSize

		#region SubtitleFontStyle

		/// <summary>
		/// Gets or sets the style of the font of the <see cref="Subtitle"/>.
		/// </summary>
		/// <seealso cref="SubtitleFontFamily"/>
		/// <seealso cref="SubtitleFontSize"/>
		/// <seealso cref="SubtitleFontStyle"/>
		/// <seealso cref="SubtitleLeftMargin"/>
		/// <seealso cref="SubtitleRightMargin"/>
		/// <seealso cref="SubtitleTextColor"/>
		public Android.Graphics.TypefaceStyle SubtitleFontStyle
		{
			get
			{
				// Normal is the fallback when the text style yields no style. It matches the style
				// passed by the other subtitle font setters.
				return AndroidAPIConverter.GetFontStyle(this.Implementation.SubtitleTextStyle, Android.Graphics.TypefaceStyle.Normal);
			}
			set
			{
				// The fallback family and size here match the other subtitle font accessors. Note
				// the argument order differs from SetFontFamily: family comes before size.
				this.Implementation.SubtitleTextStyle = AndroidAPIConverter.SetFontStyle(this.Implementation.SubtitleTextStyle, value, "Verdana", 11);
			}
		}
		#endregion // SubtitleFontStyle

		#region SubtitleLeftMargin
		/// <summary>
		/// Gets/sets a Double which represents the left margin around the subtitle.
		/// </summary>
		/// <seealso cref="SubtitleFontFamily"/>
		/// <seealso cref="SubtitleFontSize"/>
		/// <seealso cref="SubtitleFontStyle"/>
		/// <seealso cref="SubtitleLeftMargin"/>
		/// <seealso cref="SubtitleRightMargin"/>
		public double SubtitleLeftMargin
		{
            get
            {
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.SubtitleLeftMargin);
            }
            set
            {
                this.Implementation.SubtitleLeftMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
		}
        /// <summary>
        /// Sets a float value with the value specified in the <see cref="ComplexUnitType"/> to represent the <see cref="SubtitleLeftMargin"/>.
        /// </summary>
        /// <param name="unit">The <see cref="ComplexUnitType"/> of the value.</param>
        /// <param name="value">The value to set.</param>
        public void SetSubtitleLeftMargin(ComplexUnitType unit, double value)
        {
            // The caller's unit is converted to pixels. SubtitleLeftMargin reads back in dip.
            this.Implementation.SubtitleLeftMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
		#endregion  // SubtitleLeftMargin

		#region SubtitleRightMargin
		/// <summary>
		/// Gets/sets a Double which represents the right margin around the subtitle.
		/// </summary>
		/// <seealso cref="SubtitleFontFamily"/>
		/// <seealso cref="SubtitleFontSize"/>
		/// <seealso cref="SubtitleFontStyle"/>
		/// <seealso cref="SubtitleLeftMargin"/>
		/// <seealso cref="SubtitleRightMargin"/>
		public double SubtitleRightMargin
		{
            get
            {
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.SubtitleRightMargin);
            }
            set
            {
                this.Implementation.SubtitleRightMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
		}
        /// <summary>
        /// Sets a float value with the value specified in the <see cref="ComplexUnitType"/> to represent the <see cref="SubtitleRightMargin"/>.
        /// </summary>
        /// <param name="unit">The <see cref="ComplexUnitType"/> of the value.</param>
        /// <param name="value">The value to set.</param>
        public void SetSubtitleRightMargin(ComplexUnitType unit, double value)
        {
            // The caller's unit is converted to pixels. SubtitleRightMargin reads back in dip.
            this.Implementation.SubtitleRightMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
		#endregion  // SubtitleRightMargin

		#region SubtitleTextColor
		/// <summary>
		/// Gets/sets a brush that specifies the color for the subtitle text.
		/// </summary>
		/// <value>The color of the text in subtitle.</value>
		/// <seealso cref="Resolution"/>
		/// <seealso cref="RightMargin"/>
		/// <seealso cref="Subtitle"/>
		/// <seealso cref="SubtitleAlignment"/>
		/// <seealso cref="SubtitleBottomMargin"/>
		public Infragistics.Core.Graphics.Brush SubtitleTextColor
		{
            get
            {
                // The brush is converted between the public type and the implementation's type on
                // each access.
                return IG_Core.APIConverter.Convert(this.Implementation.SubtitleTextColor);
            }
            set
            {
                this.Implementation.SubtitleTextColor = IG_Core.APIConverter.Convert(value);
            }
		}
		#endregion  // SubtitleTextColor

		#region SubtitleTopMargin
		/// <summary>
		/// Gets/Sets a Double which represents the top margin to be positioned above the subtitle.
		/// </summary>
		/// <seealso cref="Resolution"/>
		/// <seealso cref="RightMargin"/>
		/// <seealso cref="Subtitle"/>
		/// <seealso cref="SubtitleAlignment"/>
		/// <seealso cref="SubtitleBottomMargin"/>
		public double SubtitleTopMargin
		{
            get
            {
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.SubtitleTopMargin);
            }
            set
            {
                this.Implementation.SubtitleTopMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
		}
        /// <summary>
        /// Sets a float value with the value specified in the <see cref="ComplexUnitType"/> to represent the <see cref="SubtitleTopMargin"/>.
        /// </summary>
        /// <param name="unit">The <see cref="ComplexUnitType"/> of the value.</param>
        /// <param name="value">The value to set.</param>
        public void SetSubtitleTopMargin(ComplexUnitType unit, double value)
        {
            // The caller's unit is converted to pixels. SubtitleTopMargin reads back in dip.
            this.Implementation.SubtitleTopMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
		#endregion  // SubtitleTopMargin

		#region ThicknessDouble

		/// <summary>
		/// Gets/sets a Double value representing the thickness of an outline that encloses the chart area.
		/// </summary>
		/// <seealso cref="Resolution"/>
		/// <seealso cref="RightMargin"/>
		/// <seealso cref="Subtitle"/>
		/// <seealso cref="SubtitleAlignment"/>
		/// <seealso cref="SubtitleBottomMargin"/>
		public double Thickness
		{
            get
            {
                // The outline thickness is held in pixels and exposed in dip.
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.Thickness);
            }
            set
            {
                this.Implementation.Thickness = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
		}
        /// <summary>
        /// Sets a float value with the value specified in the <see cref="ComplexUnitType"/> to represent the <see cref="Thickness"/>.
        /// </summary>
        /// <param name="unit">The <see cref="ComplexUnitType"/> of the value.</param>
        /// <param name="value">The value to set.</param>
        public void SetThickness(ComplexUnitType unit, double value)
        {
            // Thickness reads back in dip no matter which unit is used here.
            this.Implementation.Thickness = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
		#endregion  // ThicknessDouble

		#region Title

		/// <summary>
		/// Gets/Sets the title of the chart.
		/// </summary>
		/// <value> A string that represents the title of the chart.</value>
		/// <seealso cref="AlignsGridLinesToPixels"/>
		/// <seealso cref="AnimateSeriesWhenAxisRangeChanges"/>
		/// <seealso cref="BottomMargin"/>
		/// <seealso cref="Brushes"/>
		/// <seealso cref="CalloutsContentMemberPath"/>
		[TSWidgetMemberName("chartTitle")]
		public string Title
		{
            get
            {
                return this.Implementation.Title;
            }
            set
            {
                this.Implementation.Title = value;
            }
		}

		#endregion // Title

        #region TitleAlignment

        /// <summary>
        /// Gets or sets the value that determines the horizontal alignment
        /// of the title.
        /// </summary>
        /// <value>One of the <see cref="Infragistics.Core.HorizontalAlignment"/> values.</value>
        /// <seealso cref="AlignsGridLinesToPixels"/>
		/// <seealso cref="AnimateSeriesWhenAxisRangeChanges"/>
		/// <seealso cref="BottomMargin"/>
		/// <seealso cref="Brushes"/>
		/// <seealso cref="CalloutsContentMemberPath"/>
        public Infragistics.Core.HorizontalAlignment TitleAlignment
        {
            get
            {
                return (Infragistics.Core.HorizontalAlignment)this.Implementation.TitleAlignment;
            }
            set
            {
                this.Implementation.TitleAlignment = (Infragistics.Portable.Components.UI.HorizontalAlignment)value;
            }
        }

        #endregion //TitleAlignment

		#region TitleBottomMargin

		/// <summary>
		/// Gets/sets a Double which represents the bottom margin to be positioned below the title.
		/// </summary>
		/// <seealso cref="AlignsGridLinesToPixels"/>
		/// <seealso cref="AnimateSeriesWhenAxisRangeChanges"/>
		/// <seealso cref="BottomMargin"/>
		/// <seealso cref="Brushes"/>
		/// <seealso cref="CalloutsContentMemberPath"/>
		public double TitleBottomMargin
		{
            get
            {
                // The title margins use the same pixel storage with a dip view as the subtitle
                // margins.
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.TitleBottomMargin);
            }
            set
            {
                this.Implementation.TitleBottomMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
		}
        /// <summary>
        /// Sets a float value with the value specified in the <see cref="ComplexUnitType"/> to represent the <see cref="TitleBottomMargin"/>.
        /// </summary>
        /// <param name="unit">The <see cref="ComplexUnitType"/> of the value.</param>
        /// <param name="value">The value to set.</param>
        public void SetTitleBottomMargin(ComplexUnitType unit, double value)
        {
            // TitleBottomMargin reads back in dip after this call, whatever unit was given.
            this.Implementation.TitleBottomMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
		#endregion  // TitleBottomMargin

		#region TitleFontFamily
		/// <summary>
        /// Gets or sets the value that determines the font family of the text in
        /// <see cref="Title"/>:
        /// </summary>
        /// <value>The font family value for the text in <see cref="Title"/>. The default value is "Verdana".</value>
        /// <seealso cref="TitleFontFamily"/>
        /// <seealso cref="TitleFontSize"/>
        /// <seealso cref="TitleFontStyle"/>
        /// <seealso cref="TitleLeftMargin"/>
        /// <seealso cref="TitleRightMargin"/>
        public string TitleFontFamily
        {
            // "Verdana" is the fallback family, as for the subtitle. The title's fallback size is
            // 16, not 11.
            get { return AndroidAPIConverter.GetFontFamily(this.Implementation.TitleTextStyle, "Verdana"); }
            // The 16 and Normal match the TitleFontSize and TitleFontStyle getters' fallbacks.
            // Keep them equal.
            set { this.Implementation.TitleTextStyle = AndroidAPIConverter.SetFontFamily(this.Implementation.TitleTextStyle, value, 16, Android.Graphics.TypefaceStyle.Normal); }
        }
		#endregion  // TitleFontFamily

		#region TitleFontSize
		/// <summary>
		/// Gets/sets a Double which represents the size of the font for the title.
		/// </summary>
		/// <seealso cref="TitleFontFamily"/>
		/// <seealso cref="TitleFontSize"/>
		/// <seealso cref="TitleFontStyle"/>
		/// <seealso cref="TitleLeftMargin"/>
		/// <seealso cref="TitleRightMargin"/>
		public double TitleFontSize
		{
            get
            {
                // The title size is read in pixels and converted to sp. The fallback 16 is
                // converted the same way.
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.TitleTextStyle, 16));
            }
            set
            {
                // The whole title text style is replaced. Listeners hear the change as the three
                // title font names.
                this.Implementation.TitleTextStyle = AndroidAPIConverter.SetFontSize(this.Implementation.TitleTextStyle, AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Sp, value), "Verdana", Android.Graphics.TypefaceStyle.Normal);
            }
		}
        /// <summary>
        /// Sets a float value with the value specified in the <see cref="ComplexUnitType"/> to represent the <see cref="TitleFontSize"/>.
        /// </summary>
        /// <param name="unit">The <see cref="ComplexUnitType"/> of the value.</param>
        /// <param name="value">The value to set.</param>
        public void SetTitleFontSize(ComplexUnitType unit, double value)
        {
            // The caller's unit only affects the stored pixels. TitleFontSize reads back in sp.
            this.Implementation.TitleTextStyle = AndroidAPIConverter.SetFontSize(this.Implementation.TitleTextStyle, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", Android.Graphics.TypefaceStyle.Normal);
        }
        #endregion  // TitleFontSize

		#region TitleFontStyle
		/// <summary>
		/// Gets or sets the style of the font of the <see cref="Title"/>.
		/// </summary>
		/// <seealso cref="TitleFontFamily"/>
		/// <seealso cref="TitleFontSize"/>
		/// <seealso cref="TitleFontStyle"/>
		/// <seealso cref="TitleLeftMargin"/>
		/// <seealso cref="TitleRightMargin"/>
		/// <seealso cref="TitleTextColor"/>
		public Android.Graphics.TypefaceStyle TitleFontStyle
		{
			get
			{
				// The fallback style is Normal, matching the title family and size setters.
				return AndroidAPIConverter.GetFontStyle(this.Implementation.TitleTextStyle, Android.Graphics.TypefaceStyle.Normal);
			}
			set
			{
				// The fallback family and size here must stay in step with the other title font
				// accessors.
				this.Implementation.TitleTextStyle = AndroidAPIConverter.SetFontStyle(this.Implementation.TitleTextStyle, value, "Verdana", 16);
			}
		}

		#endregion  // TitleFontStyle

		#region TitleLeftMargin
		/// <summary>
		/// Gets/Sets a Double which represents the left margin around the title.
		/// </summary>
		/// <seealso cref="TitleFontFamily"/>
		/// <seealso cref="TitleFontSize"/>
		/// <seealso cref="TitleFontStyle"/>
		/// <seealso cref="TitleLeftMargin"/>
		/// <seealso cref="TitleRightMargin"/>
		public double TitleLeftMargin
		{
            get
            {
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.TitleLeftMargin);
            }
            set
            {
                this.Implementation.TitleLeftMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
		}
        /// <summary>
        /// Sets a float value with the value specified in the <see cref="ComplexUnitType"/> to represent the <see cref="TitleLeftMargin"/>.
        /// </summary>
        /// <param name="unit">The <see cref="ComplexUnitType"/> of the value.</param>
        /// <param name="value">The value to set.</param>
        public void SetTitleLeftMargin(ComplexUnitType unit, double value)
        {
            // The caller's unit is converted to pixels. TitleLeftMargin reads back in dip.
            this.Implementation.TitleLeftMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
		#endregion  // TitleLeftMargin

		#region TitleRightMargin
		/// <summary>
		/// Gets/sets a Double which represents the right margin around the title.
		/// </summary>
		/// <seealso cref="TitleFontFamily"/>
		/// <seealso cref="TitleFontSize"/>
		/// <seealso cref="TitleFontStyle"/>
		/// <seealso cref="TitleLeftMargin"/>
		/// <seealso cref="TitleRightMargin"/>
		public double TitleRightMargin
		{
            get
            {
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.TitleRightMargin);
            }
            set
            {
                this.Implementation.TitleRightMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
		}
        /// <summary>
        /// Sets a float value with the value specified in the <see cref="ComplexUnitType"/> to represent the <see cref="TitleRightMargin"/>.
        /// </summary>
        /// <param name="unit">The <see cref="ComplexUnitType"/> of the value.</param>
        /// <param name="value">The value to set.</param>
        public void SetTitleRightMargin(ComplexUnitType unit, double value)
        {
            // The caller's unit is converted to pixels. TitleRightMargin reads back in dip.
            this.Implementation.TitleRightMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
		#endregion  // TitleRightMargin

		#region TitleTextColor
		/// <summary>
		/// Gets or sets a brush that specifies the color for the title text.
		/// </summary>
		/// <value>The color of the text in title.</value>
		/// <seealso cref="TitleFontFamily"/>
		/// <seealso cref="TitleFontSize"/>
		/// <seealso cref="TitleFontStyle"/>
		/// <seealso cref="TitleLeftMargin"/>
		/// <seealso cref="TitleRightMargin"/>
		/// <seealso cref="TitleTextColor"/>
		public Infragistics.Core.Graphics.Brush TitleTextColor
		{
            get
            {
                // Converted on each access, like SubtitleTextColor.
                return IG_Core.APIConverter.Convert(this.Implementation.TitleTextColor);
            }
            set
            {
                this.Implementation.TitleTextColor = IG_Core.APIConverter.Convert(value);
            }
		}
		#endregion  // TitleTextColor

		#region TitleTopMargin
		/// <summary>
		/// Gets/Sets a Double which represents the top margin to be positioned above the title.
		/// </summary>
		/// <seealso cref="TitleFontFamily"/>
		/// <seealso cref="TitleFontSize"/>
		/// <seealso cref="TitleFontStyle"/>
		/// <seealso cref="TitleLeftMargin"/>
		/// <seealso cref="TitleRightMargin"/>
		public double TitleTopMargin
		{
            get
            {
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.TitleTopMargin);
            }
            set
            {
                this.Implementation.TitleTopMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
		}
        /// <summary>
        /// Sets a float value with the value specified in the <see cref="ComplexUnitType"/> to represent the <see cref="TitleTopMargin"/>.
        /// </summary>
        /// <param name="unit">The <see cref="ComplexUnitType"/> of the value.</param>
        /// <param name="value">The value to set.</param>
        public void SetTitleTopMargin(ComplexUnitType unit, double value)
        {
            // The caller's unit is converted to pixels. TitleTopMargin reads back in dip.
            this.Implementation.TitleTopMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
		#endregion  // TitleTopMargin

		#region TooltipTemplate

		/// <summary>
		/// Gets or sets a tooltip template to display when the cursor is 
		/// positioned over the chart item.
		/// </summary>
		/// <value>The tooltip template to display when the cursor is positioned over the chart item.</value>
		/// <seealso cref="TooltipTemplate"/>
		/// <seealso cref="TooltipTemplates"/>
		/// <seealso cref="ToolTipType"/>
		public object TooltipTemplate
		{
            get
            {
                return this.Implementation.TooltipTemplate;
            }
            set
            {
                this.Implementation.TooltipTemplate = value;
            }
		}

		#endregion //TooltipTemplate

		#region TooltipTemplates

		/// <summary>
		/// Gets or sets a collection of tooltip templates 
		/// to display when the cursor is positioned over the chart item.
		/// </summary>
		/// <seealso cref="TooltipTemplate"/>
		/// <seealso cref="TooltipTemplates"/>
		/// <seealso cref="ToolTipType"/>
		public List<object> TooltipTemplates
		{
            get
            {
                return this.Implementation.TooltipTemplates;
            }
            set
            {
                this.Implementation.TooltipTemplates = value;
            }
		}
		#endregion //TooltipTemplates

		#region ToolTipType

		/// <summary>
		/// Gets/sets the tool tip type.
		/// </summary>
		/// <seealso cref="TooltipTemplate"/>
		/// <seealso cref="TooltipTemplates"/>
		/// <seealso cref="ToolTipType"/>
		public ToolTipType ToolTipType
		{
            get
            {
                return (Infragistics.Controls.Charts.ToolTipType)this.Implementation.ToolTipType;
            }
            set
            {
                this.Implementation.ToolTipType = (Infragistics.Controls.Charts.Implementation.ToolTipType)value;
            }
		}

		#endregion //ToolTipType

		#region TopMargin

		/// <summary>
		/// Gets/sets a Double which represents the top margin around the outside of the chart area.
		/// </summary>
		/// <seealso cref="AlignsGridLinesToPixels"/>
		/// <seealso cref="AnimateSeriesWhenAxisRangeChanges"/>
		/// <seealso cref="BottomMargin"/>
		/// <seealso cref="Brushes"/>
		/// <seealso cref="CalloutsContentMemberPath"/>
		/// <seealso cref="CalloutsItemsSource"/>
		/// <seealso cref="CalloutsLabelMemberPath"/>
		/// <seealso cref="CalloutsVisible"/>
		/// <seealso cref="CalloutsXMemberPath"/>
		public double TopMargin
		{
            get
            {
                // Always reported in dip, even after SetTopMargin used another unit.
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.TopMargin);
            }
            set
            {
                this.Implementation.TopMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
		}
        /// <summary>
        /// Sets a float value with the value specified in the <see cref="ComplexUnitType"/> to represent the <see cref="TopMargin"/>.
        /// </summary>
        /// <param name="unit">The <see cref="ComplexUnitType"/> of the value.</param>
        /// <param name="value">The value to set.</param>
        public void SetTopMargin(ComplexUnitType unit, double value)
        {
            // The caller's unit is converted to pixels before storing.
            this.Implementation.TopMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
		#endregion  // TopMargin

		#region TransitionDuration

		/// <summary>
		/// Gets/sets the transition duration
		/// </summary>
		/// <remarks>
		/// <para class="body">This property determines how long the chart will spend transitioning when things animate due
		/// to certain changes in the model.</para>
		/// </remarks>
		/// <seealso cref="TransitionEasingFunction"/>
		/// <seealso cref="AnimateSeriesWhenAxisRangeChanges"/>
		public int TransitionDuration
		{
            get
            {
                return this.Implementation.TransitionDuration;
            }
            set
            {
                this.Implementation.TransitionDuration = value;
            }
		}
		#endregion //TransitionDuration

		#region TransitionEasingFunction

		/// <summary>
		/// Gets/sets the easing function for transition.
		/// </summary>
		/// <remarks>
		/// <para class="body">This property is used when there are changes in the model that require the chart to try and animate
		/// its existing content when new content is brought into the charts boundaries.
		/// </para>
		/// </remarks>
		/// <seealso cref="TransitionEasingFunction"/>
		public Infragistics.Core.EasingFunctionHandler TransitionEasingFunction
		{
            get
            {
                return this.Implementation.TransitionEasingFunction;
            }
            set
            {
                this.Implementation.TransitionEasingFunction = value;
            }
		}
		#endregion  // TransitionEasingFunction

		#region TrendLineBrushes

		/// <summary>
		/// Gets/sets the Brush array to apply to a TrendLine on a per-series basis if TrendLine do not set a value explicitly.
		/// </summary>
		public BrushCollection TrendLineBrushes
		{
            get
            {
                // Converted in both directions the same way as Brushes.
                return (BrushCollection)IG_PortableAPI.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.TrendLineBrushes);
            }
            set
            {
                this.Implementation.TrendLineBrushes = (IG_PortableAPI.BrushCollection)IG_PortableAPI.Runtime.WidgetUtilities.FromExternalObject(value);
            }
		}
		#endregion  // TrendLineBrushes

		#region TrendLinePeriod

		/// <summary>
		/// Gets/sets the period for the trendline.
		/// </summary>
		/// <value>
		/// The period.
		/// </value>
		/// <seealso cref="TrendLinePeriod"/>
		/// <seealso cref="TrendLineThickness"/>
		/// <seealso cref="TrendLineType"/>
		/// <seealso cref="UnknownValuePlotting"/>
		public int TrendLinePeriod
		{
            get
            {
                return this.Implementation.TrendLinePeriod;
            }
            set
            {
                // Passed through as is. The implementation decides how the period is used.
                this.Implementation.TrendLinePeriod = value;
            }
		}
		#endregion  // TrendLinePeriod

		#region TrendLineThickness

		/// <summary>
		/// Gets/sets the Double value which represents the thickness of a Line.
		/// </summary>
		/// <seealso cref="TrendLinePeriod"/>
		/// <seealso cref="TrendLineThickness"/>
		/// <seealso cref="TrendLineType"/>
		/// <seealso cref="UnknownValuePlotting"/>
		public double TrendLineThickness
		{
            get
            {
                // The trend line thickness is held in pixels and exposed in dip, like Thickness.
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.TrendLineThickness);
            }
            set
            {
                this.Implementation.TrendLineThickness = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
		}
        /// <summary>
        /// Sets a float value with the value specified in the <see cref="ComplexUnitType"/> to represent the <see cref="TrendLineThickness"/>.
        /// </summary>
        /// <param name="unit">The <see cref="ComplexUnitType"/> of the value.</param>
        /// <param name="value">The value to set.</param>
        public void SetTrendLineThickness(ComplexUnitType unit, double value)
        {
            // The caller's unit is converted to pixels. TrendLineThickness still reads back in
            // dip.
            this.Implementation.TrendLineThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
		#endregion  // TrendLineThickness

		#region TrendLineType

		/// <summary>
		/// Gets/sets the TrendLineType.
		/// </summary>
		/// <value>
		/// The <see cref="Infragistics.Controls.TrendLineType"/> that should be used for moving average calculations.
		/// </value>
		/// <seealso cref="TrendLinePeriod"/>
		/// <seealso cref="TrendLineThickness"/>
		/// <seealso cref="TrendLineType"/>
		/// <seealso cref="UnknownValuePlotting"/>
		public TrendLineType TrendLineType
		{
            get
            {
                return (Infragistics.Controls.TrendLineType)this.Implementation.TrendLineType;
            }
            set
            {
                this.Implementation.TrendLineType = (Infragistics.Controls.Charts.Implementation.TrendLineType)value;
            }
		}
		#endregion  // TrendLineType

		#region UnknownValuePlotting
		/// <summary>
		/// Gets/sets the UnknownValuePlotting.
		/// </summary>
		/// <value>
		/// The UnknownValuePlotting that should be used for TrendLine calculations.
		/// </value>
		/// <seealso cref="TrendLinePeriod"/>
		/// <seealso cref="TrendLineThickness"/>
		/// <seealso cref="TrendLineType"/>
		/// <seealso cref="UnknownValuePlotting"/>
		public UnknownValuePlotting UnknownValuePlotting
		{
            get
            {
                return (Infragistics.Controls.UnknownValuePlotting)this.Implementation.UnknownValuePlotting;
            }
            set
            {
                this.Implementation.UnknownValuePlotting = (Infragistics.Controls.Charts.Implementation.UnknownValuePlotting)value;
            }
		}
		#endregion  // UnknownValuePlotting

		#region Viewport
		/// <summary>
		/// Gets the relative coordinates that define the rectangle within to which plotting is constrained.
		/// </summary>
		/// <value> The rectangle that the chart's view of its content is constrained within. This coordinate space is relative
		/// to the chart with 0,0 being the upper left corner. The origin of this rect will be the same point as the origin of
		/// the respective series contained in the chart since the series inherit this viewport.</value>
		/// <seealso cref="AlignsGridLinesToPixels"/>
		/// <seealso cref="AnimateSeriesWhenAxisRangeChanges"/>
		/// <seealso cref="BottomMargin"/>
		/// <seealso cref="Brushes"/>
		/// <seealso cref="CalloutsContentMemberPath"/>
		public Infragistics.Core.Rect Viewport
		{
            get
            {
                // There is no setter, yet "Viewport" is still relayed through PropertyChanged
                // whenever the implementation reports it.
                return IG_Core.APIConverter.Convert(this.Implementation.Viewport);
            }
		}

		#endregion //Viewport

		#region WindowRect
		/// <summary>
		/// Gets/sets the position and dimensions of the chart window within the viewable area.
		/// </summary>
		/// <value> The position and dimensions of the chart window within the viewable area.</value>
		/// <seealso cref="AlignsGridLinesToPixels"/>
		/// <seealso cref="AnimateSeriesWhenAxisRangeChanges"/>
		/// <seealso cref="BottomMargin"/>
		/// <seealso cref="Brushes"/>
		/// <seealso cref="CalloutsContentMemberPath"/>
		/// <seealso cref="CalloutsItemsSource"/>
		/// <seealso cref="CalloutsLabelMemberPath"/>
		/// <seealso cref="CalloutsVisible"/>
		/// <seealso cref="CalloutsXMemberPath"/>
		public Infragistics.Core.Rect WindowRect
		{
            get
            {
                // The rectangle is converted between the public Rect and the implementation's type
                // on each access.
                return IG_Core.APIConverter.Convert(this.Implementation.WindowRect);
            }
            set
            {
                this.Implementation.WindowRect = IG_Core.APIConverter.Convert(value);
            }
		}
		#endregion  // WindowRect

		#endregion // Public Properties 

		#endregion // Properties
	}
}
