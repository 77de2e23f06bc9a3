using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Infragistics.Controls.Charts;
using impl = Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using Windows = System.Windows; using Media = Infragistics.Controls; namespace Infragistics.Controls.Charts
{
	/// <summary>
    /// A specialized category axis for radial axes.
    /// </summary>
    /// <remarks>The CategoryAngleAxis is a specialized category axis for use in radial axes.
    /// It includes <see cref="CategoryAxisBase.ItemsCount"/>, <see cref="Interval"/>, and
    /// <see cref="MinorInterval"/> properties. The values actually used for the major and minor intervals
    /// are available through the ActualInterval and ActualMinorInterval properties.</remarks>
	[TSWidgetIncludeDepends("System.Collections.Generic.IList`1")]
    public class CategoryAngleAxis : CategoryAxisBase
	{

        /// <summary>
        /// Initializes a new instance of the <see cref="CategoryAngleAxis"/> class.
        /// </summary>
        public CategoryAngleAxis() : this(new impl::CategoryAngleAxis())
        {
        }

        /// <summary>
        /// Used when the engine axis already exists, so this wrapper sits over it.
        /// </summary>
        internal CategoryAngleAxis(impl::CategoryAngleAxis impl) : base(impl)
        {
        }


        /// <summary>
        /// Gets the actual interval to use for this CategoryAngleAxis.
        /// </summary>
        public double ActualInterval
        {
            get
            {
                // Read-only, computed by the engine from Interval and the item count; changes
                // arrive through the property-change switch below.
                return this.Implementation.ActualInterval;
            }
        }

        /// <summary>
        /// Gets the actual minor interval to use for this CategoryAngleAxis.
        /// </summary>
        public double ActualMinorInterval
        {
            get
            {
                return this.Implementation.ActualMinorInterval;
            }
        }
        /// <summary>
        /// Gets the new or existing <see cref="impl::CategoryAngleAxis"/> instance.
        /// </summary>
        internal new impl::CategoryAngleAxis Implementation
        {
            get
            {
                // The base class stores the engine object untyped; this cast relies on every
                // constructor passing an engine CategoryAngleAxis.
                return (impl::CategoryAngleAxis)this._implementation;
            }
        }

        /// <summary>
        /// Gets or sets the value to use for this AngleAxis' Interval.
        /// </summary>
        public double Interval
        {
            get
            {
                return this.Implementation.Interval;
            }

            set
            {
                this.Implementation.Interval = value;
            }
        }

        /// <summary>
        /// Gets or sets the value to use for this AngleAxis' MinorInterval.
        /// </summary>
        public double MinorInterval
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

        /// <summary>
        /// Gets or sets the value in unscaled (unmapped) degrees that represents the desired
        /// angle for the axis labels to begin at.
        /// </summary>
        public double StartAngleOffset
        {
            get
            {
                return this.Implementation.StartAngleOffset;
            }

            set
            {
                // Given in unscaled degrees; GetScaledAngle converts to the axis's scaled angle.
                this.Implementation.StartAngleOffset = value;
            }
        }
        /// <summary>
        /// Gets angle, as it is scaled by the axis.
        /// </summary>
        /// <param name="unscaledAngle">Angle to scale.</param>
        /// <returns>Scaled angle.</returns>
        public double GetScaledAngle(double unscaledAngle)
        {
            // GetScaledAngle and GetUnscaledAngle do opposite conversions, so chaining the two
            // should give back the angle passed in.
            return this.Implementation.GetScaledAngle(unscaledAngle);
        }
        /// <summary>
        /// Gets angle, as it is unscaled by the axis.
        /// </summary>
        /// <param name="scaledAngle">Angle to unscale.</param>
        /// <returns>Unscaled angle.</returns>
        public double GetUnscaledAngle(double scaledAngle)
        {
            return this.Implementation.GetUnscaledAngle(scaledAngle);
        }

        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);

            switch (propertyName)
            {
                // The Actual values change when the engine recomputes them, so they are reported
                // here even though they have no setter.
                case nameof(impl::CategoryAngleAxis.ActualInterval):
                case nameof(impl::CategoryAngleAxis.ActualMinorInterval):
                case nameof(impl::CategoryAngleAxis.Interval):
                case nameof(impl::CategoryAngleAxis.MinorInterval):
                case nameof(impl::CategoryAngleAxis.StartAngleOffset):
                    OnPropertyChanged(propertyName);
                    break;
            }
        }
	}
}
