/*
 * Links a median price indicator to its native Android object through the itemwise strategy-based
 * indicator mediator. The constructor and the three overrides only forward to the base, so element
 * swaps and property changes in both directions are handled entirely by that base chain, with no
 * property copied here.
 */
using System.Collections.Concurrent;
using Infragistics.Controls.Charts;
using Infragistics.Collections;
using Infragistics.Financial;
using Infragistics.Portable.Components;
using Infragistics.Portable.Components.Primitives;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
    internal class MedianPriceIndicatorMediator<TElement, TNative> : ItemwiseStrategyBasedIndicatorMediator<TElement, TNative> where TElement : MedianPriceIndicator where TNative : Infragistics.Controls.Charts.MedianPriceIndicator
    {
        internal MedianPriceIndicatorMediator(TNative native) :
            base(native)
        {
        }

        protected override void OnElementChanged(TElement oldElement, TElement newElement)
        {
            base.OnElementChanged(oldElement, newElement);
        }

        internal override void OnElementPropertyChanged(string propertyName)
        {
            base.OnElementPropertyChanged(propertyName);
        }

        internal override void OnNativePropertyChanged(string propertyName)
        {
            base.OnNativePropertyChanged(propertyName);
        }
    }
}
