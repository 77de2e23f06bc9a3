/*
 * Connects a Xamarin.Forms angle category axis element to the native angle axis it wraps. Calls
 * arriving through the implementation interfaces go to NativeElement, and ScalerParams are
 * translated to their native form first. Property changes travel both ways: element changes are
 * copied onto the native axis, and changes to the native read-only Actual intervals are written
 * back to the element. Each handler deals with its own property names and then always calls
 * CategoryAxisBaseMediator, which handles the names shared by category axes.
 */
using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts {
    internal class CategoryAngleAxisMediator<TElement, TNative> : CategoryAxisBaseMediator<TElement, TNative>, ICategoryAngleAxisImplementation
        where TElement : CategoryAngleAxis
        where TNative : Infragistics.Controls.Charts.CategoryAngleAxis {

        internal CategoryAngleAxisMediator(TNative native) : base(native) {
        }

        /// <summary>
        /// The ScalerParams is mapped to its native counterpart and then cast. A null mapping
        /// passes through as null; a mapped object of any other type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        double IAxisImplementation.GetScaledValue(double unscaledValue, ScalerParams p) {
            return NativeElement.GetScaledValue(unscaledValue, (Infragistics.Controls.Charts.ScalerParams)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(p));
        }

        double IAxisImplementation.GetUnscaledValue(double scaledValue, ScalerParams p) {
            return NativeElement.GetUnscaledValue(scaledValue, (Infragistics.Controls.Charts.ScalerParams)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(p));
        }

        double IAxisImplementation.ScaleValue(double unscaledValue) {
            return NativeElement.ScaleValue(unscaledValue);
        }

        double ICategoryAngleAxisImplementation.GetScaledAngle(double unscaledAngle) {
            return NativeElement.GetScaledAngle(unscaledAngle);
        }

        double ICategoryAngleAxisImplementation.GetUnscaledAngle(double scaledAngle) {
            return NativeElement.GetUnscaledAngle(scaledAngle);
        }

        /// <summary>
        /// Declaring this explicit member here replaces CategoryAxisBaseMediator's version for
        /// calls made through the interface on this type. This version hands the value to the
        /// native axis as is, without the ToPixelUnits step the base version applies.
        /// </summary>
        double ICategoryAxisBaseImplementation.UnscaleValue(double unscaledValue) {
            return NativeElement.UnscaleValue(unscaledValue);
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
                case "StartAngleOffset":
                    NativeElement.StartAngleOffset = XamarinFormElement.StartAngleOffset;
                    break;
            }

            base.OnElementPropertyChanged(propertyName);
        }

        internal override void OnNativePropertyChanged(string propertyName) {
            switch (propertyName ?? string.Empty) {
                // A null or empty name is taken to mean that any property may have changed, so
                // both read-only interval values on the element are refreshed.
                case "":
                    XamarinFormElement.SetValueFromRenderer(CategoryAngleAxis.ActualIntervalPropertyKey, NativeElement.ActualInterval);
                    XamarinFormElement.SetValueFromRenderer(CategoryAngleAxis.ActualMinorIntervalPropertyKey, NativeElement.ActualMinorInterval);
                    break;
                case "ActualInterval":
                    XamarinFormElement.SetValueFromRenderer(CategoryAngleAxis.ActualIntervalPropertyKey, NativeElement.ActualInterval);
                    break;
                case "ActualMinorInterval":
                    XamarinFormElement.SetValueFromRenderer(CategoryAngleAxis.ActualMinorIntervalPropertyKey, NativeElement.ActualMinorInterval);
                    break;
                default:
                    break;
            }

            // This runs after the switch, so the element already holds the new Actual values by
            // the time the base handles the same name.
            base.OnNativePropertyChanged(propertyName);
        }
        #endregion // OnPropertyChanged
    }
}
