/*
 * Carries marker settings between a Xamarin.Forms marker series and its native Android series, on
 * top of the general series mediator. Brush, outline and marker type flow from the element to the
 * native series. The resolved ActualMarkerBrush and ActualMarkerOutline flow back the other way,
 * because they are read-only on the element and are set here only from native values. Each handler
 * deals with its own names first and then calls the base.
 */
using System;
using System.Collections.Concurrent;
using System.Text;
using Infragistics.Controls.Charts;
using Infragistics.Collections;
using Infragistics.Financial;
using Infragistics.Portable.Components;
using Infragistics.Portable.Components.Primitives;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
    internal class MarkerSeriesMediator<TElement, TNative> : SeriesMediator<TElement, TNative> where TElement : MarkerSeries where TNative : Infragistics.Controls.Charts.MarkerSeries
    {
        internal MarkerSeriesMediator(TNative native) :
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
                case "MarkerBrush":
                    // A brush goes through two conversions, the Xamarin.Forms one first and then
                    // the core one, to reach the native type; reading a value back applies them in
                    // the reverse order.
                    this.NativeElement.MarkerBrush = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.MarkerBrush));
                    break;
                case "MarkerOutline":
                    this.NativeElement.MarkerOutline = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.MarkerOutline));
                    break;
                case "MarkerType":
                    // Marker types are matched by their underlying number, not by name.
                    this.NativeElement.MarkerType = (Infragistics.Controls.Charts.MarkerType)this.XamarinFormElement.MarkerType;
                    break;
                default:
                    break;
            }
            base.OnElementPropertyChanged(propertyName);
        }

        internal override void OnNativePropertyChanged(string propertyName)
        {
            // An empty or null name, sent right after an element is attached, refreshes both
            // resolved brushes at once.
            if (string.IsNullOrEmpty(propertyName))
            {
                ((IElementController)this.XamarinFormElement).SetValueFromRenderer(MarkerSeries.ActualMarkerBrushPropertyKey, XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(this.NativeElement.ActualMarkerBrush)));
                ((IElementController)this.XamarinFormElement).SetValueFromRenderer(MarkerSeries.ActualMarkerOutlinePropertyKey, XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(this.NativeElement.ActualMarkerOutline)));
            }
            else
            {
                switch (propertyName)
                {
                    case "ActualMarkerBrush":
                        ((IElementController)this.XamarinFormElement).SetValueFromRenderer(MarkerSeries.ActualMarkerBrushPropertyKey, XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(this.NativeElement.ActualMarkerBrush)));
                        break;
                    case "ActualMarkerOutline":
                        ((IElementController)this.XamarinFormElement).SetValueFromRenderer(MarkerSeries.ActualMarkerOutlinePropertyKey, XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(this.NativeElement.ActualMarkerOutline)));
                        break;
                    default:
                        break;
                }
            }
            // The base call comes after this class's cases, so inherited read-only values are
            // refreshed too, including on the empty-name refresh.
            base.OnNativePropertyChanged(propertyName);
        }
    }
}
