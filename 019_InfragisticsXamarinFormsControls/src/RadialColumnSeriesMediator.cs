using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Charts;
using Xamarin.Forms;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Mediator that mimics <see cref="RadialColumnSeriesMediator"/>
	/// </summary>
	/// <remarks>
	/// Only move code from DCRDXF code into here and only methods and properties that are related to this class.
	/// </remarks>
	internal class RadialColumnSeriesMediator
		: AnchoredRadialSeriesMediator<RadialColumnSeries, Infragistics.Controls.Charts.RadialColumnSeries>
	{
		#region Constructor
		/// <summary>
		/// Wraps a native radial column series; all anchored radial settings are handled by the
		/// base mediator.
		/// </summary>
		internal RadialColumnSeriesMediator(Infragistics.Controls.Charts.RadialColumnSeries native)
			: base(native)
		{
		}
		#endregion // Constructor

		#region Overrides
		protected override void OnElementChanged(RadialColumnSeries oldElement, RadialColumnSeries newElement)
		{
			// Nothing extra is needed on element change; the base does the attach and detach work.
			base.OnElementChanged(oldElement, newElement);
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			// Only the corner radii are specific to this series; every other name falls through to
			// the base mediator.
			switch (propertyName)
			{
				case "RadiusX":
					// Copied straight across with no unit conversion, unlike the category width in
					// the radial base mediator.
					this.NativeElement.RadiusX = XamarinFormElement.RadiusX;
					break;
				case "RadiusY":
					this.NativeElement.RadiusY = XamarinFormElement.RadiusY;
					break;
			}

			// Called for every name, including RadiusX and RadiusY, so base handling is never
			// skipped.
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
