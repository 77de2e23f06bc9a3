/*
 * Non-generic mediator for the average true range indicator that copies Period from the element to
 * the native indicator on change, then defers to the strategy-based indicator base for everything
 * else.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
    internal class AverageTrueRangeIndicatorMediator : 
        StrategyBasedIndicatorMediator<AverageTrueRangeIndicator, Infragistics.Controls.Charts.AverageTrueRangeIndicator> 
    {
        internal AverageTrueRangeIndicatorMediator(Infragistics.Controls.Charts.AverageTrueRangeIndicator native)
            : base(native)
        {
        }

        protected override void OnElementChanged(AverageTrueRangeIndicator oldElement, AverageTrueRangeIndicator newElement)
        {
            base.OnElementChanged(oldElement, newElement);
        }

        internal override void OnElementPropertyChanged(string propertyName)
        {
            // The name must match exactly; a differently cased or renamed property skips the copy
            // and reaches only the base.
            if (propertyName == "Period")
            { 
                NativeElement.Period = XamarinFormElement.Period;
            }

            base.OnElementPropertyChanged(propertyName);
        }

        internal override void OnNativePropertyChanged(string propertyName)
        {
            base.OnNativePropertyChanged(propertyName);
        }
    }
}
