/*
 * Adds radius-axis behaviour to the numeric axis mediator. The two radius extent scales are copied
 * to the native axis. Scale and unscale calls are passed to the native axis, and some of them
 * convert between cross-platform units and pixel units.
 */
using Infragistics.XamarinForms.Controls;
using Infragistics.Core;
using System.Linq.Expressions;
using Infragistics;
using Infragistics.Analytics;
using Infragistics.Extensibility;
using Infragistics.Collections;
using External = Infragistics;
using Infragistics.Portable.Licensing;
using Xamarin.Forms;
using Infragistics.XamarinForms.DataSources;
namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class NumericRadiusAxisMediator<TElement, TNative> : Infragistics.XamarinForms.Controls.Charts.NumericAxisBaseMediator<TElement, TNative>, INumericRadiusAxisImplementation
		where TElement : Infragistics.XamarinForms.Controls.Charts.NumericRadiusAxis
		where TNative : Infragistics.Controls.Charts.NumericRadiusAxis
	{
		internal NumericRadiusAxisMediator( TNative native) : base( native )
		{
		}
		/// <summary>
		/// Goes straight to the native Axis.ScaleValue, with no unit conversion on the input or the
		/// result.
		/// </summary>
		double IAxisImplementation.ScaleValue(double unscaledValue)
		{
			return ((Infragistics.Controls.Charts.Axis)this.NativeElement).ScaleValue(unscaledValue);
		}
		/// <summary>
		/// Re-implements the base mediator's interface member, so calls through
		/// INumericAxisBaseImplementation reach this version for radius axes. Here the value goes
		/// to the native UnscaleValue as is, without ToPixelUnits.
		/// </summary>
		double INumericAxisBaseImplementation.UnscaleValue(double unscaledValue)
		{
			return ((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).UnscaleValue(unscaledValue);
		}
		/// <summary>
		/// The native result is in pixel units and is converted back to cross-platform units;
		/// GetUnscaledValue converts its input to pixel units again.
		/// </summary>
		double INumericRadiusAxisImplementation.GetScaledValue( double unscaledValue )
		{
			return Infragistics.XamarinForms.Controls.XFAPIConverter.FromPixelUnits(this.NativeElement.GetScaledValue(unscaledValue));
		}
		double INumericRadiusAxisImplementation.GetUnscaledValue( double scaledValue )
		{
			// The reverse of GetScaledValue: the incoming value goes through ToPixelUnits, and the
			// native result is returned unconverted.
			return this.NativeElement.GetUnscaledValue(Infragistics.XamarinForms.Controls.XFAPIConverter.ToPixelUnits(scaledValue));
		}
		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}
		internal override void OnElementPropertyChanged(string propertyName)
		{
			switch ( propertyName )
			{
				// Names not listed here, including the numeric-axis ones, are handled by the base
				// call below.
				case "InnerRadiusExtentScale":
					this.NativeElement.InnerRadiusExtentScale = this.XamarinFormElement.InnerRadiusExtentScale;
				break;
				case "RadiusExtentScale":
					this.NativeElement.RadiusExtentScale = this.XamarinFormElement.RadiusExtentScale;
				break;
			}
			base.OnElementPropertyChanged( propertyName );
		}
		internal override void OnNativePropertyChanged( string propertyName )
		{
			base.OnNativePropertyChanged( propertyName );
		}
	}
}
