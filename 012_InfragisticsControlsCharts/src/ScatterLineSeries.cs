/*
 * Sealed public scatter line series that adds only UnknownValuePlotting to ScatterBase. It
 * forwards that property to the implementation ScatterLineSeries and re-raises its change
 * notifications.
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

	public sealed class ScatterLineSeries : global::Infragistics.Controls.Charts.ScatterBase
	{
		/// <summary>
		/// Creates a new implementation series and binds it through the internal constructor.
		/// </summary>
		public 
		ScatterLineSeries() : 
				this(new Infragistics.Controls.Charts.Implementation.ScatterLineSeries())
		{
		}

		internal ScatterLineSeries(Infragistics.Controls.Charts.Implementation.ScatterLineSeries impl) : base(impl)
		{

		}

		
	internal new Infragistics.Controls.Charts.Implementation.ScatterLineSeries Implementation
	{
		get
		{
			return (Infragistics.Controls.Charts.Implementation.ScatterLineSeries)this._implementation;
		}
	}
	/// <summary>
	/// Converted by casts, so the public and implementation enum values must match by number.
	/// </summary>
	public Infragistics.Controls.UnknownValuePlotting UnknownValuePlotting
	{
		get
		{
			return ((Infragistics.Controls.UnknownValuePlotting)(this.Implementation.UnknownValuePlotting));
		}
		set
		{
			this.Implementation.UnknownValuePlotting = (Infragistics.Controls.Charts.Implementation.UnknownValuePlotting)value;
		}
	}

	/// <summary>
	/// After the base class relays the inherited names, UnknownValuePlotting is the only name
	/// re-raised here.
	/// </summary>
	internal override void OnImplementation_PropertyChanged(string propertyName)
	{
		base.OnImplementation_PropertyChanged(propertyName);

		switch (propertyName)
		{
		case "UnknownValuePlotting":
			this.OnPropertyChanged(propertyName);
			break;
		}
	}
	}
}
