/*
 * Keeps a Xamarin.Forms detrended price oscillator indicator and its native chart object in step.
 * The only property it copies itself is Period, from the forms element to the native one. Every
 * name, Period included, is then passed to the strategy-based indicator mediator it derives from,
 * and the element-change and native-change hooks only forward to that mediator.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using Infragistics.XamarinForms.Controls.Charts.Internal;

	// This is the Android counterpart for Infragistics.Controls.Charts.DetrendedPriceOscillatorIndicator
    internal class DetrendedPriceOscillatorIndicatorMediator<TElement, TNative> : StrategyBasedIndicatorMediator<TElement, TNative>
        where TElement : DetrendedPriceOscillatorIndicator
        where TNative : Infragistics.Controls.Charts.DetrendedPriceOscillatorIndicator
    {
        #region Constructors and Finalizers

        internal DetrendedPriceOscillatorIndicatorMediator(TNative native)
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
            // The name is matched case-sensitively against "Period". A null or unknown name
            // matches no case, so nothing is copied here.
            switch (propertyName)
            {
                case "Period":                    
                    {
                        this.NativeElement.Period = this.XamarinFormElement.Period;
                    }
                    break;
            }

            // Called after the switch for every name, matched or not, so base handling always
            // follows the Period copy.
            base.OnElementPropertyChanged(propertyName);
        }


        internal override void OnNativePropertyChanged(string propertyName)
        {
            base.OnNativePropertyChanged(propertyName);
        }

        #endregion Methods and Events
    }
}
