/*
 * Public sealed wrapper for a step area series. It creates or receives an implementation object
 * and hands it to the horizontal anchored category series base, which provides every property and
 * notification this type exposes.
 */
namespace Infragistics.Controls.Charts
{
    /// <summary>
	/// Represents a category series that plots area with left or right connections to consecutive elements.
	/// </summary>
	public sealed class StepAreaSeries : Infragistics.Controls.Charts.HorizontalAnchoredCategorySeries
	{
        #region Constructor

        /// <summary>
        /// Initializes an instance of <see cref="StepAreaSeries"/>.
        /// </summary>
        public StepAreaSeries()
            : this(new Infragistics.Controls.Charts.Implementation.StepAreaSeries())
        {
        }

        #region Internal Constructors\Initialization

        internal StepAreaSeries(Infragistics.Controls.Charts.Implementation.StepAreaSeries impl)
            : base(impl)
        {
        }

        #endregion

        #endregion

        #region IWidgetExternalObject implementation

        /// <summary>
        /// Hides the base Implementation with the step-area type. The cast holds because the only
        /// constructor accepts that type.
        /// </summary>
        internal new Infragistics.Controls.Charts.Implementation.StepAreaSeries Implementation
        {
            get
            {
                return (Infragistics.Controls.Charts.Implementation.StepAreaSeries)this._implementation;
            }
        }



        #endregion IWidgetExternalObject implementation


        #region Override implementation of IDynamicPropertyHelper

        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            // Adds no property names of its own, so every notification is filtered and raised by
            // the base.
            base.OnImplementation_PropertyChanged(propertyName);
        }

        #endregion
    }


}
