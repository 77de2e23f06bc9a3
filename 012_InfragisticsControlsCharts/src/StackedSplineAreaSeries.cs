/*
 * Public wrapper for a stacked spline area series. It creates or receives an implementation object
 * and hands it to the horizontal stacked-series base, which supplies all the properties, events
 * and notifications this type exposes.
 */
namespace Infragistics.Controls.Charts
{
    /// <summary>
	/// Represents a stacked series that plots splined staked areas.
	/// </summary>
	public class StackedSplineAreaSeries : Infragistics.Controls.Charts.HorizontalStackedSeriesBase
	{
        #region Constructor

        /// <summary>
        /// Initializes an instance of <see cref="StackedSplineAreaSeries"/>.
        /// </summary>
        public StackedSplineAreaSeries()
            : this(new Infragistics.Controls.Charts.Implementation.StackedSplineAreaSeries())
        {
        }

        #region Internal Constructors\Initialization

        internal StackedSplineAreaSeries(Infragistics.Controls.Charts.Implementation.StackedSplineAreaSeries impl)
            : base(impl)
        {
        }

        #endregion

        #endregion

        #region IWidgetExternalObject implementation

        /// <summary>
        /// Hides the base Implementation with the spline-area implementation type. The cast holds
        /// because the only constructor accepts that type.
        /// </summary>
        internal new Infragistics.Controls.Charts.Implementation.StackedSplineAreaSeries Implementation
        {
            get
            {
                return (Infragistics.Controls.Charts.Implementation.StackedSplineAreaSeries)this._implementation;
            }
        }



        #endregion IWidgetExternalObject implementation


        #region Override implementation of IDynamicPropertyHelper

        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            // Declares no property names of its own, so change notifications are filtered entirely
            // by the base classes.
            base.OnImplementation_PropertyChanged(propertyName);
        }

        #endregion
    }


}
