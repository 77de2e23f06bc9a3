using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Charts;
using Xamarin.Forms;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Mediator that mimics <see cref="RangeColumnSeriesMediator"/>
	/// </summary>
	/// <remarks>
	/// Only move code from DCRDXF code into here and only methods and properties that are related to this class.
	/// </remarks>
	internal class RangeColumnSeriesMediator
		: HorizontalRangeCategorySeriesMediator<RangeColumnSeries, Infragistics.Controls.Charts.RangeColumnSeries>
	{
		#region Constructor
		/// <summary>
		/// Wraps a native range column series; the member paths come from the range category
		/// mediator further up the chain.
		/// </summary>
		internal RangeColumnSeriesMediator(Infragistics.Controls.Charts.RangeColumnSeries native)
			: base(native)
		{
		}
		#endregion // Constructor

		#region Overrides
		protected override void OnElementChanged(RangeColumnSeries oldElement, RangeColumnSeries newElement)
		{
			// No column-specific work is needed when the shared element is swapped.
			base.OnElementChanged(oldElement, newElement);
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			// Only the column corner radii are handled here; the member paths and the rest go to
			// the base.
			switch (propertyName)
			{
				case "RadiusX":
					// Copied without conversion, as in the radial column and pie mediators.
					this.NativeElement.RadiusX = XamarinFormElement.RadiusX;
					break;
				case "RadiusY":
					this.NativeElement.RadiusY = XamarinFormElement.RadiusY;
					break;
			}

			// Always reached, so the high and low member paths still sync through the base.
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

		#endregion // Overrides
	}
}
