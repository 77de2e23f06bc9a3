/*
 * Public wrapper for a stochastic RSI indicator. It creates or receives an implementation object,
 * hands it to the strategy-based indicator base, exposes the implementation's Period, and adds
 * "Period" to the relayed change notifications.
 */
namespace Infragistics.Controls.Charts
{
    /// <summary>
	/// Represents an indicator that plots Stochastic RSI indicator.
	/// </summary>
	public class StochRSIIndicator : Infragistics.Controls.Charts.StrategyBasedIndicator
	{
        #region Constructor

        /// <summary>
        /// Initializes an instance of <see cref="StochRSIIndicator"/>.
        /// </summary>
        public StochRSIIndicator()
            : this(new Infragistics.Controls.Charts.Implementation.StochRSIIndicator())
        {
        }

        #region Internal Constructors\Initialization

        internal StochRSIIndicator(Infragistics.Controls.Charts.Implementation.StochRSIIndicator impl)
            : base(impl)
        {
        }
        #endregion

        #endregion

        #region IWidgetExternalObject implementation

        /// <summary>
        /// Hides the base Implementation with this indicator's own type. The cast holds because the
        /// constructor accepts only that type.
        /// </summary>
        internal new Infragistics.Controls.Charts.Implementation.StochRSIIndicator Implementation
        {
            get
            {
                return (Infragistics.Controls.Charts.Implementation.StochRSIIndicator)this._implementation;
            }
        }



        #endregion IWidgetExternalObject implementation

        #region Period

        /// <summary>
        /// Gets or sets the period used for the calculation.
        /// </summary>
        public int Period
        {
            get
            {
                return this.Implementation.Period;
            }

            set
            {
                // The value is passed on unchecked, so whatever the implementation accepts for
                // Period is what this setter accepts.
                this.Implementation.Period = value;
            }
        }



        #endregion //Period


        #region Override implementation of IDynamicPropertyHelper

        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
            // The base handles inherited names first. This switch raises only "Period" and lets
            // every other name pass with no further effect.
            switch (propertyName)
            {
                case "Period":
                    this.OnPropertyChanged(propertyName);
                    break;
            }
        }

        #endregion
    }


}
