/*
 * Pushes the three periods of a Xamarin.Forms MACD indicator (long, short and signal) onto the
 * native Android indicator. After that, every name still goes on to the strategy-based indicator
 * mediator so it can handle the inherited properties. Changes raised by the native indicator are
 * only forwarded to the base.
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
    internal class MovingAverageConvergenceDivergenceIndicatorMediator<TElement, TNative> : StrategyBasedIndicatorMediator<TElement, TNative> where TElement : MovingAverageConvergenceDivergenceIndicator where TNative : Infragistics.Controls.Charts.MovingAverageConvergenceDivergenceIndicator
    {
        internal MovingAverageConvergenceDivergenceIndicatorMediator(TNative native) :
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
                case "LongPeriod":
                    // Each period is copied on its own when its name changes. Nothing here checks
                    // that the short period is below the long one, so the native indicator
                    // receives whatever combination the element holds.
                    this.NativeElement.LongPeriod = (global::System.Int32)this.XamarinFormElement.LongPeriod;
                    break;
                case "ShortPeriod":
                    this.NativeElement.ShortPeriod = (global::System.Int32)this.XamarinFormElement.ShortPeriod;
                    break;
                case "SignalPeriod":
                    this.NativeElement.SignalPeriod = (global::System.Int32)this.XamarinFormElement.SignalPeriod;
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
