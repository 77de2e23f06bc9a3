/*
 * Sealed public scatter spline series that adds Stiffness to ScatterBase. It reads and writes
 * Stiffness directly on the implementation ScatterSplineSeries and re-raises its changes.
 */
namespace Infragistics.Controls.Charts
{
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Core;
using Infragistics.Core.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Util;

	public sealed class ScatterSplineSeries : global::Infragistics.Controls.Charts.ScatterBase
	{
		public 
		ScatterSplineSeries() : 
				this(new Infragistics.Controls.Charts.Implementation.ScatterSplineSeries())
		{
		}

		internal ScatterSplineSeries(Infragistics.Controls.Charts.Implementation.ScatterSplineSeries impl) : base(impl)
		{

		}

		
	internal new Infragistics.Controls.Charts.Implementation.ScatterSplineSeries Implementation
	{
		get
		{
			return (Infragistics.Controls.Charts.Implementation.ScatterSplineSeries)this._implementation;
		}
	}
	/// <summary>
	/// Passed through as a plain double, with no unit conversion or range check at this level.
	/// </summary>
	public double Stiffness
	{
		get
		{
			return ((double)(this.Implementation.Stiffness));
		}
		set
		{
			this.Implementation.Stiffness = value;
		}
	}

	/// <summary>
	/// The base class relays the inherited names first; Stiffness is the only name added here.
	/// </summary>
	internal override void OnImplementation_PropertyChanged(string propertyName)
	{
		base.OnImplementation_PropertyChanged(propertyName);

		switch (propertyName)
		{
		case "Stiffness":
			this.OnPropertyChanged(propertyName);
			break;
		}
	}
	}
}
