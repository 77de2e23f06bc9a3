/*
 * Bridges a Xamarin.Forms value brush scale to the native scale. Four numeric scale settings are
 * copied to the native object. Brush lookups requested through IValueBrushScaleImplementation are
 * answered by the native scale and converted back to the Xamarin.Forms brush type. Everything else
 * is left to the brush scale mediator this class extends.
 */
using System;
using Android.Runtime;
using AndroidApp = Android.App;
using AndroidText = Android.Text;
using AndroidContent = Android.Content;
using AndroidGraphics = Android.Graphics;
using AndroidWidget = Android.Widget;
using AndroidXml = Android.Util;
using AndroidOS = Android.OS;
using AndroidViews = Android.Views;
using AndroidAnimation = Android.Animation;
using AndroidCompat = System.Linq;
using AndroidPathEffect = Android.Graphics.PathEffect;
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;
namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class ValueBrushScaleMediator<TElement, TNative> : BrushScaleMediator<TElement, TNative>, IValueBrushScaleImplementation
	where TElement : ValueBrushScale
	where TNative : Infragistics.Controls.Charts.ValueBrushScale
	{
		#region Members
			#endregion Members
		#region Constructor
			internal ValueBrushScaleMediator(TNative native) : base(native)
			{
			}
		#endregion Constructor
		#region Methods

		/// <summary>
		/// The native brush for the index is converted by APIConverter, then by
		/// XFAPIConverter.ConvertInternal, into the Xamarin.Forms brush type that callers receive.
		/// </summary>
		Infragistics.XamarinForms.Brush IValueBrushScaleImplementation.GetBrushByIndex(int index, Infragistics.Core.FastData.IFastItemColumn<double> FillColumn) {
			return XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(NativeElement.GetBrushByIndex(index, FillColumn)));
		}

		/// <summary>
		/// Same conversion chain as the index lookup, except that the native scale picks the brush
		/// from a data value.
		/// </summary>
		Infragistics.XamarinForms.Brush IValueBrushScaleImplementation.GetBrushByValue(double value, Infragistics.Core.FastData.IFastItemColumn<double> FillColumn) {
			return XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(NativeElement.GetBrushByValue(value, FillColumn)));
		}

			protected override void OnElementChanged(TElement oldElement, TElement newElement)
			{
				base.OnElementChanged(oldElement, newElement);
			}
			
			internal override void OnElementPropertyChanged(string propertyName)
			{
				switch(propertyName)
				{
					case "IsLogarithmic":
						this.NativeElement.IsLogarithmic = this.XamarinFormElement.IsLogarithmic;
						break;
					case "LogarithmBase":
						this.NativeElement.LogarithmBase = this.XamarinFormElement.LogarithmBase;
						break;
					case "MaximumValue":
						this.NativeElement.MaximumValue = this.XamarinFormElement.MaximumValue;
						break;
					case "MinimumValue":
						this.NativeElement.MinimumValue = this.XamarinFormElement.MinimumValue;
						break;
				}
				// Runs for every name, including the four handled above, so base-class handling
				// still happens after a scale setting is copied.
				base.OnElementPropertyChanged(propertyName);
			}
			
			internal override void OnNativePropertyChanged(string propertyName)
			{
				base.OnNativePropertyChanged(propertyName);
			}
			#endregion Methods
	}

}
