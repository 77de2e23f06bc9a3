/*
 * Stacked100ColumnSeries mediator built on StackedColumnSeriesMediator. It adds no properties of
 * its own, and each override passes its arguments unchanged to the base, which does the
 * forwarding.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using System.Collections.Concurrent;
	using System.Diagnostics.CodeAnalysis;
	using Infragistics.Portable.Runtime;

	using NativeT = Infragistics.Controls.Charts.Stacked100ColumnSeries;
	using ElementT = Infragistics.XamarinForms.Controls.Charts.Stacked100ColumnSeries;
	using Infragistics.Controls.Charts;
	using Infragistics.XamarinForms.Controls;
	using Infragistics.XamarinForms.Controls.Charts.Internal;
	using Infragistics.Shared;

	internal class Stacked100ColumnSeriesMediator<TElement, TNative>
		: StackedColumnSeriesMediator<TElement, TNative> where TElement : Stacked100ColumnSeries where TNative : Infragistics.Controls.Charts.Stacked100ColumnSeries
	{
		#region Constructors
		#region Public

		internal Stacked100ColumnSeriesMediator(TNative native)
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
		/// RadiusX and RadiusY are forwarded by StackedColumnSeriesMediator, which receives every
		/// name from here.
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
