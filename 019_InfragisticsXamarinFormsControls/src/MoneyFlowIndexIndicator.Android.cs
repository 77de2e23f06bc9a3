/*
 * Pushes the Period of a Xamarin.Forms money flow index indicator onto the native Android
 * indicator. Every name, Period included, then goes to the strategy-based indicator mediator for
 * the inherited properties, and native changes are only forwarded to the base.
 */
using System;
using System.Collections.Concurrent;
using Infragistics.Controls.Charts;
using Infragistics.Collections;
using Infragistics.Financial;
using Infragistics.Portable.Components;
using Infragistics.Portable.Components.Primitives;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
    internal class MoneyFlowIndexIndicatorMediator<TElement, TNative> : StrategyBasedIndicatorMediator<TElement, TNative> where TElement : MoneyFlowIndexIndicator where TNative : Infragistics.Controls.Charts.MoneyFlowIndexIndicator
    {
        internal MoneyFlowIndexIndicatorMediator(TNative native) :
            base(native)
        {
        }

        protected override void OnElementChanged(TElement oldElement, TElement newElement)
        {
            base.OnElementChanged(oldElement, newElement);
        }

        internal override void OnElementPropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                case "Period":
                    // The value passes straight through with no range check here, so a zero or
                    // negative period reaches the native indicator unchanged.
                    this.NativeElement.Period = (global::System.Int32)this.XamarinFormElement.Period;
                    break;
                default:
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
