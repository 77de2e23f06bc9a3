/*
 * Connects a mass index indicator to its native Android object through the strategy-based
 * indicator mediator and adds nothing of its own. The constructor and the three overrides only
 * forward to the base, so this indicator syncs just the properties that the base chain handles.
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
    internal class MassIndexIndicatorMediator<TElement, TNative> : StrategyBasedIndicatorMediator<TElement, TNative> where TElement : MassIndexIndicator where TNative : Infragistics.Controls.Charts.MassIndexIndicator
    {
        internal MassIndexIndicatorMediator(TNative native) :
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
