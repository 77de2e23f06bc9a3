/*
 * Mirrors a Xamarin.Forms financial overlay onto its native chart overlay. The only setting it
 * copies itself is IgnoreFirst. Every name is then passed to the financial series mediator, and
 * native-side changes are only forwarded.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using Infragistics.XamarinForms.Controls.Charts.Internal;

	// This is the Android counterpart for Infragistics.Controls.Charts.FinancialOverlay
    internal class FinancialOverlayMediator<TElement, TNative> : FinancialSeriesMediator<TElement, TNative>
        where TElement : FinancialOverlay
        where TNative : Infragistics.Controls.Charts.FinancialOverlay
    {
        #region Constructors and Finalizers

        internal FinancialOverlayMediator(TNative native)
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
            switch (propertyName)
            {
                // IgnoreFirst is copied unchanged. The name then goes to the financial series
                // mediator, which handles the shared settings such as member paths and axes.
                case "IgnoreFirst":                    
                    {
                        ((global::Infragistics.Controls.Charts.FinancialOverlay)this.NativeElement).IgnoreFirst = ((global::Infragistics.XamarinForms.Controls.Charts.FinancialOverlay)this.XamarinFormElement).IgnoreFirst;
                    }
                    break;
            }

            base.OnElementPropertyChanged(propertyName);
        }


        internal override void OnNativePropertyChanged(string propertyName)
        {
            base.OnNativePropertyChanged(propertyName);
        }

        #endregion Methods and Events
    }
}
