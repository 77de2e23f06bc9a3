/*
 * Keeps a cross-platform numeric chart axis and its native axis in step in both directions. When
 * app code changes a setting on the element, such as the interval, the range bounds, logarithmic
 * scaling or the reference value, the matching native property is overwritten with the element's
 * current value. When the native axis reports a change, the values it works out for itself (actual
 * and visible ranges, actual intervals, and the two HasUser flags) are written back onto the
 * element through read-only property keys. Each hook handles its own property names first and then
 * passes the same name on to the axis base mediator.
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
	/// <summary>
	/// Generic so that mediators for concrete numeric axes can narrow the element and native types
	/// while inheriting the numeric property mapping written here.
	/// </summary>
	internal class NumericAxisBaseMediator<TElement, TNative> : Infragistics.XamarinForms.Controls.Charts.AxisMediator<TElement, TNative>, INumericAxisBaseImplementation
		where TElement : Infragistics.XamarinForms.Controls.Charts.NumericAxisBase
		where TNative : Infragistics.Controls.Charts.NumericAxisBase
	{
		/// <summary>
		/// Only hands the native axis to the axis base mediator; this class keeps no state of its
		/// own.
		/// </summary>
		internal NumericAxisBaseMediator( TNative native ) : base( native )
		{
		}
		/// <summary>
		/// Explicit interface member, reachable only through INumericAxisBaseImplementation. The
		/// argument is turned into pixel units by ToPixelUnits before the native UnscaleValue sees
		/// it, and the native result is returned with no conversion back. A subclass that
		/// re-implements the interface replaces this version for its own instances.
		/// </summary>
		double
		INumericAxisBaseImplementation.UnscaleValue(double unscaledValue)
		{
			return ((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).UnscaleValue(Infragistics.XamarinForms.Controls.XFAPIConverter.ToPixelUnits(unscaledValue));
		}
		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}
		/// <summary>
		/// Element-to-native direction. Each listed name copies the element's current value over
		/// the native one, so repeating the same change just writes the same value again. Any other
		/// name passes through the switch untouched.
		/// </summary>
		internal override void OnElementPropertyChanged(string propertyName)
		{
			switch (propertyName)
			{
				case "AbbreviateLargeNumbers":
					((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).AbbreviateLargeNumbers = ((Infragistics.XamarinForms.Controls.Charts.NumericAxisBase)this.XamarinFormElement).AbbreviateLargeNumbers;
					break;
				case "Interval":
					((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).Interval = ((Infragistics.XamarinForms.Controls.Charts.NumericAxisBase)this.XamarinFormElement).Interval;
					break;
				// IsLogarithmic and LogarithmBase arrive as separate names, so changing both takes
				// two calls, and in between the native axis holds the new value of one with the
				// old value of the other.
				case "IsLogarithmic":
					((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).IsLogarithmic = ((Infragistics.XamarinForms.Controls.Charts.NumericAxisBase)this.XamarinFormElement).IsLogarithmic;
					break;
				case "LogarithmBase":
					((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).LogarithmBase = ((Infragistics.XamarinForms.Controls.Charts.NumericAxisBase)this.XamarinFormElement).LogarithmBase;
					break;
				// Each bound is copied on its own name. The bounds the native axis finally uses
				// come back later through ActualMinimumValue and ActualMaximumValue in the native
				// hook below.
				case "MaximumValue":
					((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).MaximumValue = ((Infragistics.XamarinForms.Controls.Charts.NumericAxisBase)this.XamarinFormElement).MaximumValue;
					break;
				case "MinimumValue":
					((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).MinimumValue = ((Infragistics.XamarinForms.Controls.Charts.NumericAxisBase)this.XamarinFormElement).MinimumValue;
					break;
				case "MinorInterval":
					((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).MinorInterval = ((Infragistics.XamarinForms.Controls.Charts.NumericAxisBase)this.XamarinFormElement).MinorInterval;
					break;
				case "ReferenceValue":
					((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).ReferenceValue = ((Infragistics.XamarinForms.Controls.Charts.NumericAxisBase)this.XamarinFormElement).ReferenceValue;
					break;
			}
			// Runs after this class's copy, so the base mediator sees the native axis already
			// updated for this name.
			base.OnElementPropertyChanged(propertyName);
		}
		/// <summary>
		/// Native-to-element direction for computed values. In Xamarin.Forms, SetValueFromRenderer
		/// with a property key is the way to write a property that app code can only read.
		/// </summary>
		internal override void OnNativePropertyChanged(string propertyName)
		{
			// A null or empty name is treated as a change to everything, so all nine computed
			// values are copied in one pass.
			if (string.IsNullOrEmpty(propertyName))
			{
				((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.NumericAxisBase.ActualIntervalPropertyKey, ((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).ActualInterval);
				((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.NumericAxisBase.ActualIsLogarithmicPropertyKey, ((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).ActualIsLogarithmic);
				((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.NumericAxisBase.ActualMaximumValuePropertyKey, ((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).ActualMaximumValue);
				((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.NumericAxisBase.ActualMinimumValuePropertyKey, ((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).ActualMinimumValue);
				((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.NumericAxisBase.ActualMinorIntervalPropertyKey, ((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).ActualMinorInterval);
				((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.NumericAxisBase.ActualVisibleMaximumValuePropertyKey, ((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).ActualVisibleMaximumValue);
				((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.NumericAxisBase.ActualVisibleMinimumValuePropertyKey, ((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).ActualVisibleMinimumValue);
				((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.NumericAxisBase.HasUserMaximumPropertyKey, ((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).HasUserMaximum);
				((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.NumericAxisBase.HasUserMinimumPropertyKey, ((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).HasUserMinimum);
			}
			else
			{
				// A specific name updates only the matching element property. User-settable names
				// such as Interval are not copied back here.
				switch (propertyName)
				{
					case "ActualInterval":
						((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.NumericAxisBase.ActualIntervalPropertyKey, ((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).ActualInterval);
						break;
					case "ActualIsLogarithmic":
						((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.NumericAxisBase.ActualIsLogarithmicPropertyKey, ((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).ActualIsLogarithmic);
						break;
					case "ActualMaximumValue":
						((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.NumericAxisBase.ActualMaximumValuePropertyKey, ((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).ActualMaximumValue);
						break;
					case "ActualMinimumValue":
						((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.NumericAxisBase.ActualMinimumValuePropertyKey, ((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).ActualMinimumValue);
						break;
					case "ActualMinorInterval":
						((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.NumericAxisBase.ActualMinorIntervalPropertyKey, ((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).ActualMinorInterval);
						break;
					// The visible bounds are separate properties from the actual bounds and are
					// copied on their own names, so the element can hold two different ranges at
					// once.
					case "ActualVisibleMaximumValue":
						((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.NumericAxisBase.ActualVisibleMaximumValuePropertyKey, ((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).ActualVisibleMaximumValue);
						break;
					case "ActualVisibleMinimumValue":
						((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.NumericAxisBase.ActualVisibleMinimumValuePropertyKey, ((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).ActualVisibleMinimumValue);
						break;
					case "HasUserMaximum":
						((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.NumericAxisBase.HasUserMaximumPropertyKey, ((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).HasUserMaximum);
						break;
					case "HasUserMinimum":
						((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.NumericAxisBase.HasUserMinimumPropertyKey, ((Infragistics.Controls.Charts.NumericAxisBase)this.NativeElement).HasUserMinimum);
						break;
				}
			}
			// Called in both branches, after the element has been updated, so the base handling
			// sees the new element values.
			base.OnNativePropertyChanged(propertyName);
		}
	}
}
