/*
 * Links a Xamarin.Forms date-time category X axis to its native counterpart. ScrollIntoView
 * forwards a date range to the native axis unchanged. Display type and both intervals flow from
 * the element to the native axis, and the native Actual intervals flow back into the element's
 * read-only properties. In both directions, names not handled here continue to
 * TimeAxisBaseMediator.
 */
using System;
using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts {

    internal class CategoryDateTimeXAxisMediator<TElement, TNative> : TimeAxisBaseMediator<TElement, TNative>, ICategoryDateTimeXAxisImplementation
        where TElement : CategoryDateTimeXAxis
        where TNative : Infragistics.Controls.Charts.CategoryDateTimeXAxis {

        internal CategoryDateTimeXAxisMediator(TNative native) : base(native) {
        }

        void ICategoryDateTimeXAxisImplementation.ScrollIntoView(System.DateTime minimum, System.DateTime maximum) {
            NativeElement.ScrollIntoView(minimum, maximum);
        }

        protected override void OnElementChanged(TElement oldElement, TElement newElement) {
            base.OnElementChanged(oldElement, newElement);
        }

        #region OnPropertyChanged
        internal override void OnElementPropertyChanged(string propertyName) {
            switch (propertyName) {
                case "DisplayType":
                    // The cast between the two DisplayType enums copies the numeric value, so it
                    // depends on both enums using the same numbers. C# does not check that the
                    // result is a defined member.
                    NativeElement.DisplayType = (global::Infragistics.Controls.Charts.TimeAxisDisplayType)XamarinFormElement.DisplayType;
                    break;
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
                // Null or empty signals an unspecified change, so both Actual intervals are pulled
                // from the native axis.
                case "":
                    XamarinFormElement.SetValueFromRenderer(CategoryDateTimeXAxis.ActualIntervalPropertyKey, NativeElement.ActualInterval);
                    XamarinFormElement.SetValueFromRenderer(CategoryDateTimeXAxis.ActualMinorIntervalPropertyKey, NativeElement.ActualMinorInterval);
                    break;
                case "ActualInterval":
                    XamarinFormElement.SetValueFromRenderer(CategoryDateTimeXAxis.ActualIntervalPropertyKey, NativeElement.ActualInterval);
                    break;
                case "ActualMinorInterval":
                    XamarinFormElement.SetValueFromRenderer(CategoryDateTimeXAxis.ActualMinorIntervalPropertyKey, NativeElement.ActualMinorInterval);
                    break;
                default:
                    break;
            }

            // The base call comes last, after this level's read-only values have been written.
            base.OnNativePropertyChanged(propertyName);
        }
        #endregion // OnPropertyChanged
    }
}
