/*
 * Stacked100LineSeries mediator over StackedLineSeriesMediator. It forwards nothing itself; every
 * override calls the base with the same arguments, so its behaviour is the base chain's.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using System.Collections.Concurrent;
	using System.Diagnostics.CodeAnalysis;
	using Infragistics.Portable.Runtime;

	using NativeT = Infragistics.Controls.Charts.Stacked100LineSeries;
	using ElementT = Infragistics.XamarinForms.Controls.Charts.Stacked100LineSeries;
	using Infragistics.Controls.Charts;
	using Infragistics.XamarinForms.Controls;
	using Infragistics.XamarinForms.Controls.Charts.Internal;
	using Infragistics.Shared;

	internal class Stacked100LineSeriesMediator<TElement, TNative>
		: StackedLineSeriesMediator<TElement, TNative> where TElement : Stacked100LineSeries where TNative : Infragistics.Controls.Charts.Stacked100LineSeries
	{
		#region Constructors
		#region Public

		internal Stacked100LineSeriesMediator(TNative native)
		: base(native)
		{
		}
		#endregion //Constructor
		#endregion //Constructors


		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);

		}

		/// <summary>
		/// All property names go to StackedLineSeriesMediator unchanged.
		/// </summary>
		internal override void OnElementPropertyChanged(string propertyName)
		{
			base.OnElementPropertyChanged(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}
	}
} // namespace
