using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Charts;
using Xamarin.Forms;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Mediator that mimics <see cref="RangeAreaSeriesMediator"/>
	/// </summary>
	/// <remarks>
	/// Only move code from DCRDXF code into here and only methods and properties that are related to this class.
	/// </remarks>
	internal class RangeAreaSeriesMediator
		: HorizontalRangeCategorySeriesMediator<RangeAreaSeries, Infragistics.Controls.Charts.RangeAreaSeries>
	{
		#region Constructor
		/// <summary>
		/// Wraps a native range area series; the high and low member paths are copied by the range
		/// category mediator further up the chain.
		/// </summary>
		internal RangeAreaSeriesMediator(Infragistics.Controls.Charts.RangeAreaSeries native)
			: base(native)
		{
		}
		#endregion // Constructor

		#region Overrides
		protected override void OnElementChanged(RangeAreaSeries oldElement, RangeAreaSeries newElement)
		{
			// No area-specific work is needed when the shared element is swapped.
			base.OnElementChanged(oldElement, newElement);
		}

		/// <summary>
		/// Has no settings of its own, so every name is left to the base chain, where the member
		/// paths are copied.
		/// </summary>
		internal override void OnElementPropertyChanged(string propertyName)
		{
			// base is RangeCategory...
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
