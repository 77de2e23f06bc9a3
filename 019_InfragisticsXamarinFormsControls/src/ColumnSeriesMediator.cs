/*
 * Closes the generic mediator chain for column series with concrete element and native types. It
 * adds the consolidated column position and the corner radii on top of the handling in
 * HorizontalAnchoredCategorySeriesMediator.
 */
using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts {
    internal class ColumnSeriesMediator: HorizontalAnchoredCategorySeriesMediator<ColumnSeries, Infragistics.Controls.Charts.ColumnSeries> {

        internal ColumnSeriesMediator(Infragistics.Controls.Charts.ColumnSeries native) : base(native) {
        }

        protected override void OnElementChanged(ColumnSeries oldElement, ColumnSeries newElement) {
            base.OnElementChanged(oldElement, newElement);
        }

        #region OnPropertyChanged
        internal override void OnElementPropertyChanged(string propertyName) {
            switch (propertyName) {
                case "ConsolidatedColumnVerticalPosition":
                    // The position enum crosses by a numeric cast, so the XF and native
                    // ConsolidatedItemsPosition values must line up. An undefined value passes
                    // through unchecked.
                    NativeElement.ConsolidatedColumnVerticalPosition = (global::Infragistics.Controls.Charts.ConsolidatedItemsPosition)XamarinFormElement.ConsolidatedColumnVerticalPosition;
                    break;
                case "RadiusX":
                    NativeElement.RadiusX = XamarinFormElement.RadiusX;
                    break;
                case "RadiusY":
                    NativeElement.RadiusY = XamarinFormElement.RadiusY;
                    break;
            }

            base.OnElementPropertyChanged(propertyName);
        }

        /// <summary>
        /// Native changes add nothing here and go straight to the base.
        /// </summary>
        internal override void OnNativePropertyChanged(string propertyName) {
            base.OnNativePropertyChanged(propertyName);
        }
        #endregion // OnPropertyChanged
    }
}
