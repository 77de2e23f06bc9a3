using System;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Infragistics.Controls.Charts;
using impl = Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using Windows = System.Windows; using Media = Infragistics.Controls; namespace Infragistics.Controls.Charts
{
	/// <summary>
    /// Provides an axis used for category dates as a function 
    /// of a single series' time value data along the horizontal plane.
    /// </summary>
    /// <remarks><para>Each data point is uniformly spaced along the axis,
    /// even if the data points are somewhat apart according to their absolute time.</para>
	/// </remarks>
	[TSWidgetIncludeDepends("Infragistics.FastItemDateTimeColumn")]
    public class CategoryDateTimeXAxis : TimeAxisBase
	{

        /// <summary>
        /// Initializes a new instance of the <see cref="CategoryDateTimeXAxis"/> class.
        /// </summary>
        public CategoryDateTimeXAxis() : this(new impl::CategoryDateTimeXAxis())
        {
        }

        /// <summary>
        /// Used when the engine axis already exists, so this wrapper sits over it.
        /// </summary>
        internal CategoryDateTimeXAxis(impl::CategoryDateTimeXAxis impl) : base(impl)
        {
        }


        /// <summary>
        /// Gets the actual interval between values labeled on the axis.
        /// </summary>
        public System.TimeSpan ActualInterval
        {
            get
            {
                // Read-only TimeSpan computed by the engine; changes arrive through the
                // property-change switch below.
                return this.Implementation.ActualInterval;
            }
        }

        /// <summary>
        /// Gets the actual interval between minor values labeled on the axis.
        /// </summary>
        public System.TimeSpan ActualMinorInterval
        {
            get
            {
                return this.Implementation.ActualMinorInterval;
            }
        }

        /// <summary>
        /// Gets or sets the display type used by this category axis.
        /// </summary>
        public TimeAxisDisplayType DisplayType
        {
            get
            {
                return (Infragistics.Controls.Charts.TimeAxisDisplayType)this.Implementation.DisplayType;
            }

            set
            {
                this.Implementation.DisplayType = (Infragistics.Controls.Charts.Implementation.TimeAxisDisplayType)value;
            }
        }
        /// <summary>
        /// Gets the new or existing <see cref="impl::CategoryDateTimeXAxis"/> instance.
        /// </summary>
        internal new impl::CategoryDateTimeXAxis Implementation
        {
            get
            {
                // The base class stores the engine object untyped; this cast relies on every
                // constructor passing an engine CategoryDateTimeXAxis.
                return (impl::CategoryDateTimeXAxis)this._implementation;
            }
        }

        /// <summary>
        /// Gets or sets the interval between labels on the axis.
        /// </summary>
        public System.TimeSpan Interval
        {
            get
            {
                return this.Implementation.Interval;
            }

            set
            {
                // Set as a TimeSpan; ActualInterval reports the interval the engine really uses.
                this.Implementation.Interval = value;
            }
        }

        /// <summary>
        /// Gets or sets the minor interval of the axis.
        /// </summary>
        public System.TimeSpan MinorInterval
        {
            get
            {
                return this.Implementation.MinorInterval;
            }

            set
            {
                this.Implementation.MinorInterval = value;
            }
        }

        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);

            switch (propertyName)
            {
                // The Actual values change when the engine recomputes them, so they are reported
                // here even though they have no setter.
                case nameof(impl::CategoryDateTimeXAxis.ActualInterval):
                case nameof(impl::CategoryDateTimeXAxis.ActualMinorInterval):
                case nameof(impl::CategoryDateTimeXAxis.DisplayType):
                case nameof(impl::CategoryDateTimeXAxis.Interval):
                case nameof(impl::CategoryDateTimeXAxis.MinorInterval):
                    OnPropertyChanged(propertyName);
                    break;
            }
        }
        /// <summary>
        /// Method used to change the current visible range of the <see cref="CategoryDateTimeXAxis"/>
        /// </summary>
        /// <param name="minimum">The minimum date requested to be included.</param>
        /// <param name="maximum">The maximum date requested to be included.</param>
        [WCWidgetMemberName("scrollDateRangeIntoView")]
        public void ScrollIntoView(System.DateTime minimum, System.DateTime maximum)
        {
            // The engine decides the final range; the two dates are what is asked to be included.
            this.Implementation.ScrollIntoView(minimum, maximum);
        }
	}
}
