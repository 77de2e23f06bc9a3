/*
 * Copies the Period of a Xamarin.Forms Chaikin volatility indicator onto its native indicator
 * whenever that name is reported. All other element names, and all native names, go unchanged to
 * StrategyBasedIndicatorMediator.
 */
using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts {
    internal class ChaikinVolatilityIndicatorMediator<TElement, TNative> : StrategyBasedIndicatorMediator<TElement, TNative>
        where TElement : ChaikinVolatilityIndicator
        where TNative : Infragistics.Controls.Charts.ChaikinVolatilityIndicator {

        internal ChaikinVolatilityIndicatorMediator(TNative native) : base(native) {
        }

        protected override void OnElementChanged(TElement oldElement, TElement newElement) {
            base.OnElementChanged(oldElement, newElement);
        }

        #region OnPropertyChanged
        /// <summary>
        /// Period is the only name this level knows. The value is copied as is, with no range check
        /// here.
        /// </summary>
        internal override void OnElementPropertyChanged(string propertyName) {
            switch (propertyName) {
                case "Period":
                    NativeElement.Period = XamarinFormElement.Period;
                    break;
            }

            base.OnElementPropertyChanged(propertyName);
        }

        internal override void OnNativePropertyChanged(string propertyName) {
            base.OnNativePropertyChanged(propertyName);
        }
        #endregion // OnPropertyChanged
    }
}
