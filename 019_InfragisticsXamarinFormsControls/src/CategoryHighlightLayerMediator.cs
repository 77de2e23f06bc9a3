/*
 * Copies the band width, target axis and interpolation settings of a Xamarin.Forms category
 * highlight layer onto the native layer. Other names, and every native-side change, go to
 * AnnotationLayerMediator with nothing added here.
 */
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts {
    internal class CategoryHighlightLayerMediator<TElement, TNative> : AnnotationLayerMediator<TElement, TNative>
        where TElement : CategoryHighlightLayer
        where TNative : Infragistics.Controls.Charts.CategoryHighlightLayer {

        internal CategoryHighlightLayerMediator(TNative native) : base(native) {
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
                case "TargetAxis":
                    // The XF axis is mapped to its native object and cast to the native
                    // CategoryAxisBase. A null target stays null, and a mapped axis of any other
                    // type makes the cast throw InvalidCastException.
                    NativeElement.TargetAxis = (Infragistics.Controls.Charts.CategoryAxisBase)WidgetUtilities.FromXfToNativeObject(XamarinFormElement.TargetAxis);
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
