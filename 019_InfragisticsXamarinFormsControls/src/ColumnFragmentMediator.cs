/*
 * Pushes corner radius settings from a Xamarin.Forms column fragment to the native fragment, then
 * defers to FragmentBaseMediator for every name. Native changes bring nothing back at this level.
 */
using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts {
    internal class ColumnFragmentMediator<TElement, TNative> : FragmentBaseMediator<TElement, TNative>
        where TElement : ColumnFragment
        where TNative : Infragistics.Controls.Charts.ColumnFragment {

        internal ColumnFragmentMediator(TNative native) : base(native) {
        }

        protected override void OnElementChanged(TElement oldElement, TElement newElement) {
            base.OnElementChanged(oldElement, newElement);
        }

        #region OnPropertyChanged
        /// <summary>
        /// RadiusX and RadiusY are copied separately, each only when its own name arrives, so
        /// changing one never touches the other.
        /// </summary>
        internal override void OnElementPropertyChanged(string propertyName) {
            switch (propertyName) {
                case "RadiusX":
                    NativeElement.RadiusX = XamarinFormElement.RadiusX;
                    break;
                case "RadiusY":
                    NativeElement.RadiusY = XamarinFormElement.RadiusY;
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
