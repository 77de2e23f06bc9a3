/*
 * Binds an item legend to its native Android counterpart by reusing the legend base mediator as it
 * is. Each override below only forwards to the base, so element swaps and property changes in both
 * directions follow that class's rules; item-legend properties would be copied in these overrides.
 */
using System.Collections.Concurrent;
using Infragistics.Controls.Charts;
using Infragistics.Portable.Charts.VisualData;
using Infragistics.Portable.Components;
using Infragistics.Portable.Components.Primitives;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
    internal class ItemLegendMediator<TElement, TNative> : LegendBaseMediator<TElement, TNative> where TElement : ItemLegend where TNative : Infragistics.Controls.Charts.ItemLegend
    {
        internal ItemLegendMediator(TNative native) :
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
