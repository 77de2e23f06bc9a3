/*
 * Keeps a Xamarin.Forms scatter series and its native chart series in step for the properties
 * every scatter type shares. Element changes come through OnElementPropertyChanged, which copies
 * the named value onto NativeElement before handing the name to the marker-series base. Native
 * changes come through OnNativePropertyChanged, which copies the computed trend line brush back to
 * the element and then defers to the base.
 */
using System;
using Infragistics.Core;
using Infragistics.XamarinForms.Controls.Primitives;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// A renderer class that translates ScatterBase element into it's native implementation
	/// </summary>
	/// <typeparam name="TElement">The type of the Element. Cannot be null.</typeparam>
	/// <typeparam name="TNative">The type of the Native control</typeparam>
	internal class ScatterBaseMediator<TElement, TNative> :
		MarkerSeriesMediator<TElement, TNative>
		where TElement : Infragistics.XamarinForms.Controls.Charts.ScatterBase
		where TNative : Infragistics.Controls.Charts.ScatterBase
	{
		internal ScatterBaseMediator(TNative native)
			: base(native)
		{
		}

		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}

		/// <summary>
		/// Unlisted names, null included, match no case and only reach the base. Enum values cross
		/// by numeric cast, so each element enum must share its native enum's underlying values.
		/// </summary>
		internal override void OnElementPropertyChanged(string propertyName)
		{
			switch (propertyName)
			{
				case "MarkerCollisionAvoidance":
					this.NativeElement.MarkerCollisionAvoidance = (global::Infragistics.Controls.Charts.CollisionAvoidanceType)this.XamarinFormElement.MarkerCollisionAvoidance;
					break;
				case "MaximumMarkers":
					this.NativeElement.MaximumMarkers = this.XamarinFormElement.MaximumMarkers;
					break;
				case "TrendLineThickness":
					this.NativeElement.TrendLineThickness = this.XamarinFormElement.TrendLineThickness;
					break;
				case "TrendLinePeriod":
					this.NativeElement.TrendLinePeriod = this.XamarinFormElement.TrendLinePeriod;
					break;
				case "TrendLineType":
					this.NativeElement.TrendLineType = (global::Infragistics.Controls.TrendLineType)this.XamarinFormElement.TrendLineType;
					break;
				case "TrendLineBrush":
					this.NativeElement.TrendLineBrush = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.TrendLineBrush));
					break;
				case "XAxis":
					// The converted axis is cast to the numeric axis type, so a native axis of
					// another type throws InvalidCastException, while a null result casts to null.
					this.NativeElement.XAxis = (Infragistics.Controls.Charts.NumericXAxis)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(this.XamarinFormElement.XAxis);
					break;
				case "YAxis":
					this.NativeElement.YAxis = (Infragistics.Controls.Charts.NumericYAxis)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(this.XamarinFormElement.YAxis);
					break;
				case "XMemberPath":
					this.NativeElement.XMemberPath = this.XamarinFormElement.XMemberPath;
					break;
				case "YMemberPath":
					this.NativeElement.YMemberPath = this.XamarinFormElement.YMemberPath;
					break;
			}
			base.OnElementPropertyChanged(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{
			switch (propertyName)
			{
				// A null or empty name, which by convention means any property may have changed,
				// refreshes ActualTrendLineBrush just as its own name does. The brush goes through
				// the two converters in the reverse order of TrendLineBrush and is written with
				// SetValueFromRenderer and the property key because it is read-only on the
				// element.
				case null:
				case "":
				case "ActualTrendLineBrush":
					((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(
						Infragistics.XamarinForms.Controls.Charts.ScatterBase.ActualTrendLineBrushPropertyKey,
						XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(this.NativeElement.ActualTrendLineBrush)));
					break;
			}
			base.OnNativePropertyChanged(propertyName);
		}

	}
}
