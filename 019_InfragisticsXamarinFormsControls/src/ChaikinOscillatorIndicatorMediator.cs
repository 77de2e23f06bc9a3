/*
 * Keeps the long and short periods of a native Chaikin oscillator in step with its Xamarin.Forms
 * element. Each value is copied when its name arrives, and every name, handled or not, then goes
 * to StrategyBasedIndicatorMediator. Native changes are passed straight to the base.
 */
using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts {
    internal class ChaikinOscillatorIndicatorMediator<TElement, TNative> : StrategyBasedIndicatorMediator<TElement, TNative>
        where TElement : ChaikinOscillatorIndicator
        where TNative : Infragistics.Controls.Charts.ChaikinOscillatorIndicator {

        internal ChaikinOscillatorIndicatorMediator(TNative native) : base(native) {
        }

        protected override void OnElementChanged(TElement oldElement, TElement newElement) {
            base.OnElementChanged(oldElement, newElement);
        }

        #region OnPropertyChanged
        internal override void OnElementPropertyChanged(string propertyName) {
            switch (propertyName) {
                case "LongPeriod":
                    NativeElement.LongPeriod = XamarinFormElement.LongPeriod;
                    break;
                case "ShortPeriod":
                    NativeElement.ShortPeriod = XamarinFormElement.ShortPeriod;
                    break;
            }

            // This runs after the switch, so the native period is already updated when the base
            // handles the same name.
            base.OnElementPropertyChanged(propertyName);
        }

        internal override void OnNativePropertyChanged(string propertyName) {
            base.OnNativePropertyChanged(propertyName);
        }
        #endregion // OnPropertyChanged
    }
}
