/*
 * Keeps a horizontal stacked chart series on Android in step with its Xamarin.Forms element and
 * adds axis handling to the stacked-series mediator it derives from. When the element reports a
 * change to XAxis or YAxis, the new axis is converted to its native object and assigned. Every
 * name, handled here or not, then goes on to the base mediator so it can handle the inherited
 * properties.
 */
using System.Collections.Concurrent;
using Infragistics.XamarinForms.Controls;
using Infragistics.Controls.Charts;
using Xamarin.Forms;
using Infragistics.Portable.Components;
using Infragistics.Portable.Components.Primitives;
using Infragistics.Collections;

namespace Infragistics.XamarinForms.Controls.Charts
{
    internal class HorizontalStackedSeriesBaseMediator<TElement, TNative> : StackedSeriesBaseMediator<TElement, TNative> where TElement : HorizontalStackedSeriesBase where TNative : Infragistics.Controls.Charts.HorizontalStackedSeriesBase
    {
        internal HorizontalStackedSeriesBaseMediator(TNative native) :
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
                case "XAxis":
                    // The Xamarin.Forms axis is mapped to its native object and cast, and the cast
                    // throws if that object is not a native category axis.
                    this.NativeElement.XAxis = (Infragistics.Controls.Charts.CategoryAxisBase)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(((HorizontalStackedSeriesBase)this.XamarinFormElement).XAxis);
                    break;
                case "YAxis":
                    // The Y axis must map to a native numeric Y axis, or the cast fails.
                    this.NativeElement.YAxis = (Infragistics.Controls.Charts.NumericYAxis)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(((HorizontalStackedSeriesBase)this.XamarinFormElement).YAxis);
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
