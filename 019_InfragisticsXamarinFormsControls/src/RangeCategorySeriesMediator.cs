using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Charts;
using Xamarin.Forms;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Mediator that mimics <see cref="RangeCategorySeriesMediator"/>
	/// </summary>
	/// <remarks>
	/// Only move code from DCRDXF code into here and only methods and properties that are related to this class.
	/// </remarks>
	internal class RangeCategorySeriesMediator<TElement, TNative>
		: CategorySeriesMediator<TElement, TNative>
		where TElement : Infragistics.XamarinForms.Controls.Charts.RangeCategorySeries
		where TNative : Infragistics.Controls.Charts.RangeCategorySeries
	{
		#region Constructor
		/// <summary>
		/// Shared base for range series; it copies the high and low member paths that every range
		/// series needs to read its data.
		/// </summary>
		internal RangeCategorySeriesMediator(TNative native)
			: base(native)
		{
		}
		#endregion // Constructor

		#region Overrides
		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			// No range-specific work is needed on element change.
			base.OnElementChanged(oldElement, newElement);
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			// Each path is copied only when its own name changes; setting one leaves the other
			// untouched.
			switch (propertyName)
			{
				case "HighMemberPath":
					// The path string is passed through unchanged; it is resolved against the data
					// only on the native side.
					NativeElement.HighMemberPath = XamarinFormElement.HighMemberPath;
					break;
				case "LowMemberPath":
					NativeElement.LowMemberPath = XamarinFormElement.LowMemberPath;
					break;
			}

			// Called after the local cases, so the category settings still reach the native
			// series.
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
