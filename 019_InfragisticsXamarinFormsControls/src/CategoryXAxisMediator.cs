/*
 * Connects a Xamarin.Forms category X axis to its native axis. Scroll requests are forwarded
 * unchanged. Interval and MinorInterval flow from the element to the native axis, while the native
 * ActualInterval and ActualMinorInterval flow back into the element's read-only properties. In
 * both directions the name then goes to CategoryAxisBaseMediator, which keeps gap, overlap, items
 * source and item count in step.
 */
using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts {
    internal class CategoryXAxisMediator<TElement, TNative> : CategoryAxisBaseMediator<TElement, TNative>, ICategoryXAxisImplementation
        where TElement : CategoryXAxis
        where TNative : Infragistics.Controls.Charts.CategoryXAxis {

        internal CategoryXAxisMediator(TNative native) : base(native) {
        }

        /// <summary>
        /// The item object is passed as is; the native axis does the work of locating it among the
        /// axis items.
        /// </summary>
        void ICategoryXAxisImplementation.ScrollIntoView(object item) {
            NativeElement.ScrollIntoView(item);
        }

        /// <summary>
        /// The range bounds reach the native call unchanged and in the order given.
        /// </summary>
        void ICategoryXAxisImplementation.ScrollRangeIntoView(double minimum, double maximum) {
            NativeElement.ScrollRangeIntoView(minimum, maximum);
        }

        protected override void OnElementChanged(TElement oldElement, TElement newElement) {
            base.OnElementChanged(oldElement, newElement);
        }

        #region OnPropertyChanged
        internal override void OnElementPropertyChanged(string propertyName) {
            switch (propertyName) {
                case "Interval":
                    NativeElement.Interval = XamarinFormElement.Interval;
                    break;
                case "MinorInterval":
                    NativeElement.MinorInterval = XamarinFormElement.MinorInterval;
                    break;
            }

            base.OnElementPropertyChanged(propertyName);
        }

        internal override void OnNativePropertyChanged(string propertyName) {
            switch (propertyName ?? string.Empty) {
                // Null or empty means any property may have changed, so both Actual intervals are
                // copied.
                case "":
                    XamarinFormElement.SetValueFromRenderer(CategoryXAxis.ActualIntervalPropertyKey, NativeElement.ActualInterval);
                    XamarinFormElement.SetValueFromRenderer(CategoryXAxis.ActualMinorIntervalPropertyKey, NativeElement.ActualMinorInterval);
                    break;
                case "ActualInterval":
                    XamarinFormElement.SetValueFromRenderer(CategoryXAxis.ActualIntervalPropertyKey, NativeElement.ActualInterval);
                    break;
                case "ActualMinorInterval":
                    XamarinFormElement.SetValueFromRenderer(CategoryXAxis.ActualMinorIntervalPropertyKey, NativeElement.ActualMinorInterval);
                    break;
                default:
                    break;
            }

            base.OnNativePropertyChanged(propertyName);
        }
        #endregion // OnPropertyChanged
    }
}
