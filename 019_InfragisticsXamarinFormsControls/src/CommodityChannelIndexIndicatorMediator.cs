/*
 * Binds a Xamarin.Forms commodity channel index indicator to its native indicator using fixed type
 * arguments. Only Period is copied from the element to the native indicator at this level, and all
 * names then go to StrategyBasedIndicatorMediator.
 */
using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts {
    internal class CommodityChannelIndexIndicatorMediator: StrategyBasedIndicatorMediator<CommodityChannelIndexIndicator, Infragistics.Controls.Charts.CommodityChannelIndexIndicator> {

        internal CommodityChannelIndexIndicatorMediator(Infragistics.Controls.Charts.CommodityChannelIndexIndicator native) : base(native) {
        }

        protected override void OnElementChanged(CommodityChannelIndexIndicator oldElement, CommodityChannelIndexIndicator newElement) {
            base.OnElementChanged(oldElement, newElement);
        }

        #region OnPropertyChanged
        /// <summary>
        /// A Period change is applied to the native indicator before the base sees the same name;
        /// all other names reach only the base.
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
