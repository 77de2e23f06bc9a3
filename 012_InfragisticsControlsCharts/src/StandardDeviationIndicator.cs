/*
 * Public wrapper for a standard deviation indicator. It creates or receives an implementation
 * object, passes it to the strategy-based indicator base, exposes the implementation's Period, and
 * adds "Period" to the property names relayed as change notifications.
 */
namespace Infragistics.Controls.Charts
{
    /// <summary>
	/// Represents an indicator that plots Standard Deviation indicator.
	/// </summary>
	public class StandardDeviationIndicator : Infragistics.Controls.Charts.StrategyBasedIndicator
	{
        #region Constructor

        /// <summary>
        /// Initializes an instance of <see cref="StandardDeviationIndicator"/>.
        /// </summary>
        public StandardDeviationIndicator()
            : this(new Infragistics.Controls.Charts.Implementation.StandardDeviationIndicator())
        {
        }

        #region Internal Constructors\Initialization

        internal StandardDeviationIndicator(Infragistics.Controls.Charts.Implementation.StandardDeviationIndicator impl)
            : base(impl)
        {
        }
        #endregion

        #endregion

        #region IWidgetExternalObject implementation

        /// <summary>
        /// Hides the base Implementation with the indicator's own type. The cast holds because the
        /// constructor accepts only that type.
        /// </summary>
        internal new Infragistics.Controls.Charts.Implementation.StandardDeviationIndicator Implementation
        {
            get
            {
                return (Infragistics.Controls.Charts.Implementation.StandardDeviationIndicator)this._implementation;
            }
        }



        #endregion IWidgetExternalObject implementation

        #region Period

        /// <summary>
        /// Gets or sets the period of indicator.
        /// </summary>
        public int Period
        {
            get
            {
                return this.Implementation.Period;
            }

            set
            {
                // No range check is made here, so the value reaches the implementation exactly as
                // given.
                this.Implementation.Period = value;
            }
        }



        #endregion //Period


        #region Override implementation of IDynamicPropertyHelper

        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
            // Runs after the base so inherited names are handled first. Only "Period" is raised
            // here; any other name is ignored at this level.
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
