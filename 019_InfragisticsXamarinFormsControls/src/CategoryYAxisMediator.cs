/*
 * Mirrors CategoryXAxisMediator for the vertical category axis. Scroll requests go straight to the
 * native CategoryYAxis, interval settings are copied from the Xamarin.Forms element to the native
 * axis, and the computed Actual intervals are copied back through the element's read-only property
 * keys. Each handler finishes by calling CategoryAxisBaseMediator, which handles the names shared
 * by all category axes.
 */
using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts {
    internal class CategoryYAxisMediator<TElement, TNative> : CategoryAxisBaseMediator<TElement, TNative>, ICategoryYAxisImplementation
        where TElement : CategoryYAxis
        where TNative : Infragistics.Controls.Charts.CategoryYAxis {

        internal CategoryYAxisMediator(TNative native) : base(native) {
        }

        /// <summary>
        /// Neither scroll call converts its arguments; the item and range reach the native axis
        /// exactly as passed.
        /// </summary>
        void ICategoryYAxisImplementation.ScrollIntoView(object item) {
            NativeElement.ScrollIntoView(item);
        }

        void ICategoryYAxisImplementation.ScrollRangeIntoView(double minimum, double maximum) {
            NativeElement.ScrollRangeIntoView(minimum, maximum);
        }

        protected override void OnElementChanged(TElement oldElement, TElement newElement) {
            base.OnElementChanged(oldElement, newElement);
        }

        #region OnPropertyChanged
        /// <summary>
        /// Only the two interval names are matched here. An unmatched name is not an error and
        /// simply falls through to the base call.
        /// </summary>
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
                // An empty or null name triggers a refresh of both Actual values, which covers
                // notifications that name no property.
                case "":
                    XamarinFormElement.SetValueFromRenderer(CategoryYAxis.ActualIntervalPropertyKey, NativeElement.ActualInterval);
                    XamarinFormElement.SetValueFromRenderer(CategoryYAxis.ActualMinorIntervalPropertyKey, NativeElement.ActualMinorInterval);
                    break;
                case "ActualInterval":
                    XamarinFormElement.SetValueFromRenderer(CategoryYAxis.ActualIntervalPropertyKey, NativeElement.ActualInterval);
                    break;
                case "ActualMinorInterval":
                    XamarinFormElement.SetValueFromRenderer(CategoryYAxis.ActualMinorIntervalPropertyKey, NativeElement.ActualMinorInterval);
                    break;
                default:
                    break;
            }

            base.OnNativePropertyChanged(propertyName);
        }
        #endregion // OnPropertyChanged
    }
}
