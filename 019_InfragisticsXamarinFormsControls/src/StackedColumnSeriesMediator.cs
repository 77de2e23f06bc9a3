/*
 * StackedColumnSeries mediator on HorizontalStackedSeriesBaseMediator. It forwards RadiusX and
 * RadiusY to the native series itself and passes every name, including those two, to the base
 * afterwards.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using System.Collections.Concurrent;
	using System.Diagnostics.CodeAnalysis;
	using Infragistics.Portable.Runtime;

	using NativeT = Infragistics.Controls.Charts.StackedColumnSeries;
	using ElementT = Infragistics.XamarinForms.Controls.Charts.StackedColumnSeries;
	using Infragistics.Controls.Charts;
	using Infragistics.XamarinForms.Controls;
	using Infragistics.XamarinForms.Controls.Charts.Internal;
	using Infragistics.Shared;

	internal class StackedColumnSeriesMediator<TElement, TNative>
		: HorizontalStackedSeriesBaseMediator<TElement, TNative> where TElement : StackedColumnSeries where TNative : Infragistics.Controls.Charts.StackedColumnSeries
	{
		#region Constructors
		#region Public

		internal StackedColumnSeriesMediator(TNative native)
		: base(native)
		{
		}
		#endregion //Constructor
		#endregion //Constructors


		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);

		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			// Only one of the two radius branches can run; the base call below is reached for
			// every name.
			if (propertyName == "RadiusX")
			{

				this.NativeElement.RadiusX = this.XamarinFormElement.RadiusX;

			}
			else if (propertyName == "RadiusY")
			{

				this.NativeElement.RadiusY = this.XamarinFormElement.RadiusY;

			}

			base.OnElementPropertyChanged(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}
	}
} // namespace
