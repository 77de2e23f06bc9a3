/*
 * Mirrors a Xamarin.Forms full stochastic oscillator indicator onto its native chart object. Three
 * integer-style settings, Period, SmoothingPeriod and TriggerPeriod, are copied from the forms
 * element to the native one, each only when its own name is reported. Every notification then goes
 * on to the strategy-based indicator mediator, and native-side changes are only forwarded.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using Infragistics.XamarinForms.Controls.Charts.Internal;

	// This is the Android counterpart for Infragistics.Controls.Charts.FullStochasticOscillatorIndicator
    internal class FullStochasticOscillatorIndicatorMediator<TElement, TNative> : StrategyBasedIndicatorMediator<TElement, TNative>
        where TElement : FullStochasticOscillatorIndicator
        where TNative : Infragistics.Controls.Charts.FullStochasticOscillatorIndicator
    {
        #region Constructors and Finalizers

        internal FullStochasticOscillatorIndicatorMediator(TNative native)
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
            // Each name updates at most one native setting. For example, a "SmoothingPeriod"
            // notice leaves Period and TriggerPeriod untouched. A null or unknown name copies
            // nothing.
            switch (propertyName)
            {
                case "Period":                    
                    {
                        this.NativeElement.Period = this.XamarinFormElement.Period;
                    }
                    break;
                // Copied as is, with no conversion, like the other two periods.
                case "SmoothingPeriod":                    
                    {
                        this.NativeElement.SmoothingPeriod = this.XamarinFormElement.SmoothingPeriod;
                    }
                    break;
                case "TriggerPeriod":                    
                    {
                        this.NativeElement.TriggerPeriod = this.XamarinFormElement.TriggerPeriod;
                    }
                    break;
            }

            // Runs for every name once the switch has finished.
            base.OnElementPropertyChanged(propertyName);
        }


        internal override void OnNativePropertyChanged(string propertyName)
        {
            base.OnNativePropertyChanged(propertyName);
        }

        #endregion Methods and Events
    }
}
