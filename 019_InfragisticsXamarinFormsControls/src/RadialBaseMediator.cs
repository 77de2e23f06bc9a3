using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Charts;
using Infragistics.Core;
using Xamarin.Forms;
using Point = Xamarin.Forms.Point;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Bridges a shared radial series to its native counterpart; the type constraints pin both
	/// sides to the radial base types, so the casts below are the only place the axis types are
	/// narrowed.
	/// </summary>
	internal class RadialBaseMediator<TElement, TNative>
		: MarkerSeriesMediator<TElement, TNative>, IRadialBaseImplementation
		where TElement : Infragistics.XamarinForms.Controls.Charts.RadialBase
		where TNative : Infragistics.Controls.Charts.RadialBase
	{
		#region Constructor
		/// <summary>
		/// The native series is supplied by the caller and handed straight to the base mediator,
		/// which holds it as NativeElement.
		/// </summary>
		internal RadialBaseMediator(TNative native)
			: base(native)
		{
		}
		#endregion //Constructor

		#region IRadialBaseImplementation
		/// <summary>
		/// The shared point is converted twice, first to the internal form and then to the native
		/// point type, before the native series answers.
		/// </summary>
		double IRadialBaseImplementation.GetAngleFromWorld(Point world)
		{
			// Both conversions must run in this order; the native call accepts only the native
			// point type.
			return NativeElement.GetAngleFromWorld(world.ConvertInternal().Convert());
		}

		double IRadialBaseImplementation.GetCategoryWidth()
		{
			// The native width is in pixel units and is converted back with FromPixelUnits, so
			// callers get shared-side units rather than raw pixels.
			return NativeElement.GetCategoryWidth().FromPixelUnits();
		}

		double IRadialBaseImplementation.GetExactItemIndex(Point world)
		{
			// Same two-step point conversion as for the angle; the result is a fractional index,
			// not rounded to an item.
			return NativeElement.GetExactItemIndex(world.ConvertInternal().Convert());
		}

		double IRadialBaseImplementation.GetOffsetValue()
		{
			// Returned as is, with no unit conversion, unlike the category width.
			return NativeElement.GetOffsetValue();
		}

		#endregion //IRadialBaseImplementation

		#region Overrides

		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			// Property names are matched as plain strings, so a renamed shared property silently
			// stops being copied here.
			switch (propertyName)
			{
				case "AngleAxis":
					// The cast fails at run time if the converted axis is not a native
					// CategoryAngleAxis.
					NativeElement.AngleAxis = (Infragistics.Controls.Charts.CategoryAngleAxis)XamarinFormElement.AngleAxis.FromXfToNativeObject();
					break;
				case "ValueAxis":
					// Likewise the value axis must convert to a native NumericRadiusAxis or the
					// cast throws.
					NativeElement.ValueAxis = (Infragistics.Controls.Charts.NumericRadiusAxis)XamarinFormElement.ValueAxis.FromXfToNativeObject();
					break;
			}

			// Base runs after the local cases so the shared marker settings are copied as well; a
			// name not matched here still reaches it.
			base.OnElementPropertyChanged(propertyName);
		}

		/// <summary>
		/// Called when a DependencyProperty changes on the native control
		/// </summary>
		/// <param name="propertyName">The name of the DependencyProperty that was changed.</param>
		internal override void OnNativePropertyChanged(string propertyName)
		{
			// ******************* WARNING ***********************
			// Be careful when setting a property on the element in response to a change in the native.
			// This can cause a deadlock which will result in freezing your application,
			// because it can cause a NotifyPropertyChanged event handler to run on the UI thread.
			// We support fixing this case by staging property assignments, but you still need to be
			// careful if you are relying on dispatching the property change on the Main thread
			// (or actually any thread), because that alone can cause a deadlock.
			// ***************************************************

			base.OnNativePropertyChanged(propertyName);
		}

		#endregion //Overrides
	}
}
