using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Charts;
using Xamarin.Forms;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Mediator that mimics <see cref="RadialPieSeriesMediator"/>
	/// </summary>
	/// <remarks>
	/// Only move code from DCRDXF code into here and only methods and properties that are related to this class.
	/// </remarks>
	internal class RadialPieSeriesMediator
		: AnchoredRadialSeriesMediator<RadialPieSeries, Infragistics.Controls.Charts.RadialPieSeries>
	{
		#region Constructor
		/// <summary>
		/// Wraps a native radial pie series; the anchored radial base handles the shared settings.
		/// </summary>
		internal RadialPieSeriesMediator(Infragistics.Controls.Charts.RadialPieSeries native)
			: base(native)
		{
		}
		#endregion // Constructor

		#region Overrides
		protected override void OnElementChanged(RadialPieSeries oldElement, RadialPieSeries newElement)
		{
			// No pie-specific work is needed when the shared element is swapped.
			base.OnElementChanged(oldElement, newElement);
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			// The slice corner radii are the only pie-specific settings copied here.
			switch (propertyName)
			{
				case "RadiusX":
					// Assigned without unit conversion, the same as in the radial column mediator.
					this.NativeElement.RadiusX = XamarinFormElement.RadiusX;
					break;
				case "RadiusY":
					this.NativeElement.RadiusY = XamarinFormElement.RadiusY;
					break;
			}

			// Always called, so anchored radial properties are still copied after a radius change.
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
