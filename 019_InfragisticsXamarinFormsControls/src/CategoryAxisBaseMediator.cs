/*
 * Bridges a Xamarin.Forms category axis element and the native category axis shared by the angle,
 * X and Y axis mediators. Explicit interface members forward geometry queries and item-collection
 * notifications to NativeElement, converting values where a call crosses between the two sides.
 * Element changes to gap, overlap, items source and clustering are pushed to the native axis, and
 * the native ItemsCount is copied back into the element's read-only property. Derived mediators
 * handle their own names first and then call these handlers, which pass every name on to
 * AxisMediator.
 */
using System;
using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts {

    internal class CategoryAxisBaseMediator<TElement, TNative> : AxisMediator<TElement, TNative>, ICategoryAxisBaseImplementation
        where TElement : CategoryAxisBase
        where TNative : Infragistics.Controls.Charts.CategoryAxisBase {

        internal CategoryAxisBaseMediator(TNative native) : base(native) {
        }

        /// <summary>
        /// The point is converted XF to internal to native before the query. The native rectangle
        /// comes back through the same two converters in reverse order, so the caller receives an
        /// XF Rect.
        /// </summary>
        Rect ICategoryAxisBaseImplementation.GetCategoryBoundingBox(global::Xamarin.Forms.Point point, bool useInterpolation, double singularWidth) {
            return XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(NativeElement.GetCategoryBoundingBox(Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(point)), useInterpolation, singularWidth)));
        }

        /// <summary>
        /// The four Notify members relay clear, insert, remove and replace edits, with index and
        /// items unchanged.
        /// </summary>
        void ICategoryAxisBaseImplementation.NotifyClearItems() {
            NativeElement.NotifyClearItems();
        }

        void ICategoryAxisBaseImplementation.NotifyInsertItem(int index, object newItem) {
            NativeElement.NotifyInsertItem(index, newItem);
        }

        void ICategoryAxisBaseImplementation.NotifyRemoveItem(int index, object oldItem) {
            NativeElement.NotifyRemoveItem(index, oldItem);
        }

        void ICategoryAxisBaseImplementation.NotifySetItem(int index, object oldItem, object newItem) {
            NativeElement.NotifySetItem(index, oldItem, newItem);
        }

        /// <summary>
        /// The incoming value passes through ToPixelUnits before the native call. The angle axis
        /// mediator replaces this member and skips that step.
        /// </summary>
        double ICategoryAxisBaseImplementation.UnscaleValue(double unscaledValue) {
            return NativeElement.UnscaleValue(XFAPIConverter.ToPixelUnits(unscaledValue));
        }

        protected override void OnElementChanged(TElement oldElement, TElement newElement) {
            base.OnElementChanged(oldElement, newElement);
        }

        #region OnPropertyChanged
        internal override void OnElementPropertyChanged(string propertyName) {
            switch (propertyName) {
                case "Gap":
                    NativeElement.Gap = XamarinFormElement.Gap;
                    break;
                case "ItemsSource":
                    NativeElement.ItemsSource = XamarinFormElement.ItemsSource;
                    break;
                case "Overlap":
                    NativeElement.Overlap = XamarinFormElement.Overlap;
                    break;
                case "UseClusteringMode":
                    NativeElement.UseClusteringMode = XamarinFormElement.UseClusteringMode;
                    break;
            }

            base.OnElementPropertyChanged(propertyName);
        }

        internal override void OnNativePropertyChanged(string propertyName) {
            switch (propertyName ?? string.Empty) {
                // A null or empty name refreshes ItemsCount, exactly as an explicit ItemsCount
                // change does.
                case "":
                    XamarinFormElement.SetValueFromRenderer(CategoryAxisBase.ItemsCountPropertyKey, NativeElement.ItemsCount);
                    break;
                case "ItemsCount":
                    XamarinFormElement.SetValueFromRenderer(CategoryAxisBase.ItemsCountPropertyKey, NativeElement.ItemsCount);
                    break;
                default:
                    break;
            }

            // Every name reaches AxisMediator, whether or not it matched above.
            base.OnNativePropertyChanged(propertyName);
        }
        #endregion // OnPropertyChanged
    }
}
