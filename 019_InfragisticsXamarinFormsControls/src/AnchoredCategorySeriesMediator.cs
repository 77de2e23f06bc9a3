/*
 * Syncs an anchored category series element with its native series in both directions.
 * OnElementPropertyChanged pushes changes down by property name, converting enums by cast and
 * brushes through two converters. OnNativePropertyChanged writes changes to the computed
 * trend-line brush and the value member path back up through Xamarin.Forms' renderer channel. Both
 * handlers finish by calling base, so the category-series layer still sees every name. On the
 * native side, a null or empty name is treated as a change to everything and refreshes both
 * written-back values.
 */
using System;
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Charts
{
    internal class AnchoredCategorySeriesMediator<TElement, TNative> : 
        CategorySeriesMediator<TElement, TNative> 
        where TElement : AnchoredCategorySeries 
        where TNative : Infragistics.Controls.Charts.AnchoredCategorySeries 
    {
        internal AnchoredCategorySeriesMediator(TNative native)
            : base(native)
        {
        }

        protected override void OnElementChanged(TElement oldElement, TElement newElement)
        {
            base.OnElementChanged(oldElement, newElement);
        }

        internal override void OnElementPropertyChanged(string propertyName)
        {
            // The casts restate types that the generic constraints already require of TElement and
            // TNative; names not listed fall through to base untouched.
            switch (propertyName)
            {
                // The enum is converted by cast, which maps by underlying numeric value, so the
                // Forms and native enums must keep matching member values; the same holds for
                // MarkerCollisionAvoidance and TrendLineType below.
                case "ConsolidatedItemHitTestBehavior":
                    { 
                        ((Infragistics.Controls.Charts.AnchoredCategorySeries)NativeElement).ConsolidatedItemHitTestBehavior = (global::Infragistics.Controls.Charts.ConsolidatedItemHitTestBehavior)((AnchoredCategorySeries)XamarinFormElement).ConsolidatedItemHitTestBehavior;
                    }
                    break;
                case "MarkerCollisionAvoidance":
                    { 
                        ((Infragistics.Controls.Charts.AnchoredCategorySeries)NativeElement).MarkerCollisionAvoidance = (global::Infragistics.Controls.Charts.CategorySeriesMarkerCollisionAvoidance)((AnchoredCategorySeries)XamarinFormElement).MarkerCollisionAvoidance;
                    }
                    break;
                // The brush goes through the Forms-side converter and then the core converter into
                // the native type; OnNativePropertyChanged applies the same two converters in
                // reverse order.
                case "TrendLineBrush":
                    { 
                        ((Infragistics.Controls.Charts.AnchoredCategorySeries)NativeElement).TrendLineBrush = 
                            Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(((AnchoredCategorySeries)XamarinFormElement).TrendLineBrush));
                    }
                    break;
                case "TrendLinePeriod":
                    { 
                        ((Infragistics.Controls.Charts.AnchoredCategorySeries)NativeElement).TrendLinePeriod = ((AnchoredCategorySeries)XamarinFormElement).TrendLinePeriod;
                    }
                    break;
                case "TrendLineThickness":
                    { 
                        ((Infragistics.Controls.Charts.AnchoredCategorySeries)NativeElement).TrendLineThickness = ((AnchoredCategorySeries)XamarinFormElement).TrendLineThickness;
                    }
                    break;
                case "TrendLineType":
                    { 
                        ((Infragistics.Controls.Charts.AnchoredCategorySeries)NativeElement).TrendLineType = (global::Infragistics.Controls.TrendLineType)((AnchoredCategorySeries)XamarinFormElement).TrendLineType;
                    }
                    break;
                case "ValueMemberPath":
                    { 
                        ((Infragistics.Controls.Charts.AnchoredCategorySeries)NativeElement).ValueMemberPath = ((AnchoredCategorySeries)XamarinFormElement).ValueMemberPath;
                    }
                    break;
            }
            base.OnElementPropertyChanged(propertyName);
        }

        internal override void OnNativePropertyChanged(string propertyName)
        {
            // A null or empty name is handled as a full refresh: both read-back values are pushed
            // to the element in one pass rather than by matching a single case.
            if (string.IsNullOrEmpty(propertyName))
            {
                ((Xamarin.Forms.IElementController)(XamarinFormElement)).SetValueFromRenderer(
                    AnchoredCategorySeries.ActualTrendLineBrushPropertyKey,
                    XFAPIConverter.ConvertInternal(
                        Infragistics.Core.APIConverter.Convert(
                            ((Infragistics.Controls.Charts.AnchoredCategorySeries)NativeElement).ActualTrendLineBrush)));
                ((Xamarin.Forms.IElementController)(XamarinFormElement)).SetValueFromRenderer(
                    AnchoredCategorySeries.ValueMemberPathProperty,
                        ((Infragistics.Controls.Charts.AnchoredCategorySeries)NativeElement).ValueMemberPath);
            }
            else
            {
                switch (propertyName)
                {
                    // ActualTrendLineBrush is set through its PropertyKey because it is a
                    // read-only bindable property; SetValueFromRenderer with a key is the way the
                    // renderer side can write such a property.
                    case "ActualTrendLineBrush":
                        { 
                            ((Xamarin.Forms.IElementController)(XamarinFormElement)).SetValueFromRenderer(
                                AnchoredCategorySeries.ActualTrendLineBrushPropertyKey,
                                XFAPIConverter.ConvertInternal(
                                    Infragistics.Core.APIConverter.Convert(
                                        ((Infragistics.Controls.Charts.AnchoredCategorySeries)NativeElement).ActualTrendLineBrush)));
                            break;
                        }

                    // ValueMemberPath flows both ways: the element pushes it down above, and a
                    // value changed on the native series is copied back so the element reports the
                    // same path.
                    case "ValueMemberPath":
                        { 
                            ((Xamarin.Forms.IElementController)(XamarinFormElement)).SetValueFromRenderer(
                                AnchoredCategorySeries.ValueMemberPathProperty,
                                    ((Infragistics.Controls.Charts.AnchoredCategorySeries)NativeElement).ValueMemberPath);
                            break;
                        }
                }
            }

            // Base runs after the local write-back, for both named and unnamed changes.
            base.OnNativePropertyChanged(propertyName);
        }
    }
}
