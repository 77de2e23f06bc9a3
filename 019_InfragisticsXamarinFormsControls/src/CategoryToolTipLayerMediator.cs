/*
 * Forwards the target axis, tooltip position and interpolation flag of a Xamarin.Forms category
 * tooltip layer to the native layer, then hands each name to AnnotationLayerMediator. Native
 * changes add nothing at this level.
 */
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts {
    internal class CategoryToolTipLayerMediator<TElement, TNative> : AnnotationLayerMediator<TElement, TNative>
        where TElement : CategoryToolTipLayer
        where TNative : Infragistics.Controls.Charts.CategoryToolTipLayer {

        internal CategoryToolTipLayerMediator(TNative native) : base(native) {
        }

        protected override void OnElementChanged(TElement oldElement, TElement newElement) {
            base.OnElementChanged(oldElement, newElement);
        }

        #region OnPropertyChanged
        internal override void OnElementPropertyChanged(string propertyName) {
            switch (propertyName) {
                case "TargetAxis":
                    // Unlike the highlight layer, this cast targets the general native Axis, so
                    // any native axis type is accepted. Null stays null.
                    NativeElement.TargetAxis = (Infragistics.Controls.Charts.Axis)WidgetUtilities.FromXfToNativeObject(XamarinFormElement.TargetAxis);
                    break;
                case "ToolTipPosition":
                    // ToolTipPosition is converted by a numeric enum cast, so both enums must
                    // share their values.
                    NativeElement.ToolTipPosition = (global::Infragistics.Controls.Charts.CategoryTooltipLayerPosition)XamarinFormElement.ToolTipPosition;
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
