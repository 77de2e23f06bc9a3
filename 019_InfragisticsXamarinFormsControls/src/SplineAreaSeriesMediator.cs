/*
 * Non-generic mediator that closes SplineSeriesBaseMediator over the concrete SplineAreaSeries
 * types, so it can be created from a native SplineAreaSeries alone. Its overrides only call the
 * base, which handles SplineType and the inherited series properties.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using System.Collections.Concurrent;
	using System.Diagnostics.CodeAnalysis;
	using Infragistics.Portable.Runtime;

	using NativeT = Infragistics.Controls.Charts.SplineAreaSeries;
	using ElementT = Infragistics.XamarinForms.Controls.Charts.SplineAreaSeries;
	using Infragistics.Controls.Charts;
	using Infragistics.XamarinForms.Controls;
	using Infragistics.XamarinForms.Controls.Charts.Internal;
	using Infragistics.Shared;

	internal class SplineAreaSeriesMediator
		: SplineSeriesBaseMediator<SplineAreaSeries, Infragistics.Controls.Charts.SplineAreaSeries>
	{
		#region Constructors
		#region Public

		/// <summary>
		/// The native series becomes the mediator's fixed target; the element is supplied later.
		/// </summary>
		internal SplineAreaSeriesMediator(Infragistics.Controls.Charts.SplineAreaSeries native)
		: base(native)
		{
		}
		#endregion //Constructor
		#endregion //Constructors


		protected override void OnElementChanged(SplineAreaSeries oldElement, SplineAreaSeries newElement)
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
