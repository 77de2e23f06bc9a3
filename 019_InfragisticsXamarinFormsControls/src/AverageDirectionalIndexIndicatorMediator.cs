/*
 * Copies the indicator's Period from the Xamarin.Forms element to the native average directional
 * index indicator whenever the element reports that property changed. Other names, and all native
 * changes, go to the strategy-based indicator base.
 */
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Charts
{
    internal class AverageDirectionalIndexIndicatorMediator<TElement, TNative> : 
        StrategyBasedIndicatorMediator<TElement, TNative> 
        where TElement : AverageDirectionalIndexIndicator 
        where TNative : Infragistics.Controls.Charts.AverageDirectionalIndexIndicator 
    {
        internal AverageDirectionalIndexIndicatorMediator(TNative native)
            : base(native)
        {
        }

        protected override void OnElementChanged(TElement oldElement, TElement newElement)
        {
            base.OnElementChanged(oldElement, newElement);
        }

        internal override void OnElementPropertyChanged(string propertyName)
        {
            // The value is copied as-is with no range check here, so any Period value, including
            // zero or a negative number, is passed on unchanged.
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
