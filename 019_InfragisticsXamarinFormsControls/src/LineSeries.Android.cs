/*
 * Keeps a Xamarin.Forms line series and its native Android line series in step. It adds one
 * property, UnknownValuePlotting, to the horizontal anchored category series mediator and copies
 * it before the base handles the inherited names.
 */
using System.Collections.Concurrent;
using Xamarin.Forms;
using Infragistics.XamarinForms.Controls;
using Infragistics.Controls.Charts;
using Infragistics.Portable.Components.UI;

namespace Infragistics.XamarinForms.Controls.Charts
{
    internal class LineSeriesMediator : HorizontalAnchoredCategorySeriesMediator<LineSeries, Infragistics.Controls.Charts.LineSeries>
    {
        internal LineSeriesMediator(Infragistics.Controls.Charts.LineSeries native) :
            base(native)
        {
        }

        protected override void OnElementChanged(LineSeries oldElement, LineSeries newElement)
        {
            base.OnElementChanged(oldElement, newElement);
        }

        internal override void OnElementPropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                case "UnknownValuePlotting":
                    // The enum value is carried over by its underlying number, so the
                    // Xamarin.Forms and native enums must give matching members the same values.
                    this.NativeElement.UnknownValuePlotting = (Infragistics.Controls.UnknownValuePlotting)this.XamarinFormElement.UnknownValuePlotting;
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
