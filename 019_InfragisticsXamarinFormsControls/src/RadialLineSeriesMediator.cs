using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Charts;
using Xamarin.Forms;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Mediator that mimics <see cref="RadialLineSeriesMediator"/>
	/// </summary>
	/// <remarks>
	/// Only move code from DCRDXF code into here and only methods and properties that are related to this class.
	/// </remarks>
	internal class RadialLineSeriesMediator
		: AnchoredRadialSeriesMediator<RadialLineSeries, Infragistics.Controls.Charts.RadialLineSeries>
	{
		#region Constructor
		/// <summary>
		/// Wraps a native radial line series; the anchored radial base handles the shared settings.
		/// </summary>
		internal RadialLineSeriesMediator(Infragistics.Controls.Charts.RadialLineSeries native)
			: base(native)
		{
		}
		#endregion // Constructor

		#region Overrides
		protected override void OnElementChanged(RadialLineSeries oldElement, RadialLineSeries newElement)
		{
			// No line-specific work is needed when the shared element is swapped.
			base.OnElementChanged(oldElement, newElement);
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			// Only how unknown values are plotted is line-specific; other names go to the base.
			switch (propertyName)
			{
				case "UnknownValuePlotting":
				    // The enum value is assigned directly, so the shared and native types must
				    // agree on this property.
				    NativeElement.UnknownValuePlotting = (global::Infragistics.Controls.UnknownValuePlotting)XamarinFormElement.UnknownValuePlotting;
				break;

			}

			// Always reached, so base properties still sync after the local case.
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
