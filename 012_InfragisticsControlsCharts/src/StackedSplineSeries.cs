/*
 * Public wrapper for a stacked spline series. It creates or receives an implementation object and
 * passes it to the horizontal stacked-series base, which supplies every exposed property and
 * event.
 */
namespace Infragistics.Controls.Charts
{
    /// <summary>
	/// Represents a stacked series that plots splines.
	/// </summary>
	public class StackedSplineSeries : Infragistics.Controls.Charts.HorizontalStackedSeriesBase
	{
        #region Constructor

        /// <summary>
        /// Initializes an instance of <see cref="StackedSplineSeries"/>.
        /// </summary>
        public StackedSplineSeries()
            : this(new Infragistics.Controls.Charts.Implementation.StackedSplineSeries())
        {
        }

        #region Internal Constructors\Initialization

        internal StackedSplineSeries(Infragistics.Controls.Charts.Implementation.StackedSplineSeries impl)
            : base(impl)
        {
        }

        #endregion

        #endregion

        #region IWidgetExternalObject implementation

        /// <summary>
        /// Hides the base Implementation with the spline-specific type. The cast holds because the
        /// only constructor accepts that type.
        /// </summary>
        internal new Infragistics.Controls.Charts.Implementation.StackedSplineSeries Implementation
        {
            get
            {
                return (Infragistics.Controls.Charts.Implementation.StackedSplineSeries)this._implementation;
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
