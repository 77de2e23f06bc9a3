/*
 * Keeps a Xamarin.Forms force index indicator and its native chart object in step. Period is the
 * only property this class copies, from the forms element to the native one, when a change with
 * that exact name is reported. Everything else, including native-side changes, is forwarded to the
 * strategy-based indicator mediator.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using Infragistics.XamarinForms.Controls.Charts.Internal;

	// This is the Android counterpart for Infragistics.Controls.Charts.ForceIndexIndicator
    internal class ForceIndexIndicatorMediator<TElement, TNative> : StrategyBasedIndicatorMediator<TElement, TNative>
        where TElement : ForceIndexIndicator
        where TNative : Infragistics.Controls.Charts.ForceIndexIndicator
    {
        #region Constructors and Finalizers

        internal ForceIndexIndicatorMediator(TNative native)
            : base(native)
        {
        }

        #endregion Constructors and Finalizers

        #region Methods and Events

        protected override void OnElementChanged(TElement oldElement, TElement newElement)
        {
            base.OnElementChanged(oldElement, newElement);
        }
        


        internal override void OnElementPropertyChanged(string propertyName)
        {
            // Only "Period" is acted on. A null or unknown name skips the switch without copying
            // anything.
            switch (propertyName)
            {
                case "Period":                    
                    {
                        this.NativeElement.Period = this.XamarinFormElement.Period;
                    }
                    break;
            }

            // The base mediator gets every name after the switch has run.
            base.OnElementPropertyChanged(propertyName);
        }


        internal override void OnNativePropertyChanged(string propertyName)
        {
            base.OnNativePropertyChanged(propertyName);
        }

        #endregion Methods and Events
    }
}
