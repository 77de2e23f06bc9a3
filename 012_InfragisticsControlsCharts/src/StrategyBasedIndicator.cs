/*
 * Abstract base for the strategy-driven indicators, including the standard deviation and
 * stochastic RSI wrappers. It only narrows the Implementation type and forwards property changes
 * to the financial indicator base.
 */
namespace Infragistics.Controls.Charts
{
    /// <summary>
	/// Represents an indicator that is executed by strategy object.
	/// </summary>
	public abstract class StrategyBasedIndicator : Infragistics.Controls.Charts.FinancialIndicator
	{
        #region Constructors\Initialization

        /// <summary>
        /// Internal, so derived types must live in this assembly. The implementation object goes
        /// straight to the base.
        /// </summary>
        internal StrategyBasedIndicator(Infragistics.Controls.Charts.Implementation.StrategyBasedIndicator impl)
            : base(impl)
        {
        }

        #endregion
        #region IWidgetExternalObject implementation

        internal new Infragistics.Controls.Charts.Implementation.StrategyBasedIndicator Implementation
        {
            get
            {
                return (Infragistics.Controls.Charts.Implementation.StrategyBasedIndicator)this._implementation;
            }
        }



        #endregion IWidgetExternalObject implementation


        #region Override implementation of IDynamicPropertyHelper

        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            // Adds no property names at this level.
            base.OnImplementation_PropertyChanged(propertyName);
        }

        #endregion
    }
}
