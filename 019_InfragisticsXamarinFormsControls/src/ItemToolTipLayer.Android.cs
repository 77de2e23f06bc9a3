/*
 * Pushes the settings of a Xamarin.Forms item tooltip layer onto the matching native Android
 * layer. The layer's own properties are copied here: whether unknown values are skipped, which
 * series the tooltips target, and whether interpolation is used. Every name then still goes on to
 * the annotation-layer mediator, so the base handles the inherited properties as well.
 */
using System;
using System.Collections.Concurrent;
using Infragistics.Portable.Components;
using Infragistics.XamarinForms.Controls;
using Infragistics.Portable.Charts.Model;
using Infragistics.Controls.Charts;
using Xamarin.Forms;
using Infragistics.Core;

namespace Infragistics.XamarinForms.Controls.Charts
{
    internal class ItemToolTipLayerMediator<TElement, TNative> : AnnotationLayerMediator<TElement, TNative> where TElement : ItemToolTipLayer where TNative : Infragistics.Controls.Charts.ItemToolTipLayer
    {
        internal ItemToolTipLayerMediator(TNative native) :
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
                case "SkipUnknownValues":
                    this.NativeElement.SkipUnknownValues = (global::System.Boolean)this.XamarinFormElement.SkipUnknownValues;
                    break;
                case "TargetSeries":
                    // The target series is mapped to its native object before it is assigned, and
                    // a mapped object that is not a native series makes the cast throw.
                    this.NativeElement.TargetSeries = (global::Infragistics.Controls.Charts.Series)global::Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(this.XamarinFormElement.TargetSeries);
                    break;
                case "UseInterpolation":
                    this.NativeElement.UseInterpolation = (global::System.Boolean)this.XamarinFormElement.UseInterpolation;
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
