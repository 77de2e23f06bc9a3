/*
 * Connects a Xamarin.Forms ease of movement indicator to its native chart object and adds no
 * behaviour of its own. The constructor, the element-change hook and both property-change hooks
 * all pass straight through to the strategy-based indicator mediator.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using Infragistics.XamarinForms.Controls.Charts.Internal;

	// This is the Android counterpart for Infragistics.Controls.Charts.EaseOfMovementIndicator
    internal class EaseOfMovementIndicatorMediator<TElement, TNative> : StrategyBasedIndicatorMediator<TElement, TNative>
        where TElement : EaseOfMovementIndicator
        where TNative : Infragistics.Controls.Charts.EaseOfMovementIndicator
    {
        #region Constructors and Finalizers

        internal EaseOfMovementIndicatorMediator(TNative native)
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
        /// No property is copied at this level. Every name, including null, goes to the base
        /// mediator unchanged.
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
