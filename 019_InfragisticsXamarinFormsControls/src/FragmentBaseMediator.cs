/*
 * Links a Xamarin.Forms fragment series to its native chart series without adding behaviour of its
 * own. Each hook forwards to the horizontal anchored category series mediator, where the X and Y
 * axes are copied.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using Infragistics.XamarinForms.Controls.Charts.Internal;

	// This is the Android counterpart for Infragistics.Controls.Charts.FragmentBase
    internal class FragmentBaseMediator<TElement, TNative> : HorizontalAnchoredCategorySeriesMediator<TElement, TNative>
        where TElement : FragmentBase
        where TNative : Infragistics.Controls.Charts.FragmentBase
    {
        #region Constructors and Finalizers

        internal FragmentBaseMediator(TNative native)
            : base(native)
        {
        }

        #endregion Constructors and Finalizers

        #region Methods and Events

        protected override void OnElementChanged(TElement oldElement, TElement newElement)
        {
            base.OnElementChanged(oldElement, newElement);
        }
        


        /// <summary>
        /// Copies nothing itself. Every name, null included, goes to the base mediator unchanged.
        /// </summary>
        internal override void OnElementPropertyChanged(string propertyName)
        {
            base.OnElementPropertyChanged(propertyName);
        }


        internal override void OnNativePropertyChanged(string propertyName)
        {
            base.OnNativePropertyChanged(propertyName);
        }

        #endregion Methods and Events
    }
}
