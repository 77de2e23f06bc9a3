/*
 * Pushes the settings of a Xamarin.Forms category item highlight layer onto its native layer, one
 * property name at a time, and then lets AnnotationLayerMediator handle the same name. Native-side
 * changes bring nothing back at this level.
 */
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts {
    internal class CategoryItemHighlightLayerMediator<TElement, TNative> : AnnotationLayerMediator<TElement, TNative>
        where TElement : CategoryItemHighlightLayer
        where TNative : Infragistics.Controls.Charts.CategoryItemHighlightLayer {

        internal CategoryItemHighlightLayerMediator(TNative native) : base(native) {
        }

        protected override void OnElementChanged(TElement oldElement, TElement newElement) {
            base.OnElementChanged(oldElement, newElement);
        }

        #region OnPropertyChanged
        internal override void OnElementPropertyChanged(string propertyName) {
            switch (propertyName) {
                case "BandHighlightWidth":
                    NativeElement.BandHighlightWidth = XamarinFormElement.BandHighlightWidth;
                    break;
                case "HighlightType":
                    // HighlightType crosses by a numeric enum cast, which keeps the underlying
                    // value whether or not the native enum defines it.
                    NativeElement.HighlightType = (global::Infragistics.Controls.Charts.CategoryItemHighlightType)XamarinFormElement.HighlightType;
                    break;
                case "SkipUnknownValues":
                    NativeElement.SkipUnknownValues = XamarinFormElement.SkipUnknownValues;
                    break;
                case "TargetSeries":
                    // TargetSeries is resolved to its native series object. Null stays null, and a
                    // mapped object that is not a native Series makes the cast throw.
                    NativeElement.TargetSeries = (Infragistics.Controls.Charts.Series)WidgetUtilities.FromXfToNativeObject(XamarinFormElement.TargetSeries);
                    break;
                case "UseInterpolation":
                    NativeElement.UseInterpolation = XamarinFormElement.UseInterpolation;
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
