/*
 * Bridges a Xamarin.Forms numeric angle axis to its native Android axis in two ways. When the
 * Xamarin.Forms axis calls its implementation interfaces to scale values and angles, each call is
 * forwarded to the native axis, with ScalerParams converted to the native type on the way in.
 * Property changes push StartAngleOffset to the native axis and then fall through to the numeric
 * axis base mediator.
 */
using System;
using System.Collections.Concurrent;
using Infragistics.Controls.Charts;
using Infragistics.Portable.Components.Primitives;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
    internal class NumericAngleAxisMediator<TElement, TNative> : NumericAxisBaseMediator<TElement, TNative>, Infragistics.XamarinForms.Controls.Charts.INumericAngleAxisImplementation, Infragistics.XamarinForms.Controls.Charts.INumericAxisBaseImplementation, Infragistics.XamarinForms.Controls.Charts.IAxisImplementation where TElement : NumericAngleAxis where TNative : Infragistics.Controls.Charts.NumericAngleAxis
    {
        internal NumericAngleAxisMediator(TNative native) :
            base(native)
        {
        }

        /// <summary>
        /// The cast to Axis selects that class's version of the method. The Xamarin.Forms
        /// ScalerParams is mapped to its native object first, and the cast throws if the mapped
        /// object is not a native ScalerParams.
        /// </summary>
        double Infragistics.XamarinForms.Controls.Charts.IAxisImplementation.GetScaledValue(global::System.Double unscaledValue, Infragistics.XamarinForms.Controls.Charts.ScalerParams p)
        {
            return ((Infragistics.Controls.Charts.Axis)this.NativeElement).GetScaledValue(unscaledValue, (Infragistics.Controls.Charts.ScalerParams)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(p));
        }

        /// <summary>
        /// Does the inverse of GetScaledValue, with its parameters going through the same
        /// conversion.
        /// </summary>
        double Infragistics.XamarinForms.Controls.Charts.IAxisImplementation.GetUnscaledValue(global::System.Double scaledValue, Infragistics.XamarinForms.Controls.Charts.ScalerParams p)
        {
            return ((Infragistics.Controls.Charts.Axis)this.NativeElement).GetUnscaledValue(scaledValue, (Infragistics.Controls.Charts.ScalerParams)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(p));
        }

        double Infragistics.XamarinForms.Controls.Charts.IAxisImplementation.ScaleValue(global::System.Double unscaledValue)
        {
            return ((Infragistics.Controls.Charts.Axis)this.NativeElement).ScaleValue(unscaledValue);
        }

        /// <summary>
        /// The angle conversions take no parameter object, so they call the native axis directly
        /// and return its result unchanged.
        /// </summary>
        double Infragistics.XamarinForms.Controls.Charts.INumericAngleAxisImplementation.GetScaledAngle(double unscaledValue)
        {
            return this.NativeElement.GetScaledAngle(unscaledValue);
        }

        double Infragistics.XamarinForms.Controls.Charts.INumericAngleAxisImplementation.GetUnscaledAngle(double scaledValue)
        {
            return this.NativeElement.GetUnscaledAngle(scaledValue);
        }

        /// <summary>
        /// Calls the NumericAxisBase version of UnscaleValue, the only call in this class that
        /// targets that type.
        /// </summary>
        global::System.Double Infragistics.XamarinForms.Controls.Charts.INumericAxisBaseImplementation.UnscaleValue(global::System.Double unscaledValue)
        {
            return ((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).UnscaleValue(unscaledValue);
        }

        protected override void OnElementChanged(TElement oldElement, TElement newElement)
        {
            base.OnElementChanged(oldElement, newElement);
        }

        internal override void OnElementPropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                case "StartAngleOffset":
                    // The offset is copied as a Double with no range check or normalization here.
                    this.NativeElement.StartAngleOffset = (global::System.Double)this.XamarinFormElement.StartAngleOffset;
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
