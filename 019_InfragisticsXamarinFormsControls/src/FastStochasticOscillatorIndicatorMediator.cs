/*
 * Mirrors a Xamarin.Forms fast stochastic oscillator indicator onto its native chart object. Only
 * Period is copied here, read from the forms element and written to the native one when a change
 * with that exact name arrives. All other handling is left to the strategy-based indicator
 * mediator, which receives every notification after this class.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using Infragistics.XamarinForms.Controls.Charts.Internal;

	// This is the Android counterpart for Infragistics.Controls.Charts.FastStochasticOscillatorIndicator
    internal class FastStochasticOscillatorIndicatorMediator<TElement, TNative> : StrategyBasedIndicatorMediator<TElement, TNative>
        where TElement : FastStochasticOscillatorIndicator
        where TNative : Infragistics.Controls.Charts.FastStochasticOscillatorIndicator
    {
        #region Constructors and Finalizers

        internal FastStochasticOscillatorIndicatorMediator(TNative native)
            : base(native)
        {
        }

        #endregion Constructors and Finalizers

        #region Methods and Events

        protected override void OnElementChanged(TElement oldElement, TElement newElement)
        {
            base.OnElementChanged(oldElement, newElement);
        }
        


        internal override void OnElementPropertyChanged(string propertyName)
        {
            // The switch reads the current forms value instead of a value carried by the
            // notification, so a repeated "Period" notice just writes the same number again. A
            // null name matches nothing.
            switch (propertyName)
            {
                case "Period":                    
                    {
                        this.NativeElement.Period = this.XamarinFormElement.Period;
                    }
                    break;
            }

            // Every name reaches the base mediator once the switch is done.
            base.OnElementPropertyChanged(propertyName);
        }


        internal override void OnNativePropertyChanged(string propertyName)
        {
            base.OnNativePropertyChanged(propertyName);
        }

        #endregion Methods and Events
    }
}
