/*
 * Syncs an anchored radial series element with its native series in both directions. Trend-line
 * settings and the value member path are copied down by property name. The brush is converted
 * through the Forms and core converters, and the trend-line type is cast between enums. The only
 * value read back is the computed trend-line brush, which is written to a read-only element
 * property. Each handler then passes the name on to the radial base mediator.
 */
using System;
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Charts
{
    internal class AnchoredRadialSeriesMediator<TElement, TNative> : 
        RadialBaseMediator<TElement, TNative> 
        where TElement : AnchoredRadialSeries 
        where TNative : Infragistics.Controls.Charts.AnchoredRadialSeries 
    {
        internal AnchoredRadialSeriesMediator(TNative native)
            : base(native)
        {
        }

        protected override void OnElementChanged(TElement oldElement, TElement newElement)
        {
            base.OnElementChanged(oldElement, newElement);
        }

        internal override void OnElementPropertyChanged(string propertyName)
        {
            // Unlike the category variant, there is no hit-test or marker-collision mapping here,
            // and ValueMemberPath is only pushed down, never written back.
            switch (propertyName)
            {
                case "TrendLineBrush":
                    { 
                        ((Infragistics.Controls.Charts.AnchoredRadialSeries)NativeElement).TrendLineBrush = 
                            Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(((AnchoredRadialSeries)XamarinFormElement).TrendLineBrush));
                    }
                    break;
                case "TrendLinePeriod":
                    { 
                        ((Infragistics.Controls.Charts.AnchoredRadialSeries)NativeElement).TrendLinePeriod = ((AnchoredRadialSeries)XamarinFormElement).TrendLinePeriod;
                    }
                    break;
                case "TrendLineThickness":
                    { 
                        ((Infragistics.Controls.Charts.AnchoredRadialSeries)NativeElement).TrendLineThickness = ((AnchoredRadialSeries)XamarinFormElement).TrendLineThickness;
                    }
                    break;
                // The cast maps by underlying numeric value, so both TrendLineType enums must keep
                // the same member values.
                case "TrendLineType":
                    { 
                        ((Infragistics.Controls.Charts.AnchoredRadialSeries)NativeElement).TrendLineType = (global::Infragistics.Controls.TrendLineType)((AnchoredRadialSeries)XamarinFormElement).TrendLineType;
                    }
                    break;
                case "ValueMemberPath":
                    { 
                        ((Infragistics.Controls.Charts.AnchoredRadialSeries)NativeElement).ValueMemberPath = ((AnchoredRadialSeries)XamarinFormElement).ValueMemberPath;
                    }
                    break;
            }
            base.OnElementPropertyChanged(propertyName);
        }

        internal override void OnNativePropertyChanged(string propertyName)
        {
            // A null or empty name refreshes the read-back brush unconditionally; a specific name
            // refreshes it only when the name is ActualTrendLineBrush, so other native changes
            // trigger no conversion.
            if (string.IsNullOrEmpty(propertyName))
            {
                ((Xamarin.Forms.IElementController)(XamarinFormElement)).SetValueFromRenderer(
                    AnchoredRadialSeries.ActualTrendLineBrushPropertyKey,
                    XFAPIConverter.ConvertInternal(
                        Infragistics.Core.APIConverter.Convert(((Infragistics.Controls.Charts.AnchoredRadialSeries)NativeElement).ActualTrendLineBrush)));
            }
            else
            {
                if (propertyName == "ActualTrendLineBrush")
                {
                    ((Xamarin.Forms.IElementController)(XamarinFormElement)).SetValueFromRenderer(
                        AnchoredRadialSeries.ActualTrendLineBrushPropertyKey,
                        XFAPIConverter.ConvertInternal(
                            Infragistics.Core.APIConverter.Convert(((Infragistics.Controls.Charts.AnchoredRadialSeries)NativeElement).ActualTrendLineBrush)));
                }
            }

            // Base is reached on every path, after the brush update.
            base.OnNativePropertyChanged(propertyName);
        }
    }
}
