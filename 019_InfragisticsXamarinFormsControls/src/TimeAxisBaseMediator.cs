/*
 * Synchronises a Xamarin.Forms TimeAxisBase with a native TimeAxisBase in both directions. Element
 * changes to the date-time member path, the pre-sorted flag and the range limits are pushed to the
 * native axis. The native axis's computed ActualMinimumValue and ActualMaximumValue are written
 * back into read-only element properties. It also implements ITimeAxisBaseImplementation by
 * delegating to the native axis. Each handler ends by calling the CategoryAxisBaseMediator
 * version, so inherited properties stay in sync as well.
 */
using System;

using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class TimeAxisBaseMediator<TElement, TNative>  : CategoryAxisBaseMediator<TElement, TNative>, ITimeAxisBaseImplementation

		where TElement : TimeAxisBase

		where TNative : Infragistics.Controls.Charts.TimeAxisBase

	{
		internal TimeAxisBaseMediator(TNative native) : base(native)
		{
		}

		/// <summary>
		/// The native axis does the search, and its index is returned unchanged.
		/// </summary>
		int ITimeAxisBaseImplementation.GetIndexClosestToUnscaledValue(double unscaledValue)
		{
			return ((Infragistics.Controls.Charts.TimeAxisBase)this.NativeElement).GetIndexClosestToUnscaledValue(unscaledValue);
		}
		/// <summary>
		/// Lets element-side code tell the native axis that its data changed; no element state is
		/// touched.
		/// </summary>
		void ITimeAxisBaseImplementation.NotifyDataChanged()
		{
			((Infragistics.Controls.Charts.TimeAxisBase)this.NativeElement).NotifyDataChanged();
		}
		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);

		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			
			// Only these four names are copied element-to-native; any other name falls through to
			// the base handler untouched.
			switch (propertyName) 
			{
				case "DateTimeMemberPath":
					((Infragistics.Controls.Charts.TimeAxisBase)NativeElement).DateTimeMemberPath = ((TimeAxisBase)XamarinFormElement).DateTimeMemberPath;
					break;
				case "IsDataPreSorted":
					((Infragistics.Controls.Charts.TimeAxisBase)NativeElement).IsDataPreSorted = 
								((TimeAxisBase)XamarinFormElement).IsDataPreSorted;
					break;
				case "MaximumValue":
					((Infragistics.Controls.Charts.TimeAxisBase)NativeElement).MaximumValue = ((TimeAxisBase)XamarinFormElement).MaximumValue;
					break;
				case "MinimumValue":
					((Infragistics.Controls.Charts.TimeAxisBase)NativeElement).MinimumValue = ((TimeAxisBase)XamarinFormElement).MinimumValue;
					break;
			}
			base.OnElementPropertyChanged(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{

			// A null or empty name names no single property, so it is treated as a full refresh
			// and both actual bounds are copied back at once.
			if (String.IsNullOrEmpty(propertyName))
			{
				((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(TimeAxisBase.ActualMaximumValuePropertyKey, ((Infragistics.Controls.Charts.TimeAxisBase)NativeElement).ActualMaximumValue);
				((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(TimeAxisBase.ActualMinimumValuePropertyKey, ((Infragistics.Controls.Charts.TimeAxisBase)NativeElement).ActualMinimumValue);
			}
			else 
			{
				switch (propertyName) 
				{
					// The Actual values are read-only on the element, so they are set through
					// IElementController.SetValueFromRenderer using the property keys rather than
					// a normal setter.
					case "ActualMaximumValue":
						((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(TimeAxisBase.ActualMaximumValuePropertyKey, ((Infragistics.Controls.Charts.TimeAxisBase)NativeElement).ActualMaximumValue);
						break;
					case "ActualMinimumValue":
						((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(TimeAxisBase.ActualMinimumValuePropertyKey, ((Infragistics.Controls.Charts.TimeAxisBase)NativeElement).ActualMinimumValue);
						break;
				}
			}
			base.OnNativePropertyChanged(propertyName);
		}

	}
} // namespace Infragistics.XamarinForms.Controls.Charts
