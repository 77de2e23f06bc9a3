/*
 * Keeps an absolute volume oscillator indicator's native chart object in step with its
 * Xamarin.Forms element. When the element reports a changed property, the matching value is copied
 * onto the native indicator, and then the base mediator receives the same name. Only the two
 * period settings are mapped here; every other name passes straight through.
 */
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Charts
{
    internal class AbsoluteVolumeOscillatorIndicatorMediator<TElement, TNative> : 
        StrategyBasedIndicatorMediator<TElement, TNative> 
        where TElement : AbsoluteVolumeOscillatorIndicator 
        where TNative : Infragistics.Controls.Charts.AbsoluteVolumeOscillatorIndicator 
    {
        internal AbsoluteVolumeOscillatorIndicatorMediator(TNative native)
            : base(native)
        {
        }

        protected override void OnElementChanged(TElement oldElement, TElement newElement)
        {
            base.OnElementChanged(oldElement, newElement);
        }

        internal override void OnElementPropertyChanged(string propertyName)
        {
            // Cases match the exact property name string; any other name skips the switch and goes
            // only to base.
            switch (propertyName)
            {
                case "LongPeriod":
                    { 
                        NativeElement.LongPeriod = XamarinFormElement.LongPeriod;
                    }
                    break;
                case "ShortPeriod":
                    { 
                        NativeElement.ShortPeriod = XamarinFormElement.ShortPeriod;
                    }
                    break;
            }

            base.OnElementPropertyChanged(propertyName);
        }

        internal override void OnNativePropertyChanged(string propertyName)
        {
            base.OnNativePropertyChanged(propertyName);
        }
    }
}
