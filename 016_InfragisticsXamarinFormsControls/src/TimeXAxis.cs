/*
 * Exposes a time axis with three read-only collections (breaks, intervals, label formats) and a
 * VisibleRangeChanged event relayed from an implementation object. Each collection is created per
 * axis instance by a default-value delegate, so two axes never share one. The event is forwarded
 * lazily: the axis hooks OnVisibleRangeChanged onto the implementation only while it has at least
 * one subscriber of its own. InitializeImplementation moves that hook from the old implementation
 * to the new one before handing the new one to the base.
 */
using System;
using Xamarin.Forms;
using Infragistics.Collections;


namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// An axis that displays a series of linear tick marks each representing a point in time.
	/// </summary>
	public partial class TimeXAxis : TimeAxisBase
	{
		static TimeXAxis( )
		{DataChartXfRendererExternalObjectRegistration.Init();
		}
        /// <summary>
        /// The key keeps the property read-only to outside code; only code in this assembly can
        /// replace the collection, through the internal setter.
        /// </summary>
        internal static readonly BindablePropertyKey BreaksPropertyKey = BindableProperty.CreateReadOnly
        ("Breaks", typeof(TimeAxisBreakCollection), typeof(TimeXAxis), null, BindingMode.OneWayToSource, null, null, null, null, new BindableProperty.CreateDefaultValueDelegate(
                o => { return new TimeAxisBreakCollection(); }));

        /// <summary>
        /// Identifies the Breaks property.
        /// </summary>
        public static readonly BindableProperty BreaksProperty = BreaksPropertyKey.BindableProperty;

        /// <summary>
        /// Returns or sets the specified breaks collection of the axis.
        /// </summary>
        public TimeAxisBreakCollection Breaks
        {
            get
            {
                return (TimeAxisBreakCollection)GetValue(TimeXAxis.BreaksProperty);
            }
            internal set
            {
                SetValue(TimeXAxis.BreaksPropertyKey, (object)value);
            }
        }


        /// <summary>
        /// Narrows the base implementation to the time-axis interface; a null base value stays
        /// null, while an object of another type makes the cast throw.
        /// </summary>
        internal ITimeXAxisImplementation Implementation
		{
				get
				{
					return (ITimeXAxisImplementation)base.Implementation;
				}
		}


        internal static readonly BindablePropertyKey IntervalsPropertyKey = BindableProperty.CreateReadOnly
        ("Intervals", typeof(TimeAxisIntervalCollection), typeof(TimeXAxis), null, BindingMode.OneWayToSource, null, null, null, null, new BindableProperty.CreateDefaultValueDelegate(
                o => { return new TimeAxisIntervalCollection(); }));

		/// <summary>
		/// Identifies the Intervals property.
		/// </summary>
		public static readonly BindableProperty IntervalsProperty = IntervalsPropertyKey.BindableProperty;

		/// <summary>
		/// Returns or sets the specified interval collection of the axis.
		/// </summary>
		public TimeAxisIntervalCollection Intervals
		{
			get
			{
				return (TimeAxisIntervalCollection)GetValue(TimeXAxis.IntervalsProperty);
			}
			internal set
			{
				SetValue(TimeXAxis.IntervalsPropertyKey, (object)value);
			}
		}


        internal static readonly BindablePropertyKey LabelFormatsPropertyKey = BindableProperty.CreateReadOnly
        ("LabelFormats", typeof(TimeAxisLabelFormatCollection), typeof(TimeXAxis), null, BindingMode.OneWayToSource, null, null, null, null, new BindableProperty.CreateDefaultValueDelegate(
                o => { return new TimeAxisLabelFormatCollection(); }));

		/// <summary>
		/// Identifies the LabelFormats property.
		/// </summary>
		public static readonly BindableProperty LabelFormatsProperty = LabelFormatsPropertyKey.BindableProperty;

		/// <summary>
		/// Returns or sets the specified label format collection of the axis.
		/// </summary>
		public TimeAxisLabelFormatCollection LabelFormats
		{
			get
			{
				return (TimeAxisLabelFormatCollection)GetValue(TimeXAxis.LabelFormatsProperty);
			}
			internal set
			{
				SetValue(TimeXAxis.LabelFormatsPropertyKey, (object)value);
			}
		}


		#region Events

		/// <summary>
		/// Gets/sets a handler to be called when the VisibleRange changes.
		/// </summary>
		public event EventHandler<EventArgs> VisibleRangeChanged
		{
			add
			{
				// The saved old value shows whether this add is the first subscriber, so the
				// implementation gets exactly one hook however many handlers attach; with no
				// implementation yet, InitializeImplementation adds the hook later.
				EventHandler<EventArgs> oldValue = this._visibleRangeChanged;
				this._visibleRangeChanged += value;

				if (this._visibleRangeChanged != null && oldValue == null && this.Implementation != null)
				{
						this.Implementation.VisibleRangeChanged += new EventHandler<EventArgs>(this.OnVisibleRangeChanged);
				}

			}
			remove
			{
				// Unhooks only when the last handler leaves; a freshly built delegate still
				// matches the one added, because delegate equality compares target and method.
				EventHandler<EventArgs> oldValue = this._visibleRangeChanged;
				this._visibleRangeChanged -= value;

				if (this._visibleRangeChanged == null && oldValue != null && this.Implementation != null)
				{
						this.Implementation.VisibleRangeChanged -= new EventHandler<EventArgs>(this.OnVisibleRangeChanged);
				}

			}

		}

		private EventHandler<EventArgs> _visibleRangeChanged;

		#endregion


		internal override void InitializeImplementation(IAxisImplementation newImpl)
		{
			// Read before the base call, so this is the implementation being replaced.
			ITimeXAxisImplementation oldImpl = this.Implementation;

			if (oldImpl != null && this._visibleRangeChanged != null)
			{
					oldImpl.VisibleRangeChanged -= new EventHandler<EventArgs>(this.OnVisibleRangeChanged);
			}

			if (newImpl != null && this._visibleRangeChanged != null)
			{
					((ITimeXAxisImplementation)newImpl).VisibleRangeChanged += new EventHandler<EventArgs>(this.OnVisibleRangeChanged);
			}
			// A non-null new implementation that is not an ITimeXAxisImplementation fails on this
			// cast, or earlier on the subscribe cast when handlers exist.
			base.InitializeImplementation((ITimeXAxisImplementation)newImpl);
		}


			private void OnVisibleRangeChanged(object sender, EventArgs e)
		{
			// Copying the delegate to a local keeps a handler removal between the null check and
			// the call from causing a null invocation; the axis, not the implementation, is passed
			// as sender.
			EventHandler<EventArgs> evt = this._visibleRangeChanged;
			if (evt != null)
			{
				evt(this, e);
			}
		}

	}
}
