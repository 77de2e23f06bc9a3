/*
 * Concrete, non-generic mediator for SplineSeries that fixes SplineSeriesBaseMediator to the
 * Xamarin.Forms and native SplineSeries types. Its three overrides only call the base, so
 * SplineType and the inherited properties are forwarded there.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using System.Collections.Concurrent;
	using System.Diagnostics.CodeAnalysis;
	using Infragistics.Portable.Runtime;

	using NativeT = Infragistics.Controls.Charts.SplineSeries;
	using ElementT = Infragistics.XamarinForms.Controls.Charts.SplineSeries;
	using Infragistics.Controls.Charts;
	using Infragistics.XamarinForms.Controls;
	using Infragistics.XamarinForms.Controls.Charts.Internal;
	using Infragistics.Shared;

	internal class SplineSeriesMediator
		: SplineSeriesBaseMediator<SplineSeries, Infragistics.Controls.Charts.SplineSeries>
	{
		#region Constructors
		#region Public

		/// <summary>
		/// Takes the native series; the element side is attached later through the base mediator.
		/// </summary>
		internal SplineSeriesMediator(Infragistics.Controls.Charts.SplineSeries native)
		: base(native)
		{
		}
		#endregion //Constructor
		#endregion //Constructors


		protected override void OnElementChanged(SplineSeries oldElement, SplineSeries newElement)
		{
			base.OnElementChanged(oldElement, newElement);

		}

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
